using System;
using GTA.Math;

/// <summary>
/// One entry of a task sequence: exactly one of the task members is set, Type names which one
/// (the string SaveMission writes), and position is where the task happens.
/// </summary>
public class TaskSegment
{
    public string Type;
    public Vector3 position;
    public PauseTask PauseTask;
    public UseMoblePhoneTask UseMoblePhoneTask;
    public ScenarioTask ScenarioTask;
    public TalkingTask TalkingTask;
    public GestureAnimationTask GestureAnimationTask;
    public BlockEventsTask BlockEventsTask;
    public AchieveHeadingTask AchieveHeadingTask;
    public HandsUpTask HandsUpTask;
    public WalkToTask walkToTask;
    public EnterVehicle EnterVehicle;
    public Drive Drive;
    public VehicleFollowActor VehicleFollowActor;
    public VehicleSubTaskAttackPlayerTask VehicleSubTaskAttackPlayerTask;
    public VehicleFollowTask VehicleFollowTask;
    public VehicleHeliTask VehicleHeliTask;
    public VehiclePlaneTask VehiclePlaneTask;

    public TaskSegment(PauseTask task)
    {
        Type = "Pause";
        PauseTask = task;
        position = task.position;
    }

    public TaskSegment(UseMoblePhoneTask task)
    {
        Type = "UseMoblePhone";
        UseMoblePhoneTask = task;
        position = task.position;
    }

    public TaskSegment(ScenarioTask task)
    {
        Type = "ScenarioTask";
        ScenarioTask = task;
        position = task.position;
    }

    public TaskSegment(TalkingTask task)
    {
        Type = "TalkingTask";
        TalkingTask = task;
        position = task.position;
    }

    public TaskSegment(GestureAnimationTask task)
    {
        Type = "GestureAnimationTask";
        GestureAnimationTask = task;
        position = task.position;
    }

    public TaskSegment(BlockEventsTask task)
    {
        Type = "BlockNonTemporaryEvents";
        BlockEventsTask = task;
        position = task.position;
    }

    public TaskSegment(AchieveHeadingTask task)
    {
        Type = "AchieveHeading";
        AchieveHeadingTask = task;
        position = task.position;
    }

    public TaskSegment(HandsUpTask task)
    {
        Type = "HandsUp";
        HandsUpTask = task;
        position = task.position;
    }

    public TaskSegment(WalkToTask task)
    {
        Type = "WalkTo";
        walkToTask = task;
        position = task.Destination;
    }

    public TaskSegment(EnterVehicle task)
    {
        Type = "EnterVehicle";
        EnterVehicle = task;
        position = task.position;
    }

    public TaskSegment(Drive task)
    {
        Type = "Drive";
        Drive = task;
        position = task.position;
    }

    public TaskSegment(VehicleFollowActor task)
    {
        Type = "VehicleFollowActor";
        VehicleFollowActor = task;
        position = task.position;
    }

    public TaskSegment(VehicleSubTaskAttackPlayerTask task)
    {
        Type = "VehicleSubTaskAttackPlayerTask";
        VehicleSubTaskAttackPlayerTask = task;
        position = task.position;
    }

    public TaskSegment(VehicleFollowTask task)
    {
        Type = "VehicleFollow(Player)";
        VehicleFollowTask = task;
        position = task.position;
    }

    public TaskSegment(VehicleHeliTask task)
    {
        Type = "VehicleHeliTask";
        VehicleHeliTask = task;
        position = task.position;
    }

    public TaskSegment(VehiclePlaneTask task)
    {
        Type = "VehiclePlaneTask";
        VehiclePlaneTask = task;
        position = task.position;
    }
}

/// <summary>
/// Stand still for a time (ms).
/// </summary>
public class PauseTask
{
    public Vector3 position;
    public int time;

    public PauseTask(Vector3 position, int time)
    {
        this.position = position;
        this.time = time;
    }
}

/// <summary>
/// Use the mobile phone for a time (ms).
/// </summary>
public class UseMoblePhoneTask
{
    public Vector3 position;
    public int time;

    public UseMoblePhoneTask(Vector3 position, int time)
    {
        this.position = position;
        this.time = time;
    }
}

/// <summary>
/// Play a scenario for a time (ms).
/// </summary>
public class ScenarioTask
{
    public Vector3 position;
    public int time;
    public string Scenario;

    public ScenarioTask(Vector3 position, int time, string scenario)
    {
        this.position = position;
        this.time = time;
        Scenario = scenario;
    }
}

/// <summary>
/// Talk for a time (ms).
/// </summary>
public class TalkingTask
{
    public Vector3 position;
    public int time;

    public TalkingTask(Vector3 position, int time)
    {
        this.position = position;
        this.time = time;
    }
}

/// <summary>
/// Play a gesture animation for a time (ms).
/// </summary>
public class GestureAnimationTask
{
    public Vector3 position;
    public int time;
    public string animName;

    public GestureAnimationTask(Vector3 position, int time, string animName)
    {
        this.position = position;
        this.time = time;
        this.animName = animName;
    }
}

/// <summary>
/// Turn the blocking of non-temporary events on or off.
/// </summary>
public class BlockEventsTask
{
    public Vector3 position;
    public bool Block;

    public BlockEventsTask(Vector3 position, bool block)
    {
        this.position = position;
        Block = block;
    }
}

/// <summary>
/// Turn to a heading.
/// </summary>
public class AchieveHeadingTask
{
    public Vector3 position;
    public float heading;

    public AchieveHeadingTask(Vector3 position, float heading)
    {
        this.position = position;
        this.heading = heading;
    }
}

/// <summary>
/// Put the hands up for a time (ms), optionally facing the player.
/// </summary>
public class HandsUpTask
{
    public Vector3 position;
    public int time;
    public bool FacePlayer;

    public HandsUpTask(Vector3 position, int time, bool facePlayer)
    {
        this.position = position;
        this.time = time;
        FacePlayer = facePlayer;
    }
}

/// <summary>
/// Walk to a destination and end facing Rotation.
/// </summary>
public class WalkToTask
{
    public Vector3 Destination;
    public float Rotation;
    public float Speed;
    public bool GoStraitToCoord;

    public WalkToTask(Vector3 destination, float rotation, float speed, bool goStraitToCoord)
    {
        Destination = destination;
        Rotation = rotation;
        Speed = speed;
        GoStraitToCoord = goStraitToCoord;
    }
}

/// <summary>
/// Enter a mission vehicle on a seat.
/// </summary>
public class EnterVehicle
{
    public Vector3 position;
    public Vec Vehicle;
    public float Speed;
    public int SeatIndex;
    public int TaskIndex;
    public bool Warp;

    public EnterVehicle(Vector3 position, Vec vehicle, float speed, int seatIndex, int taskIndex, bool warp)
    {
        this.position = position;
        Vehicle = vehicle;
        Speed = speed;
        SeatIndex = seatIndex;
        TaskIndex = taskIndex;
        Warp = warp;
    }
}

/// <summary>
/// Drive to a position with the given driving style flags.
/// </summary>
public class Drive
{
    public Vector3 position;
    public float Speed;
    public bool StopBeforeVehicles;
    public bool StopBeforeActors;
    public bool AvoidVehicles;
    public bool AvoidEmptyVehicles;
    public bool AvoidActors;
    public bool AvoidObjects;
    public bool StopAtLights;
    public bool UseBlinkers;
    public bool AllowGoingWrongWay;
    public bool Reverse;
    public bool TakeShortestPath;
    public bool IgnoreRoads;
    public bool IgnoreAllPathing;
    public bool AvoidHighWays;

    public Drive(Vector3 position, float speed, bool stopBeforeVehicles, bool stopBeforeActors, bool avoidVehicles, bool avoidEmptyVehicles, bool avoidActors, bool avoidObjects, bool stopAtLights, bool useBlinkers, bool allowGoingWrongWay, bool reverse, bool takeShortestPath, bool ignoreRoads, bool ignoreAllPathing, bool avoidHighWays)
    {
        this.position = position;
        Speed = speed;
        StopBeforeVehicles = stopBeforeVehicles;
        StopBeforeActors = stopBeforeActors;
        AvoidVehicles = avoidVehicles;
        AvoidEmptyVehicles = avoidEmptyVehicles;
        AvoidActors = avoidActors;
        AvoidObjects = avoidObjects;
        StopAtLights = stopAtLights;
        UseBlinkers = useBlinkers;
        AllowGoingWrongWay = allowGoingWrongWay;
        Reverse = reverse;
        TakeShortestPath = takeShortestPath;
        IgnoreRoads = ignoreRoads;
        IgnoreAllPathing = ignoreAllPathing;
        AvoidHighWays = avoidHighWays;
    }
}

/// <summary>
/// Drive after a mission actor, keeping at least minDistance.
/// </summary>
public class VehicleFollowActor
{
    public Vector3 position;
    public Actors Actor;
    public int minDistance;
    public int TaskIndex;
    public float Speed;

    public VehicleFollowActor(Vector3 position, Actors actor, int minDistance, int taskIndex, float speed)
    {
        this.position = position;
        Actor = actor;
        this.minDistance = minDistance;
        TaskIndex = taskIndex;
        Speed = speed;
    }
}

/// <summary>
/// Attack the player from the vehicle.
/// </summary>
public class VehicleSubTaskAttackPlayerTask
{
    public Vector3 position;

    public VehicleSubTaskAttackPlayerTask(Vector3 position)
    {
        this.position = position;
    }
}

/// <summary>
/// Drive after the player, keeping at least minDistance.
/// </summary>
public class VehicleFollowTask
{
    public Vector3 position;
    public float speed;
    public int minDistance;

    public VehicleFollowTask(Vector3 position, float speed, int minDistance)
    {
        this.position = position;
        this.speed = speed;
        this.minDistance = minDistance;
    }
}

/// <summary>
/// Fly a helicopter to a position at a height; follow or attack the player, or land.
/// </summary>
public class VehicleHeliTask
{
    public Vector3 position;
    public float speed;
    public int Hight;
    public bool FollowPlayer;
    public bool AttackPlayer;
    public bool Land;

    public VehicleHeliTask(Vector3 position, float speed, int hight, bool followPlayer, bool attackPlayer, bool land)
    {
        this.position = position;
        this.speed = speed;
        Hight = hight;
        FollowPlayer = followPlayer;
        AttackPlayer = attackPlayer;
        Land = land;
    }
}

/// <summary>
/// Fly a plane to a position at a height; follow or attack the player, land at start or end.
/// </summary>
public class VehiclePlaneTask
{
    public Vector3 position;
    public float speed;
    public int Hight;
    public bool FollowPlayer;
    public bool AttackPlayer;
    public bool LandStart;
    public bool LandEnd;

    public VehiclePlaneTask(Vector3 position, float speed, int hight, bool followPlayer, bool attackPlayer, bool landStart, bool landEnd)
    {
        this.position = position;
        this.speed = speed;
        Hight = hight;
        FollowPlayer = followPlayer;
        AttackPlayer = attackPlayer;
        LandStart = landStart;
        LandEnd = landEnd;
    }
}
