using System;
using System.Drawing;
using GTA;
using GTA.Math;
using GTA.Native;

/// <summary>
/// A checkpoint marker in the world with its map blip, and the settings it was made with.
/// </summary>
public class CheckpointPlus
{
    public int Type;
    public Color color;
    public Color IconColor;
    public Vector3 position;
    public float Diameter;
    public int minimum_hight;
    public float maxhight;
    public float triggerDistance;
    public float heading;
    public int Reserved;
    public bool PlaySound;
    public bool LoseWanted;
    public bool Stop_Vehicle;
    public Blip blip;

    /// <summary>The game's handle of the checkpoint; -1 once deleted.</summary>
    private int handle;

    /// <summary>
    /// Creates the checkpoint of the given type, colour and size at position, pointing along
    /// heading, with its icon in iconColor and a blip at the same place.
    /// </summary>
    public CheckpointPlus(int type, Color color, Color iconColor, Vector3 position, float diameter, float minimum_hight, float maxhight, float triggerDistance, float heading, int reserved, bool playSound, bool loseWanted, bool stopVehicle)
    {
        Type = type;
        this.color = color;
        IconColor = iconColor;
        this.position = position;
        Diameter = diameter;
        this.minimum_hight = (int)minimum_hight;
        this.maxhight = maxhight;
        this.triggerDistance = triggerDistance;
        this.heading = heading;
        Reserved = reserved;
        PlaySound = playSound;
        LoseWanted = loseWanted;
        Stop_Vehicle = stopVehicle;

        // The arrow of a checkpoint points at a second position: one ahead along the heading
        // (heading 0 is north, +Y; it turns anticlockwise).
        double radians = heading * System.Math.PI / 180.0;
        Vector3 pointTo = new Vector3(position.X - (float)System.Math.Sin(radians) * 10f, position.Y + (float)System.Math.Cos(radians) * 10f, position.Z);
        handle = Function.Call<int>(Hash.CREATE_CHECKPOINT, type, position.X, position.Y, position.Z, pointTo.X, pointTo.Y, pointTo.Z, diameter, (int)color.R, (int)color.G, (int)color.B, (int)color.A, reserved);
        SetIconColor(iconColor);
        blip = World.CreateBlip(position);
    }

    /// <summary>
    /// Gives the checkpoint's icon (its arrow or number) a new colour.
    /// </summary>
    public void SetIconColor(Color iconColor)
    {
        IconColor = iconColor;
        if (handle != -1)
        {
            Function.Call(Hash.SET_CHECKPOINT_RGBA2, handle, (int)iconColor.R, (int)iconColor.G, (int)iconColor.B, (int)iconColor.A);
        }
    }

    /// <summary>
    /// Removes the checkpoint and its blip from the world. A second call does nothing.
    /// </summary>
    public void deleteCheckpoint()
    {
        if (handle != -1)
        {
            Function.Call(Hash.DELETE_CHECKPOINT, handle);
            handle = -1;
        }
        if (blip != null && blip.Exists())
        {
            blip.Remove();
        }
    }
}
