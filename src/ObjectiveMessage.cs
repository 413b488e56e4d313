using System;
using GTA;
using GTA.Math;

/// <summary>
/// A scripted message of an objective (subtitle, text or phone message) and when it plays.
/// </summary>
public class ObjectiveMessage
{
    public Vector3 Position;
    public Blip Blip;
    public string Message = "";
    public string Contact = "";
    public string Sender = "";
    public string Subject = "";
    public string MessageColor = "";
    public bool PlayFromStart;
    public bool Delay;
    public int DelayTime;
    public bool PlayDIstanceFrom;
    public bool PlayDIstanceFromPlayer;
    public bool PlayDIstanceTo;
    public float DIstanceFromTo;
    public bool TypeSubtitle;
    public bool TypeTextMesage;
    public bool TypePhoneMesage;
    public int PhoneMessageDisplayTime;

    public ObjectiveMessage(Vector3 position)
    {
        Position = position;
    }
}
