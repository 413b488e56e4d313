using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;

/// <summary>
/// The player's start point of a mission: a ped of the chosen model standing where the player
/// starts, plus the world settings the mission starts with and the weapons the player gets.
/// </summary>
public class MissionPlayer
{
    public Ped missionPlayer;
    public string model;
    public string Name = "";
    public string Variation = "";
    public string SetWeather = "";
    public string SetTime = "";
    public int WantedLevel;
    public int MaxWantedLevel;
    public int ActorPopulation;
    public int VehiclePopulation;
    public bool NoGangs;
    public bool FadeInOnMissionStart;
    public bool PoliceIgnorePlayer;
    public List<WeaponHash> Weapon_Collection = new List<WeaponHash>();

    /// <summary>
    /// Creates the start ped of the given model at position, facing heading.
    /// </summary>
    public MissionPlayer(string model, Vector3 position, float heading)
    {
        this.model = model;
        missionPlayer = World.CreatePed(new Model(model), position, heading);
    }
}
