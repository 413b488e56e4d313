using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using GTA;
using GTA.Math;

/// <summary>
/// The host's part: loads the scripts as the game's script host would, then runs the commands
/// read from standard input and prints what each last frame drew. The current directory stands
/// for the game folder.
/// </summary>
internal static class Program
{
    private static readonly List<Script> scripts = new List<Script>();

    /// <summary>The menu buttons of `press`; any other name is a GTA.Control.</summary>
    private static readonly Dictionary<string, GTA.Control> buttons = new Dictionary<string, GTA.Control>
    {
        { "Up", GTA.Control.FrontendUp }, { "Down", GTA.Control.FrontendDown },
        { "Left", GTA.Control.FrontendLeft }, { "Right", GTA.Control.FrontendRight },
        { "Select", GTA.Control.FrontendAccept }, { "Back", GTA.Control.FrontendCancel }
    };

    /// <summary>
    /// Runs a script's tick and prints what it throws, so the other scripts still run.
    /// </summary>
    private sealed class Guarded : Script
    {
        public Guarded(Script inner)
        {
            Tick += (o, e) => Try(inner.DoTick);
        }
    }

    private static void Main()
    {
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        foreach (string name in new[] { "MissionMaker.dll", "AMLSNativeUI.dll" })
        {
            Assembly assembly = Assembly.LoadFrom(Path.Combine(dir, name));
            foreach (Type type in assembly.GetTypes().Where(t => t.IsSubclassOf(typeof(Script)) && !t.IsAbstract))
            {
                Try(() => scripts.Add((Script)Activator.CreateInstance(type)));
            }
        }
        List<Script> frame = scripts.Select(s => (Script)new Guarded(s)).ToList();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#"))
            {
                continue;
            }
            Console.WriteLine("> " + line);
            string[] words = line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            string arg = words.Length > 1 ? words[1] : "";
            try
            {
                switch (words[0])
                {
                    case "key":
                        Keys key = (Keys)Enum.Parse(typeof(Keys), arg, true);
                        foreach (Script script in scripts)
                        {
                            Try(() => script.DoKeyDown(key));
                            Try(() => script.DoKeyUp(key));
                        }
                        Frame.Run(frame);
                        break;
                    case "press":
                        GTA.Control control;
                        if (!buttons.TryGetValue(arg, out control))
                        {
                            control = (GTA.Control)Enum.Parse(typeof(GTA.Control), arg, true);
                        }
                        Frame.Press(control);
                        Frame.Run(frame);
                        break;
                    case "type":
                        Frame.QueueInput(line.Length > 5 ? line.Substring(5) : "");
                        break;
                    case "goto":
                        CultureInfo inv = CultureInfo.InvariantCulture;
                        Game.Player.Character.Position = new Vector3(float.Parse(words[1], inv), float.Parse(words[2], inv), float.Parse(words[3], inv));
                        Frame.Run(frame);
                        break;
                    case "tick":
                        for (int i = int.Parse(arg); i > 0; i--)
                        {
                            Frame.Run(frame);
                        }
                        break;
                    case "wait":
                        int end = Game.GameTime + int.Parse(arg);
                        while (Game.GameTime < end)
                        {
                            Frame.Run(frame);
                        }
                        break;
                    default:
                        throw new ArgumentException("unknown command " + words[0]);
                }
            }
            catch (Exception e)
            {
                // A command the host cannot read: only the message.
                Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            }
            Console.WriteLine("--- t=" + Game.GameTime + " ---");
            foreach (string drawn in Frame.Lines)
            {
                Console.WriteLine(drawn);
            }
        }
    }

    /// <summary>
    /// Runs a script's constructor, tick or key handler; what it throws is printed with the top
    /// stack lines, and the host goes on as a script host logs and goes on.
    /// </summary>
    private static void Try(Action action)
    {
        try
        {
            action();
        }
        catch (Exception e)
        {
            while (e is TargetInvocationException && e.InnerException != null)
            {
                e = e.InnerException;
            }
            Console.WriteLine("error: " + e.GetType().Name + ": " + e.Message);
            foreach (string stackLine in (e.StackTrace ?? "").Split('\n').Take(3))
            {
                Console.WriteLine("  " + stackLine.Trim());
            }
        }
    }
}
