using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;

/// <summary>
/// A mission vehicle: the vehicle itself, its settings, and the objectives, actors and tasks that
/// need it.
/// </summary>
public class Vec
{
    public Vehicle vehicle;
    public string Model = "";
    public string Name = "";
    public bool HasPearlescent;
    public bool LockedForPlayer;
    public bool Locked;
    public bool Alarm;
    public bool HotWired;
    public bool Invincible;
    public bool SetZeroMaxSpeed;
    public int Remove_After;
    public int Survive_Number;
    public string Failed_Text = "";
    public List<VehicleNeededForObjective> NeededForObjectives = new List<VehicleNeededForObjective>();
    public List<VehicleNeededForActor> NeededForActors = new List<VehicleNeededForActor>();
    public List<VehicleNeededForSetPlayerActor> NeededForSetPlayerActor = new List<VehicleNeededForSetPlayerActor>();
    public List<int> NeededForObjectiveCutscene = new List<int>();
    public List<int> NeededForObjectiveHint = new List<int>();

    /// <summary>
    /// Creates the vehicle of the given model at position, facing heading.
    /// </summary>
    public Vec(string model, Vector3 position, float heading)
    {
        Model = model;
        vehicle = World.CreateVehicle(new Model(model), position, heading);
    }
}
