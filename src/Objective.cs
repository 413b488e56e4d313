/*
 * Holds one mission step: a Type string picks the kind, and the step's own group of plain fields
 * plus lists of game entities carry its data. Three constructors set Type; two of them also take
 * ObjectivePosition and ObjectiveRotation from the checkpoint or start ped they wrap.
 * DeleteObjective later walks every owned list and reference and hands each entity to DeleteEntity
 * and each blip to RemoveBlip. Both helpers skip null input, so partly built objectives can be
 * torn down too.
 */
using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;

/// <summary>
/// One step of a mission. Type says which kind ("Player_Start", "Checkpoint", "Kill_Actors", ...);
/// each kind uses its own group of the plain fields below. The objective also holds the game
/// entities placed for it: actors, vehicles, props, pickups, blips and the checkpoint.
/// </summary>
public class Objective
{
    /// <summary>
    /// Starts empty; every constructor overwrites it, so an objective built by any of them has a
    /// non-empty Type.
    /// </summary>
    public string Type = "";
    public string Text = "";
    public string Text2 = "";
    public string Text3 = "";
    public string Failed_Text = "";
    /// <summary>
    /// Filled only by the Checkpoint and Player_Start constructors; the string constructor leaves
    /// it at the zero vector and ObjectiveRotation at 0 until set elsewhere.
    /// </summary>
    public Vector3 ObjectivePosition;
    public float ObjectiveRotation;
    /// <summary>
    /// DeleteObjective removes this blip and sets the field to null.
    /// </summary>
    public Blip ObjectiveBlip;
    public int ObjectiveStartTime;
    /// <summary>
    /// Set by the Checkpoint constructor and deleted through deleteCheckpoint in DeleteObjective
    /// when not null.
    /// </summary>
    public CheckpointPlus mission_Checkpoint;
    /// <summary>
    /// Set by the Player_Start constructor; DeleteObjective deletes its missionPlayer ped and that
    /// ped's blip.
    /// </summary>
    public MissionPlayer Player_Start_Ped;
    /// <summary>
    /// This and the three lists after it, except Mission_Needed_Vehicles, are the entity lists
    /// DeleteObjective deletes; each element must be non-null, because the loops read a field of
    /// every element.
    /// </summary>
    public List<Actors> mission_Actors = new List<Actors>();
    public List<Vec> mission_Vehicles = new List<Vec>();
    public List<Vec> Mission_Needed_Vehicles = new List<Vec>();
    public List<MissionProp> mission_Props = new List<MissionProp>();
    public List<MissionPickupProp> mission_Pickup_Props = new List<MissionPickupProp>();
    /// <summary>
    /// DeleteObjective does not touch Door_Settings, TaskList or PropObjectiveProps; they stay as
    /// they are after a delete.
    /// </summary>
    public List<DoorControl> Door_Settings = new List<DoorControl>();
    public List<TaskSegment> TaskList = new List<TaskSegment>();
    /// <summary>
    /// DeleteObjective removes and nulls each message's Blip but keeps the messages themselves in
    /// the list.
    /// </summary>
    public List<ObjectiveMessage> ObjectiveMessages = new List<ObjectiveMessage>();
    public List<PropObjectiveProps> PropObjectiveProps = new List<PropObjectiveProps>();

    public bool All_Props;
    public bool CollectPickupsAddBlips;
    public float Cutscenes_Amplitude;
    public bool Cutscenes_End;
    public bool Cutscenes_FadeIn;
    public bool Cutscenes_FadeOut;
    public bool Cutscenes_Follow_Actor;
    public float Cutscenes_Follow_Angle;
    public float Cutscenes_Follow_Distancee;
    public float Cutscenes_Follow_Hieght;
    public bool Cutscenes_Follow_Player;
    public bool Cutscenes_Follow_Vehicle;
    public float Cutscenes_FOV;
    public bool Cutscenes_Point_At_Actor;
    public bool Cutscenes_Point_At_Player;
    public bool Cutscenes_Point_At_Position;
    public bool Cutscenes_Point_At_Vehicle;
    /// <summary>
    /// Defaults to CameraShake.Hand rather than the enum's zero value.
    /// </summary>
    public CameraShake Cutscenes_Shake = CameraShake.Hand;
    public int Cutscenes_Time;
    public int Cutscenes_Trans_Time;
    public bool DeliverPropCargobob;
    public bool DeliverTowTruck;
    public bool DeliverTrailor;
    public bool DeliverVehicleCargobob;
    public bool DeliverVehicleOnly;
    public string Droped_Pickup_Model = "";
    public bool DropPickups;
    public bool EnterVehicle_AsPassenger;
    public bool EnterVehicle_CanExit;
    public int EnterVehicle_SeatIndex;
    public bool EnterVehicle_SetIsWanted;
    public Ped Follow_Actor_Actor;
    public float Follow_Actor_Max_Distance;
    public string Follow_Actor_Max_Distance_Failed_Text = "";
    public string Follow_Actor_Max_Distance_Warning_Text = "";
    public float Follow_Actor_Max_Warning_Distance;
    public float Follow_Actor_Min_Distance;
    public string Follow_Actor_Min_Distance_Failed_Text = "";
    public int Follow_Actor_Min_Distance_Timer;
    public string Follow_Actor_Min_Distance_Warning_Text = "";
    public float Follow_Actor_Trigger_Distance;
    public bool Follow_Actor_Use_Max_Distance;
    public bool Follow_Actor_Use_Max_Failed_Distance;
    public bool Follow_Actor_Use_SpookOMeter;
    public bool Follow_Actor_Wait_For_Player;
    public float Follow_Actor_Wait_For_Player_Drive_Speed;
    public bool GoTo_Actor_ChangToCompanion;
    public float GoTo_Actor_Distance;
    public Ped GoTo_Actor_Ped;
    public bool GoTo_Actor_Remove_Blip;
    public string Hack_Anim = "";
    public bool Hack_Both;
    public string Hack_Password = "";
    public Vector3 Hack_Prop_Position;
    public float Hint_FOV;
    public int Hint_Time;
    public bool Hint_Use_Actor;
    public bool Hint_Use_Player;
    public bool Hint_Use_Position;
    public bool Hint_Use_Vehicle;
    public int Int_Task;
    public bool Kill_Actors_Add_Blips;
    public bool Kill_Actors_Add_Markers;
    public bool KillAll1;
    public bool KillAll2;
    public float Leave_Area_Distance;
    public bool Leave_Area_Use_Objective_Position;
    public bool MissionSettings_ClearWatedLevelNow;
    public string MissionSettings_Music = "";
    public string MissionSettings_SetWantedLevelNow = "";
    public bool MissionSettings_StartMusic;
    public bool MissionSettings_StartNightvision;
    public bool MissionSettings_StartSeethrough;
    public bool MissionSettings_StopMusic;
    public bool MissionSettings_StopNightvision;
    public bool MissionSettings_StopSeethrough;
    public string MissionSettings_TimesOfDay = "";
    public string MissionSettings_WantedLevel = "";
    public string MissionSettings_Weather = "";
    public bool Prop_Break;
    public bool Prop_Damage;
    public bool Prop_Kill;
    public bool Prop_ShowBlip;
    /// <summary>
    /// The Random_Actors_ group has the same names and types as the fields of
    /// RandomSpawnCollection; here the models, counts and colours start with non-empty defaults,
    /// while there the model names start as "".
    /// </summary>
    public string Random_Actors_Actor_Model_Name = "g_m_y_strpunk_02";
    public bool Random_Actors_Fill_With_Occupants;
    /// <summary>
    /// Both counts start at 3, not 0.
    /// </summary>
    public int Random_Actors_Max_Count = 3;
    public int Random_Actors_Max_ReSpawn = 3;
    public bool Random_Actors_Passenger;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Heli;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Land;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Plane;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Water;
    public bool Random_Actors_Spawn_Actors_Only;
    public bool Random_Actors_Spawn_End;
    public string Random_Actors_Vehicle_Model_Name = "blista";
    public VehicleColor Random_Actors_Vehicle_Primary_Color = VehicleColor.PureWhite;
    public VehicleColor Random_Actors_Vehicle_Secondary_Color = VehicleColor.PureWhite;
    public WeaponHash Random_Actors_Weapon_Model_Name = WeaponHash.Pistol;
    public int SafeCracking_Number_One;
    public int SafeCracking_Number_Three;
    public int SafeCracking_Number_Two;
    public string SafeCracking_Prop_Model = "";
    public Vector3 SafeCracking_Prop_Position;
    public bool SetPlayerActor_Invincible;
    public bool SetPlayerActor_Invincible_Change;
    public bool SetPlayerActor_NewTask;
    public Ped SetPlayerActor_Ped;
    public bool SetPlayerActor_Player_Can_Exit_Vehicle;
    public bool SetPlayerActor_Player_Controllable;
    public string SetPlayerActor_RelationshipGroup = "";
    public bool SetPlayerActor_RelationshipGroup_Change;
    public bool SetPlayerActor_Use_Actor;
    public bool SetPlayerActor_Use_Player;
    public bool Show_Text;
    public bool Show_Text2;
    public bool Show_Text3;
    public float Task_Guard_Range;
    public bool Task_Repeat;
    public string Task_Scenario = "";
    public bool Task_Stay_In_Range;
    public string Task_TalkingAnimation = "";
    public int Task_Time;
    public bool Task_Timeout;
    public float Task_Wander_Range;
    public bool Timed_Section_Add_Time;
    public bool Timed_Section_End_Timed_Section;
    public int Timed_Section_Min;
    public int Timed_Section_Sec;
    public bool Timed_Section_Show_Time;
    public bool Timed_Section_Start_Timed_Section;
    public bool Timed_Section_Subtract_Time;
    public int Timeout_Min;
    public int Timeout_Sec;
    public int Timeout_Time;

    /// <summary>
    /// Creates an objective of the given type, e.g. "Kill_Actors".
    /// </summary>
    public Objective(string type)
    {
        // No position or rotation is set here; both keep their default values.
        Type = type;
    }

    /// <summary>
    /// Creates a "Checkpoint" objective around the given checkpoint, placed where it stands.
    /// </summary>
    public Objective(CheckpointPlus checkpoint)
    {
        Type = "Checkpoint";
        mission_Checkpoint = checkpoint;
        // The checkpoint must not be null, since its position and heading are read at once.
        ObjectivePosition = checkpoint.position;
        ObjectiveRotation = checkpoint.heading;
    }

    /// <summary>
    /// Creates the "Player_Start" objective for the given start ped, placed where it stands.
    /// </summary>
    public Objective(MissionPlayer player)
    {
        Type = "Player_Start";
        Player_Start_Ped = player;
        // player and its missionPlayer ped must not be null; the ped's current Position and
        // Heading are copied when the objective is built.
        ObjectivePosition = player.missionPlayer.Position;
        ObjectiveRotation = player.missionPlayer.Heading;
    }

    /// <summary>
    /// Deletes every game entity and blip the objective holds: its actors, vehicles, props,
    /// pickups, objective and message blips, the start ped and the checkpoint. Entities of other
    /// objectives that it only refers to (needed vehicles, followed actors) are left alone.
    /// </summary>
    public void DeleteObjective()
    {
        // Each owned entity goes through DeleteEntity, so an actor, vehicle or prop field that was
        // never spawned (null) is skipped rather than failing.
        foreach (Actors actor in mission_Actors)
        {
            DeleteEntity(actor.actor);
        }
        foreach (Vec vec in mission_Vehicles)
        {
            DeleteEntity(vec.vehicle);
        }
        foreach (MissionProp prop in mission_Props)
        {
            DeleteEntity(prop.prop);
        }
        foreach (MissionPickupProp pickup in mission_Pickup_Props)
        {
            DeleteEntity(pickup.Pickupprop);
        }
        // RemoveBlip tolerates a null or already removed blip, so this works for objectives that
        // never got one.
        RemoveBlip(ObjectiveBlip);
        // Nulling the field means a second DeleteObjective call finds null here and does nothing
        // more with this blip.
        ObjectiveBlip = null;
        foreach (ObjectiveMessage message in ObjectiveMessages)
        {
            // A message with no blip, or one the game already removed, is skipped by the checks in
            // RemoveBlip.
            RemoveBlip(message.Blip);
            // Cleared for the same reason as ObjectiveBlip: a repeated delete then skips it.
            message.Blip = null;
        }
        // Only the Player_Start constructor sets this, so for other kinds it is normally null and
        // skipped.
        if (Player_Start_Ped != null)
        {
            DeleteEntity(Player_Start_Ped.missionPlayer);
        }
        // Null for every kind not built by the Checkpoint constructor unless assigned elsewhere.
        if (mission_Checkpoint != null)
        {
            mission_Checkpoint.deleteCheckpoint();
        }
    }

    /// <summary>
    /// Removes the entity's blip, then the entity itself.
    /// </summary>
    private static void DeleteEntity(Entity entity)
    {
        // Lets the callers pass entity fields straight through without a null check of their own.
        if (entity == null)
        {
            return;
        }
        // The blip is taken from the entity and removed before Delete runs, while the entity still
        // exists to give it.
        RemoveBlip(entity.CurrentBlip);
        entity.Delete();
    }

    private static void RemoveBlip(Blip blip)
    {
        // Both checks are needed: entities with no blip give null, and Exists stops Remove from
        // being called on a blip the game has already dropped.
        if (blip != null && blip.Exists())
        {
            blip.Remove();
        }
    }
}
