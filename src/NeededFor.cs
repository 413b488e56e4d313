using System;
using GTA;

/// <summary>
/// Links a placed prop to the prop objective (by number) that needs it.
/// </summary>
public class NeededForPropObjective
{
    public Prop prop;
    public int ObjectiveNumber;

    public NeededForPropObjective(Prop prop, int objectiveNumber)
    {
        this.prop = prop;
        ObjectiveNumber = objectiveNumber;
    }
}

/// <summary>
/// Links a pickup prop to the collect-pickup objective (by number) that needs it.
/// </summary>
public class NeededForPickupPropObjective
{
    public int ObjectiveNumber;

    public NeededForPickupPropObjective(int objectiveNumber)
    {
        ObjectiveNumber = objectiveNumber;
    }
}

/// <summary>
/// Links a vehicle to an actor's task (objective number, actor index, task index) that uses it.
/// </summary>
public class VehicleNeededForActor
{
    public int ObjectiveNumber;
    public int ActorIndex;
    public int TaskIndex;

    public VehicleNeededForActor(int objectiveNumber, int actorIndex, int taskIndex)
    {
        ObjectiveNumber = objectiveNumber;
        ActorIndex = actorIndex;
        TaskIndex = taskIndex;
    }
}

/// <summary>
/// Links a vehicle to the objective (by number) that needs it, with the vehicle's index.
/// </summary>
public class VehicleNeededForObjective
{
    public int ObjectiveNumber;
    public int VehicleIndex;

    public VehicleNeededForObjective(int objectiveNumber, int vehicleIndex)
    {
        ObjectiveNumber = objectiveNumber;
        VehicleIndex = vehicleIndex;
    }
}

/// <summary>
/// Links a vehicle to a task of a set-player/actor objective (objective number, task index).
/// </summary>
public class VehicleNeededForSetPlayerActor
{
    public int ObjectiveNumber;
    public int TaskIndex;

    public VehicleNeededForSetPlayerActor(int objectiveNumber, int taskIndex)
    {
        ObjectiveNumber = objectiveNumber;
        TaskIndex = taskIndex;
    }
}

/// <summary>
/// Links an actor to a task of a set-player/actor objective (objective number, task index).
/// </summary>
public class ActorNeededForSetPlayerActor
{
    public int ObjectiveNumber;
    public int TaskIndex;

    public ActorNeededForSetPlayerActor(int objectiveNumber, int taskIndex)
    {
        ObjectiveNumber = objectiveNumber;
        TaskIndex = taskIndex;
    }
}
