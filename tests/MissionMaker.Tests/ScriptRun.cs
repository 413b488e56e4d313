using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using AMLSNativeUI;
using GTA;
using GTA.Math;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Runs the script as the host does: the three scripts ticked frame by frame in a folder of their
/// own that stands for the game folder. The script's fields are read by name.
/// </summary>
public sealed class ScriptRun : IDisposable
{
    public readonly Mission_Maker11_10_20171 Script;
    readonly List<Script> scripts;
    readonly string before = Environment.CurrentDirectory;
    readonly string folder = Path.Combine(Path.GetTempPath(), "missionmaker-" + Guid.NewGuid().ToString("N"));

    public ScriptRun()
    {
        Directory.CreateDirectory(folder);
        Environment.CurrentDirectory = folder;
        Frame.Reset();
        Mission_Maker11_10_20171.RandomSpawnHandler.MissionRandomSpawn.Clear();
        Script = new Mission_Maker11_10_20171();
        scripts = new List<Script> { Script, new AMLSBigMessageThread(), new RandomSpawnThread() };
    }

    public T Get<T>(string name)
    {
        return (T)Field(name).GetValue(Script);
    }

    public void Set(string name, object value)
    {
        Field(name).SetValue(Script, value);
    }

    static FieldInfo Field(string name)
    {
        return typeof(Mission_Maker11_10_20171).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
    }

    public List<Objective> Objectives { get { return Get<List<Objective>>("objectives"); } }

    public Ped Player { get { return Game.Player.Character; } }

    public void Tick(int frames = 1)
    {
        for (int i = 0; i < frames; i++)
        {
            Frame.Run(scripts);
        }
    }

    public bool Shows(string text)
    {
        return Frame.Lines.Any(line => line.Contains(text));
    }

    /// <summary>
    /// The user is in the given menu (only that one open, unless it is already), moves to the
    /// item and presses the control: Select unless another is given.
    /// </summary>
    public void Choose(string menu, UIMenuItem item, Control press = Control.FrontendAccept)
    {
        UIMenu open = Get<UIMenu>(menu);
        if (!open.Visible)
        {
            Get<MenuPool>("_menuPool").CloseAllMenus();
            open.Visible = true;
            Tick();
        }
        open.CurrentSelection = open.MenuItems.IndexOf(item);
        Frame.Press(press);
        Tick();
    }

    public void Choose(string menu, string item, Control press = Control.FrontendAccept)
    {
        Choose(menu, Get<UIMenuItem>(item), press);
    }

    public void Press(Control control)
    {
        Frame.Press(control);
        Tick();
    }

    /// <summary>
    /// F10, then Edit Mode in the main menu.
    /// </summary>
    public void EnterEditMode()
    {
        Script.DoKeyDown(System.Windows.Forms.Keys.F10);
        Tick();
        Choose("MainMenu", "EditModeButton");
    }

    /// <summary>
    /// Edit mode with the start point placed where the player stands in front of.
    /// </summary>
    public void StartPointPlaced()
    {
        EnterEditMode();
        Choose("PlayerMunu", "PlayerStartButton");
    }

    /// <summary>
    /// Moves the player so that the ring stands at the given place, and adds a checkpoint there.
    /// </summary>
    public void AddCheckpoint(Vector3 at, string text)
    {
        Player.Position = at;
        Frame.QueueInput(text);
        Choose("CheckpointsMunu", "AddCheckpoint");
    }

    public void Dispose()
    {
        Environment.CurrentDirectory = before;
        Directory.Delete(folder, true);
    }
}
