using System;
using System.Collections.Generic;
using GTA;

/// <summary>
/// One random-spawn group of a running mission: what to spawn, how many at once, how many in
/// all, and the spawns that are out now. RandomSpawnHandler.Update spawns and releases them.
/// </summary>
public class RandomSpawnCollection
{
    public List<RandomSpawn> RandomSpawnsList = new List<RandomSpawn>();
    public int RandomSpawnSpawnMaxAtOnce;
    public int RandomSpawnReSpawnTimes;
    public int RandomSpawnSpawnCurrentlySpawned;
    public int RandomSpawnSpawnTime;
    public string Random_Actors_Actor_Model_Name = "";
    public string Random_Actors_Vehicle_Model_Name = "";
    public VehicleColor Random_Actors_Vehicle_Primary_Color = VehicleColor.PureWhite;
    public VehicleColor Random_Actors_Vehicle_Secondary_Color = VehicleColor.PureWhite;
    public WeaponHash Random_Actors_Weapon_Model_Name = WeaponHash.Pistol;
    public bool Random_Actors_Passenger;
    public bool Random_Actors_Fill_With_Occupants;
    public bool Random_Actors_Spawn_Actors_Only;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Land;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Water;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Heli;
    public bool Random_Actors_Spawn_Actors_In_Vehicle_Plane;

    /// <summary>
    /// Creates an empty group that spawns at most maxAtOnce at a time.
    /// </summary>
    public RandomSpawnCollection(int maxAtOnce)
    {
        RandomSpawnSpawnMaxAtOnce = maxAtOnce;
    }
}

/// <summary>
/// One spawn of a random-spawn group: a vehicle with its driver, passenger and other occupants,
/// or a ped on foot as the driver.
/// </summary>
public class RandomSpawn
{
    public Ped RandomSpawnDriver;
    public Ped RandomSpawPasenger;
    public Vehicle RandomSpawnVehicle;
    public List<Ped> RandomSpawOccupants = new List<Ped>();
}
