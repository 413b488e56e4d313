using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;

/// <summary>
/// A mission actor: its ped, how it behaves and fights, its task sequence, and the numbers of
/// the objectives that need it.
/// </summary>
public class Actors
{
    public Ped actor;
    public string String_Name = "";
    public string Variation = "";
    public string Relationship_Group = "Neutral";
    public bool AddBlip = true;
    public bool ShowCone;
    public bool Invincible;
    public int SetHealth = 100;
    public bool DieFromHeadShot = true;
    public bool CanExitVehicle = true;
    public bool CanFightArmedPedsWhenNotArmed;
    public bool AlwaysFight;
    public float Seeing_Range = 30;
    public float Hearing_Range = 30;
    public string CombatMovement = "Offensive";
    public int Int_Task;
    public float Task_Guard_Range = 5;
    public bool Task_Stay_In_Range;
    public float Task_Wander_Range;
    public int Task_Enter_Vehicle_Seat_Position;
    public bool Task_Can_Exit_Vehicle;
    public string Task_Scenario = "";
    public bool Task_Repeat;
    public int Remove_After;
    public int Survive_Number;
    public string Failed_Text = "";
    public List<TaskSegment> TaskList = new List<TaskSegment>();
    public List<int> NeddedForObjectiveFollowActor = new List<int>();
    public List<int> NeededForObjectiveCutscene = new List<int>();
    public List<int> NeededForObjectiveGoToActor = new List<int>();
    public List<int> NeededForObjectiveHint = new List<int>();
    public List<int> NeededForObjectiveSetPlayerActor = new List<int>();
    public List<ActorNeededForSetPlayerActor> NeededForSetPlayerActorTask = new List<ActorNeededForSetPlayerActor>();

    /// <summary>
    /// Creates the actor's ped of the given model at position, facing heading.
    /// </summary>
    public Actors(string model, Vector3 position, float heading)
    {
        actor = World.CreatePed(new Model(model), position, heading);
    }
}
