using System;
using GTA;

/// <summary>
/// A prop that a running prop objective (by number) is about, e.g. one to destroy or to deliver.
/// </summary>
public class PropObjectiveProps
{
    public Prop prop;
    public int ObjectiveNumber;

    public PropObjectiveProps(Prop prop, int objectiveNumber)
    {
        this.prop = prop;
        ObjectiveNumber = objectiveNumber;
    }
}
