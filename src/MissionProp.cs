using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;

/// <summary>
/// A placed prop and the objectives that need it.
/// </summary>
public class MissionProp
{
    public Prop prop;
    public string Model;
    public bool PlaceOnGround;
    public bool FreesePosition;
    public List<int> NeededForObjectiveNumber = new List<int>();
    public List<string> NeededForObjectiveType = new List<string>();
    public List<NeededForPropObjective> Needed_For_Prop_Objective = new List<NeededForPropObjective>();

    /// <summary>
    /// Creates the prop of the given model at position with rotation. A dynamic prop is moved by
    /// physics; placeOnGround puts it on the ground below position; freesePosition holds it still.
    /// </summary>
    public MissionProp(string model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround, bool freesePosition)
    {
        Model = model;
        PlaceOnGround = placeOnGround;
        FreesePosition = freesePosition;
        prop = World.CreateProp(new Model(model), position, rotation, dynamic, placeOnGround);
        prop.FreezePosition = freesePosition;
    }
}

/// <summary>
/// A pickup prop the player collects, worth Value, and the objectives that need it.
/// </summary>
public class MissionPickupProp
{
    public Prop Pickupprop;
    public string Model;
    public int Value;
    public List<NeededForPickupPropObjective> Needed_For_Pickup_Prop_Objective = new List<NeededForPickupPropObjective>();

    /// <summary>
    /// Creates the pickup prop of the given model at position with rotation (dynamic,
    /// placeOnGround and freezePosition as for MissionProp), with a blip when addBlip is set.
    /// </summary>
    public MissionPickupProp(string model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround, bool freezePosition, int value, bool addBlip)
    {
        Model = model;
        Value = value;
        Pickupprop = World.CreateProp(new Model(model), position, rotation, dynamic, placeOnGround);
        Pickupprop.FreezePosition = freezePosition;
        if (addBlip)
        {
            Pickupprop.AddBlip();
        }
    }
}
