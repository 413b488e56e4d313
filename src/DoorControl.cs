using System;
using GTA.Math;

/// <summary>
/// The lock setting of one door: its model, position, heading and whether it is locked.
/// </summary>
public class DoorControl
{
    public string Model = "";
    public Vector3 Position;
    public float Heading;
    public bool Locked;
}
