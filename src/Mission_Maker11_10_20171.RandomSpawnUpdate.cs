/*
 * Keeps a set of hostile random spawns going around the player. Each call first prunes dead or
 * distant peds and empty vehicles from every spawn entry, then tries to create one new group per
 * entry. Each entry in MissionRandomSpawn has flags for land vehicle, boat, helicopter, plane or
 * on-foot spawns, plus state that both phases share: RandomSpawnsList, the
 * RandomSpawnSpawnCurrentlySpawned count, the RandomSpawnReSpawnTimes budget and the
 * RandomSpawnSpawnTime cooldown stamp. Pruning releases a ped by removing its blip, calling
 * MarkAsNoLongerNeeded and clearing the reference, and drops a RandomSpawn record once its driver,
 * passenger and occupant slots are empty. Spawning picks a point near the player, tests it, loads
 * models with Script.Wait, creates a vehicle and crew tasked against the player, then records the
 * group; a failed test returns from the whole method.
 */
using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;
using GTA.Native;

public partial class Mission_Maker11_10_20171 : Script
{
    public partial class RandomSpawnHandler
    {
        /// <summary>
        /// Declared unsafe because the sequence-task natives in the spawn phase take the address of
        /// the local taskSequence. The cleanup pass runs over every entry before the spawn pass, so
        /// records dropped in this call already lower the counts the spawn checks compare against
        /// RandomSpawnSpawnMaxAtOnce. Any early return in the spawn pass ends the whole call.
        /// Entries later in MissionRandomSpawn then get no spawn attempt until the next call, and
        /// the counters of the entry being tried stay unchanged.
        /// </summary>
        internal unsafe void Update()
        {
            // An empty MissionRandomSpawn skips both passes, because the spawn loop is nested
            // inside this block too.
            if (MissionRandomSpawn.Count > 0)
            {
                // A forward index works here because cleanup never removes entries from
                // MissionRandomSpawn itself, only RandomSpawn records inside an entry's
                // RandomSpawnsList.
                for (int index = 0; index < MissionRandomSpawn.Count; index++)
                {
                    // An entry with no records has nothing to prune, but the spawn loop further
                    // down still visits it and may create its first group.
                    if (MissionRandomSpawn[index].RandomSpawnsList.Count > 0)
                    {
                        // Records are walked from the end so that RemoveAt(i) only shifts records
                        // already visited. For example, with records 0, 1 and 2, removing 2 leaves
                        // 0 and 1 at the indices the loop still expects. The per-type blocks below
                        // are chosen by independent flags on the entry, so an entry with several
                        // flags set runs each matching block against the same record in turn.
                        for (int i = MissionRandomSpawn[index].RandomSpawnsList.Count - 1; i >= 0; i--)
                        {
                            /////////////////////
                            //ON LAND RANDOM SPAWNS EXIST CHECK CODE
                            //ON LAND RANDOM SPAWNS EXIST CHECK CODE
                            if (MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Land == true)
                            {
                                // Land rule for the driver slot: it is released when dead or more
                                // than 350 units from the player, by 3D World.GetDistance. Release
                                // happens only inside the CurrentBlip != null test, so a driver
                                // whose CurrentBlip is null keeps its reference and keeps the
                                // record alive. Nulling the slot is what the emptiness tests at
                                // the end of this block look for.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver != null)
                                {                                    
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.IsDead == true || World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.Position) > 350f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip != null)
                                        {
                                            // The blip is removed first, while the reference still
                                            // exists. After the slot is set to null the code has
                                            // no way left to reach this ped's blip.
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip.Remove();
                                            // Hands the ped back to the game's normal cleanup. The
                                            // spawn phase made it persistent, and this call undoes
                                            // that.
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver = null;
                                        }
                                    }
                                }
                                // The passenger slot gets the same dead-or-beyond-350 rule as the
                                // driver, judged on its own position.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.IsDead == true || World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position) > 350f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // This second passenger test runs after the driver slot may have
                                // just been cleared above. With no driver, the passenger is
                                // released at the shorter range of 200. Example: the driver is
                                // killed this call and the passenger is alive at 250 units. The
                                // first test keeps the passenger because 250 is not above 350;
                                // this test releases it because 250 is above 200, so the record
                                // can empty in one call.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null && World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position) > 200f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // Occupants are pruned in two backward passes over
                                // RandomSpawOccupants, so RemoveAt(o) never skips an unvisited
                                // occupant. Unlike the driver and passenger slots, a released
                                // occupant is removed from the list rather than nulled. An empty
                                // list (Count < 1) is therefore what the record-removal test
                                // checks.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count > 0)
                                {
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        // First pass, the driverless rule: an occupant with a blip
                                        // is released only when the driver slot is already null
                                        // and the occupant is more than 200 units away. An
                                        // occupant closer than that stays with its record even
                                        // after the driver is gone, and occupants whose
                                        // CurrentBlip is null are never removed by either pass.
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)                                        
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                            {
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                                {
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null && MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null && World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position) > 200f)
                                                            {
                                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                                            }
                                                }
                                            }
                                    }
                                    // The second pass starts from a fresh Count, since the first
                                    // pass may have shortened the list. Here an occupant that is
                                    // dead, or farther than 350 units, is released whether or not
                                    // a driver remains.
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                        {
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                            {
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].IsDead == true || World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position) > 350f)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The vehicle blip follows whoever sits in the driver seat, read
                                // live through GetPedOnSeat rather than from RandomSpawnDriver. An
                                // empty seat drops the blip. A living ped of
                                // Enemy_Relationship_Group in the seat gets a blip. A dead ped of
                                // that group in the seat drops it again. A seated ped from any
                                // other group leaves the blip as it was.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                {                                    
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == false)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                }
                                    // The blip is re-added whenever it is missing while a living
                                    // enemy drives. A blip dropped while the seat was briefly
                                    // empty comes back once a hostile ped is seated again.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == false)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == false)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.AddBlip();
                                                    // The vehicle blip uses scale 1, larger than the
                                                    // 0.75 given to ped blips, so the vehicle stands out
                                                    // on the map.
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Scale = 1f;
                                                    // Priority 10 is set through the native on the
                                                    // vehicle's blip only; the ped blips get no priority
                                                    // call.
                                                    Function.Call(Hash.SET_BLIP_PRIORITY, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip, 10);
                                                }
                                    // A dead driver still occupies the seat, so the empty-seat
                                    // branch above does not catch it. This separate branch removes
                                    // the blip when the seated enemy is dead.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == true)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        {
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                        }
                                }
                                // The vehicle is released only when all three ped slots are empty:
                                // driver null, passenger null and no occupants. Its blip, if one
                                // exists, is removed first. The vehicle is then marked no longer
                                // needed and the slot nulled, so no later code refers to an entity
                                // the game may now delete.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                            {
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                    {
                                                        MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                    }
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.MarkAsNoLongerNeeded();
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle = null;
                                            }
                                // The same emptiness test drops the whole record. It does not
                                // check the vehicle slot, but whenever it holds, the block above
                                // has already released and nulled any vehicle.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList.RemoveAt(i);
                                            // Keeps RandomSpawnSpawnCurrentlySpawned in step with
                                            // the list. The spawn checks compare both the counter
                                            // and RandomSpawnsList.Count against
                                            // RandomSpawnSpawnMaxAtOnce.
                                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned - 1;
                                            // Restarts the 3000 ms cooldown only if it has already
                                            // run out, so a loss soon after a spawn does not
                                            // stretch the wait. Example: last spawn at 10000. A
                                            // record removed at 14000 sees 13000 < 14000 and
                                            // stamps 14000, so the next spawn waits until after
                                            // 17000. A record removed at 12000 leaves the stamp at
                                            // 10000, and a spawn is allowed after 13000.
                                            if (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime)
                                            {
                                                MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                                            }
                                            // The entry is gone, so the blocks of the other types below skip index i.
                                            continue;
                                        }
                            }
                            /////////////////////
                            //ON WATER RANDOM SPAWNS EXIST CHECK CODE
                            //ON WATER RANDOM SPAWNS EXIST CHECK CODE                            
                            if (MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Water == true)
                            {
                                // Boat groups use the land thresholds: dead or beyond 350 releases
                                // a driver, and the same release still requires a non-null
                                // CurrentBlip. Each distance is read once into Far_Away_Distance
                                // before the test.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver != null)
                                {
                                    // The distance is taken before IsDead is checked, so it is
                                    // computed even for a dead driver. Only the combined test
                                    // decides release.
                                    float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.IsDead == true || Far_Away_Distance > 350f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver = null;
                                        }
                                    }
                                }
                                // The passenger slot gets the same dead-or-beyond-350 rule, with
                                // its own distance.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.IsDead == true || Far_Away_Distance > 350f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // With the driver slot null, the boat passenger is released beyond
                                // 200 units, as on land. This can follow directly from the driver
                                // being cleared two blocks earlier in the same call.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null && Far_Away_Distance > 200f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // The two backward occupant passes mirror the land rules:
                                // driverless and beyond 200 in the first, dead or beyond 350 in
                                // the second. Both passes skip occupants that are null or have no
                                // blip.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count > 0)
                                {
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                            {
                                                // The occupant's distance is computed before the
                                                // repeated null and blip tests. Removal still needs
                                                // both a null driver slot and more than 200 units.
                                                float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position);
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)

                                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null && Far_Away_Distance > 200f)

                                                        {
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                                        }
                                            }
                                    }
                                    // The second pass reads Count again after the first pass's
                                    // removals and releases dead occupants or those beyond 350
                                    // units.
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                        {
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                            {
                                                float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position);
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].IsDead == true || Far_Away_Distance > 350f)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The boat's blip follows its driver seat exactly as for land
                                // vehicles: dropped when the seat is empty, added at scale 1 and
                                // priority 10 for a living enemy, dropped for a dead enemy.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                {
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == false)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                }
                                    // A blip that was removed earlier comes back once a living
                                    // member of Enemy_Relationship_Group is seated at the helm.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == false)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == false)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.AddBlip();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Scale = 1f;
                                                    GTA.Native.Function.Call(Hash.SET_BLIP_PRIORITY, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip, 10);
                                                }
                                    // A dead enemy in the seat still counts as occupying it, so
                                    // this branch, not the empty-seat one, removes the blip.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == true)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        {
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                        }
                                }
                                // The boat is released only after the driver, passenger and
                                // occupant slots are all empty, with its blip removed before the
                                // reference is dropped.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                            {
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                    {
                                                        MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                    }
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.MarkAsNoLongerNeeded();
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle = null;
                                            }
                                // This drops the boat record and frees its slot in
                                // RandomSpawnSpawnCurrentlySpawned. The cooldown is restamped only
                                // if it had already expired.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList.RemoveAt(i);
                                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned - 1;
                                            if (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime)
                                            {
                                                MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                                            }
                                            // Leaves the helicopter, plane and on-foot blocks
                                            // unrun for this index, since RemoveAt has already
                                            // changed what index i refers to.
                                            continue;
                                        }
                            }
                            /////////////////////
                            //ON HELIS RANDOM SPAWNS EXIST CHECK CODE
                            //ON HELIS RANDOM SPAWNS EXIST CHECK CODE
                            if (MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Heli == true)
                            {
                                // Helicopter crews get wider ranges. Driver and passenger are
                                // released when dead or beyond 700 units, and a passenger or
                                // occupant beyond 200 once the driver is gone. Occupants are
                                // released when dead or beyond 600 in the second pass. Example: a
                                // pilot orbiting 650 units out is kept here, where a land driver
                                // at that range would already be released.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver != null)
                                {
                                    float dist = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.IsDead == true || dist > 700f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver = null;
                                        }
                                    }
                                }
                                // The passenger gets the same dead-or-beyond-700 rule as the
                                // pilot, using its own position.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    float dist = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.IsDead == true || dist > 700f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // With no pilot left, the passenger is released beyond 200 units,
                                // far below its 700-unit limit while a pilot exists.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    float dist = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null && dist > 200f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // These conditions are joined with && rather than nested ifs, but
                                // the rule matches the land and water blocks. An occupant needs a
                                // blip, a null driver slot and a distance over 200 to be removed.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count > 0)
                                {
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null
                                            && MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                        {
                                            // The distance is read once per occupant and reused in
                                            // the condition below; the list entry itself is
                                            // re-read by index.
                                            float dist = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position);
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null
                                                && MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null
                                                && MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null
                                                && dist > 200f)
                                            {
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                            }
                                        }
                                    }
                                    // Helicopter occupants are released when dead or beyond 600,
                                    // below the 700 used for pilot and passenger, so occupants can
                                    // leave a record before the pilot does.
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                        {
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                            {
                                                float dist = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position);
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].IsDead == true || dist > 600f)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The helicopter's blip tracks its pilot seat with the same three
                                // cases as land and boat vehicles.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                {
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == false)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                }
                                    // The blip is re-added for a living enemy pilot whenever it is
                                    // missing, at scale 1 and priority 10.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == false)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == false)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.AddBlip();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Scale = 1f;
                                                    GTA.Native.Function.Call(Hash.SET_BLIP_PRIORITY, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip, 10);
                                                }
                                    // A dead enemy pilot still in the seat gets its helicopter
                                    // blip removed by this branch.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == true)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        {
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                        }
                                }
                                // The helicopter is released only after every crew slot is empty,
                                // blip first, then MarkAsNoLongerNeeded and a null slot.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                            {
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                    {
                                                        MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                    }
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.MarkAsNoLongerNeeded();
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle = null;
                                            }
                                // An empty helicopter record is removed and counted down, and the
                                // cooldown is restamped only if it had run out.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList.RemoveAt(i);
                                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned - 1;
                                            if (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime)
                                            {
                                                MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                                            }
                                            // Keeps the plane and on-foot blocks from reading
                                            // index i after the record has been removed.
                                            continue;
                                        }
                            }
                            /////////////////////
                            //ON Planes RANDOM SPAWNS EXIST CHECK CODE
                            //ON Planes RANDOM SPAWNS EXIST CHECK CODE
                            if (MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Plane == true)
                            {
                                // Plane crews use 1000 units for every release test, including the
                                // driverless test for passenger and occupants. With the pilot
                                // gone, a plane passenger is released only beyond 1000, not at the
                                // 200 used by the other vehicle types.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver != null)
                                {
                                    // The distance is stored once and compared against 1000,
                                    // together with the dead check.
                                    float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.IsDead == true || Far_Away_Distance > 1000f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver = null;
                                        }
                                    }
                                }
                                // The passenger gets the same dead-or-beyond-1000 rule as the
                                // pilot.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.IsDead == true || Far_Away_Distance > 1000f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // The driverless test for the plane passenger also uses 1000, so
                                // unlike the other types it adds no shorter range once the pilot
                                // is gone.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger != null)
                                {
                                    float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null && Far_Away_Distance > 1000f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger = null;
                                        }
                                    }
                                }

                                // The plane occupant passes keep the two-pass structure; both
                                // thresholds are 1000.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count > 0)
                                {
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                            {
                                                // The distance is taken before the repeated null and
                                                // blip checks; removal needs a null driver slot and
                                                // more than 1000 units.
                                                float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position);
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)

                                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null && Far_Away_Distance > 1000f)

                                                        {
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                                        }
                                            }
                                    }
                                    // The second pass releases dead occupants or those beyond
                                    // 1000, after the first pass's removals.
                                    for (int o = MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count - 1; o >= 0; o--)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o] != null)
                                        {
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip != null)
                                            {
                                                float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].Position);
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].IsDead == true || Far_Away_Distance > 1000f)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].CurrentBlip.Remove();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants[o].MarkAsNoLongerNeeded();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.RemoveAt(o);
                                                }
                                            }
                                        }
                                    }
                                }
                                // The plane's blip tracks its pilot seat with the same three cases
                                // as the other vehicle types.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                {
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == false)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                }
                                    // A living enemy pilot restores a missing plane blip at scale
                                    // 1 and priority 10.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == false)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == false)
                                                {
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.AddBlip();
                                                    MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Scale = 1f;
                                                    GTA.Native.Function.Call(Hash.SET_BLIP_PRIORITY, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip, 10);
                                                }
                                    // A dead enemy pilot still seated has its plane blip removed
                                    // here.
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).Exists() == true)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).IsDead == true)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.GetPedOnSeat(VehicleSeat.Driver).RelationshipGroup == Enemy_Relationship_Group)
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                        {
                                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                        }
                                }
                                // The plane is released only after every crew slot is empty; its
                                // blip is removed before the reference is cleared.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle != null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                            if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                            {
                                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip != null)
                                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Exists() == true)
                                                    {
                                                        MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.CurrentBlip.Remove();
                                                    }
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle.MarkAsNoLongerNeeded();
                                                MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnVehicle = null;
                                            }
                                // An empty plane record is removed, its live slot freed, and the
                                // cooldown restamped only if already expired.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null)
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null)
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList.RemoveAt(i);
                                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned - 1;
                                            if (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime)
                                            {
                                                MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                                            }
                                            // Keeps the on-foot block from reading index i after
                                            // the record has been removed.
                                            continue;
                                        }
                            }
                            /////////////////////
                            //ON ON FOOT RANDOM SPAWNS EXIST CHECK CODE
                            //ON ON FOOT RANDOM SPAWNS EXIST CHECK CODE
                            if (MissionRandomSpawn[index].Random_Actors_Spawn_Actors_Only == true)
                            {
                                // On-foot records use only the driver slot, which holds the single
                                // ped the on-foot spawn below creates. It is released when dead or
                                // beyond 150 units, the shortest range of any type, and only when
                                // CurrentBlip is not null.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver != null)
                                {                                    
                                    // A 3D distance stored once; beyond 150 counts as lost even if
                                    // the ped is alive.
                                    float Far_Away_Distance = World.GetDistance(Game.Player.Character.Position, MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.Position);
                                    if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.IsDead == true || Far_Away_Distance > 150f)
                                    {
                                        if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip != null)
                                        {
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.CurrentBlip.Remove();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver.MarkAsNoLongerNeeded();
                                            MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver = null;
                                        }
                                    }
                                }
                                // The record is dropped once the driver slot is null. For records
                                // from the on-foot spawn, the passenger and occupant parts of the
                                // test always hold, since that spawn fills only the driver. No
                                // continue follows because this is the last per-type block.
                                if (MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawnDriver == null 
                                    && MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawPasenger == null && MissionRandomSpawn[index].RandomSpawnsList[i].RandomSpawOccupants.Count < 1)
                                {
                                    MissionRandomSpawn[index].RandomSpawnsList.RemoveAt(i);
                                    // Frees one live slot so the on-foot spawn below can refill
                                    // it, once the cooldown allows.
                                    MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned - 1;
                                    // As in the vehicle blocks, the 3000 ms wait is restarted only
                                    // if it had already elapsed.
                                    if (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime)
                                    {
                                        MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                                    }
                                }
                            }
                        }
                    }
                }
                // Spawn pass. Every type block needs five things: its flag set, the last spawn
                // more than 3000 ms ago, RandomSpawnSpawnCurrentlySpawned and the list size both
                // below RandomSpawnSpawnMaxAtOnce, and RandomSpawnReSpawnTimes above zero. A
                // successful spawn stamps the time to now, so the later type blocks of the same
                // entry fail their cooldown test in that call.
                for (int index = 0; index < MissionRandomSpawn.Count; index++)
                {
                    // This if has no braces of its own: its body is the next if statement, so the
                    // land block runs only when all five tests hold. Example: MaxAtOnce 3, with 2
                    // counted and 2 records, ReSpawnTimes 1 and the last spawn 4000 ms ago,
                    // passes. The same entry with ReSpawnTimes 0 is refused for as long as the
                    // budget stays at 0.
                    if ((MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Land == true) && 
                        (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime) && 
                        (MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce) &&
                        (MissionRandomSpawn[index].RandomSpawnReSpawnTimes > 0) &&
                        (MissionRandomSpawn[index].RandomSpawnsList.Count < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce))

                    //RANDOM SPAWN ON LAND
                    //RANDOM SPAWN ON LAND
                    if (MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Land == true)
                    {
                        // The candidate point is Around(150f) of the player. Only the road node
                        // nearest to it is used for the vehicle; the candidate itself is used
                        // again just for the heading.
                        Vector3 Spawn_Pos = Game.Player.Character.Position.Around(150f);
                        Vector3 Road_Pos = Vector3.Zero;

                        // Starts at 0 and is overwritten on the next line, so the vehicle and peds
                        // never use the default.
                        float Heading = 0;
                        // The heading points from the candidate point toward the player, so the
                        // vehicle starts facing the player rather than along the road. Example: a
                        // candidate 150 units due south gives dx 0 and dy 150, which yields
                        // heading 0, facing +Y toward the player.
                        Heading = Function.Call<float>(Hash.GET_HEADING_FROM_VECTOR_2D, Game.Player.Character.Position.X - Spawn_Pos.X, Game.Player.Character.Position.Y - Spawn_Pos.Y);

                        // These out-arguments receive the node position and node heading that the
                        // native writes back.
                        OutputArgument rPos = new OutputArgument();
                        OutputArgument heading = new OutputArgument();
                        // If no node is found, the land block does nothing this call and the other
                        // type blocks are still tried. The numeric arguments 1, 3.0f and 0 are
                        // passed as given.
                        if (Function.Call<bool>(Hash.GET_CLOSEST_VEHICLE_NODE_WITH_HEADING, Spawn_Pos.X, Spawn_Pos.Y, Spawn_Pos.Z, rPos, heading, 1, 3.0f, 0) == true)
                        {
                            // From here Road_Pos is the node position; all placement tests and the
                            // vehicle's creation use it.
                            Road_Pos = rPos.GetResult<Vector3>();

                            // Rejects nodes closer than 150 units. The return leaves Update, so
                            // the remaining type blocks and later entries wait for the next call.
                            // Nothing has been created or counted yet, so no cleanup is needed.
                            if (World.GetDistance(Road_Pos, Game.Player.Character.Position) < 150f)
                            {
                                return;
                            }

                            // A raw-hash native is given the player and node coordinates; a float
                            // result above 250 ends the call the same way as the distance check.
                            if (Function.Call<float>((Hash)0xADD95C7005C4A197, Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, Road_Pos.X, Road_Pos.Y, Road_Pos.Z) > 250f)
                            {
                                return;
                            }
                            
                            // Ends the call when IS_POSITION_OCCUPIED reports the 15-unit sphere
                            // at the node occupied, for the flags passed. This keeps the vehicle
                            // from being created on top of another entity.
                            if (Function.Call<bool>(Hash.IS_POSITION_OCCUPIED, Road_Pos.X, Road_Pos.Y, Road_Pos.Z, 15.0f, 0, 1, 0, 0, 0, 0, 0) == true)
                            {
                                return;
                            }

                            heading.GetResult<float>();
                                                        
                            // Request(250) starts the load. If the model passes IsInCdImage and
                            // IsValid, the loop below yields 50 ms at a time with Script.Wait
                            // until it is loaded, pausing this script while the game keeps
                            // running. A model failing either test skips the wait.
                            Model vehicleModel = new Model(MissionRandomSpawn[index].Random_Actors_Vehicle_Model_Name);
                            vehicleModel.Request(250);
                            if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                            {
                                while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                            }
                            // Checked after the wait: only a model that failed IsInCdImage or
                            // IsValid is swapped for the rhapsody model, which is then loaded by
                            // the same steps.
                            if (vehicleModel.IsInCdImage == false || vehicleModel.IsValid == false)
                            {
                                vehicleModel = new Model("rhapsody");
                                vehicleModel.Request(250);
                                if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                                {
                                    while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                                }
                            }
                            // The vehicle is placed at the node with the heading toward the
                            // player; the node heading written to the out-argument is not used for
                            // this.
                            Vehicle vehicle = World.CreateVehicle(vehicleModel, Road_Pos, Heading);
                            // Speed is set twice; the assignment of 15 further down is the value
                            // the vehicle is left with.
                            vehicle.Speed = 10f;
                            // Made persistent so the game keeps the vehicle while the record
                            // refers to it. The cleanup phase reverses this with
                            // MarkAsNoLongerNeeded.
                            vehicle.IsPersistent = true;
                            // Asks the game to load collision around the vehicle, which starts at
                            // least 150 units from the player.
                            Function.Call(Hash.SET_ENTITY_LOAD_COLLISION_FLAG, vehicle, true);
                            // Primary and secondary colours come from the entry's configuration;
                            // pearlescent and dirt level are fixed for every spawn.
                            vehicle.PrimaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Primary_Color;
                            vehicle.SecondaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Secondary_Color;
                            vehicle.PearlescentColor = GTA.VehicleColor.MetallicBlack;
                            vehicle.DirtLevel = 0f;
                            // Mod kit 0 is set before any SetMod call, as the game requires before
                            // vehicle mods apply; Frame and Roof then both get mod index 0.
                            Function.Call(Hash.SET_VEHICLE_MOD_KIT, vehicle.Handle, 0);
                            vehicle.SetMod(VehicleMod.Frame, 0, true);
                            vehicle.SetMod(VehicleMod.Roof, 0, true);
                            // Overrides the 10 set just after creation; the vehicle ends at speed
                            // 15.
                            vehicle.Speed = 15f;

                            Function.Call((Hash)0x30785D90C956BF35, vehicle, true);

                            // Peds are created at the sidewalk position next to the node, not in
                            // the vehicle. Their enter-vehicle tasks bring them to their seats.
                            Road_Pos = World.GetNextPositionOnSidewalk(Road_Pos);
                            
                            // The actor model loads with the same request-and-wait pattern,
                            // falling back to u_m_y_zombie_01. This one model is used for the
                            // driver, passenger and every occupant of the group.
                            Model Actor_Model = new Model(MissionRandomSpawn[index].Random_Actors_Actor_Model_Name);
                            Actor_Model.Request(250);
                            if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                            {
                                while (!Actor_Model.IsLoaded) Script.Wait(50);
                            }
                            if (Actor_Model.IsInCdImage == false || Actor_Model.IsValid == false)
                            {
                                Actor_Model = new Model("u_m_y_zombie_01");
                                Actor_Model.Request(250);
                                if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                                {
                                    while (!Actor_Model.IsLoaded) Script.Wait(50);
                                }
                            }
                            // The driver is created first. Its Enemy_Relationship_Group membership
                            // is what the vehicle-blip checks in the cleanup phase test for in the
                            // driver seat.
                            Ped driver = World.CreatePed(Actor_Model, Road_Pos, Heading);
                            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, driver, 1, true);
                            driver.RelationshipGroup = Enemy_Relationship_Group;
                            driver.AddBlip();
                            // Ped blips use scale 0.75. Having a blip also matters to cleanup,
                            // which releases a ped only when CurrentBlip is not null.
                            driver.CurrentBlip.Scale = 0.75f;
                            // Made persistent so the game keeps the ped until cleanup calls
                            // MarkAsNoLongerNeeded.
                            driver.IsPersistent = true;
                            // Gives 9999 rounds of the configured weapon, equipped and in hand.
                            driver.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                            // Holds the sequence id that OPEN_SEQUENCE_TASK writes through the
                            // pointer; taking its address is why the method is unsafe.
                            int taskSequence = 0;
                            // Between OPEN and CLOSE, each task native given ped 0 adds its task
                            // to the open sequence instead of running it on a ped.
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, &taskSequence);
                            // The first step enters the vehicle in seat -1, the driver seat, with
                            // timeout -1, speed 0.25 and flag 16 passed as given.
                            Function.Call(Hash.TASK_ENTER_VEHICLE, 0, vehicle, -1, -1, 0.25f, 16, 0);
                            // After entering, the steps are combat against the player, a vehicle
                            // chase of the player, and a raw-hash native given the player.
                            Function.Call(Hash.TASK_COMBAT_PED, 0, Game.Player.Character.Handle, 0, 16);
                            Function.Call(Hash.TASK_VEHICLE_CHASE, 0, Game.Player.Character.Handle);
                            Function.Call((Hash)0x85F462BADC7DA47F, 0, Game.Player.Character);
                            // Not repeated, so the driver runs the steps once in order.
                            Function.Call(Hash.SET_SEQUENCE_TO_REPEAT, taskSequence, false);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, taskSequence);
                            // Assigns the closed sequence to the driver. CLEAR_SEQUENCE_TASK comes
                            // only after this, so the sequence is handed over before its id is
                            // released.
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, driver, taskSequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, &taskSequence);
                            // A raw-hash native is applied to the driver six times, with the
                            // powers of two 1 through 32, each with true.
                            Function.Call((Hash)0xCC665AAC360D31E7, driver, 1, true);
                            Function.Call((Hash)0xCC665AAC360D31E7, driver, 2, true);
                            Function.Call((Hash)0xCC665AAC360D31E7, driver, 4, true);
                            Function.Call((Hash)0xCC665AAC360D31E7, driver, 8, true);
                            Function.Call((Hash)0xCC665AAC360D31E7, driver, 16, true);
                            Function.Call((Hash)0xCC665AAC360D31E7, driver, 32, true);

                            Function.Call((Hash)0x639B642FACBE4EDD, driver, 20f);

                            // The record is built only after the driver and vehicle exist. It
                            // enters RandomSpawnsList at the end, so cleanup never sees a
                            // half-built group.
                            RandomSpawn spawn = new RandomSpawn();
                            spawn.RandomSpawnDriver = driver;
                            spawn.RandomSpawnVehicle = vehicle;
                            // The optional passenger takes seat 0 with a direct TASK_ENTER_VEHICLE
                            // rather than a sequence. AlwaysKeepTask makes it hold that task
                            // instead of dropping it in reaction to events.
                            if (MissionRandomSpawn[index].Random_Actors_Passenger == true)
                            {
                                // It is created at the same sidewalk point and heading as the
                                // driver, from the same model.
                                Ped passenger = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                passenger.RelationshipGroup = Enemy_Relationship_Group;
                                passenger.AddBlip();
                                passenger.CurrentBlip.Scale = 0.75f;
                                passenger.IsPersistent = true;
                                passenger.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                Function.Call(Hash.TASK_ENTER_VEHICLE, passenger, vehicle, -1, 0, 0.25f, 16, 0);
                                Function.Call((Hash)0x85F462BADC7DA47F, passenger, Game.Player.Character);
                                passenger.AlwaysKeepTask = true;
                                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, passenger, 1, true);
                                // The combat range value 500 is passed as given; the land driver
                                // gets no range call.
                                Function.Call(Hash.SET_PED_COMBAT_RANGE, passenger, 500);
                                spawn.RandomSpawPasenger = passenger;
                            }
                            // Occupants fill seats 1 up to PassengerSeats - 1, because seat 0
                            // belongs to the passenger whether or not one was created. Example:
                            // PassengerSeats 3 puts occupants in seats 1 and 2. PassengerSeats 1
                            // passes the > 0 test, but the loop then runs zero times.
                            if (MissionRandomSpawn[index].Random_Actors_Fill_With_Occupants == true && vehicle.PassengerSeats > 0)
                            {
                                for (int i = 1; i < vehicle.PassengerSeats; i++)
                                {
                                    // Each occupant comes from the same model at the same point;
                                    // all of them get blips, so cleanup can release them.
                                    Ped occupant = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                    occupant.IsPersistent = true;
                                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, occupant, 1, true);
                                    occupant.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                    occupant.AddBlip();
                                    occupant.CurrentBlip.Scale = 0.75f;
                                    // Seat i is passed directly, so each occupant heads for a
                                    // distinct seat.
                                    Function.Call(Hash.TASK_ENTER_VEHICLE, occupant, vehicle, -1, i, 0.25f, 16, 0);
                                    Function.Call((Hash)0x85F462BADC7DA47F, occupant, Game.Player.Character);
                                    occupant.AlwaysKeepTask = true;
                                    occupant.RelationshipGroup = Enemy_Relationship_Group;
                                    // Occupants are kept in a list, not single slots; cleanup
                                    // removes them from it one by one.
                                    spawn.RandomSpawOccupants.Add(occupant);
                                }
                            }
                            
                            // These four updates make up the bookkeeping after a successful spawn:
                            // the record is appended, the cooldown is stamped to now, the live
                            // count goes up by one and the remaining budget down by one. They are
                            // exactly what the five-part check tests on the next call.
                            MissionRandomSpawn[index].RandomSpawnsList.Add(spawn);
                            MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned + 1;
                            MissionRandomSpawn[index].RandomSpawnReSpawnTimes -= 1;
                            // Both models are released only now, after the vehicle and every ped
                            // of the group have been created from them.
                            Actor_Model.MarkAsNoLongerNeeded();
                            vehicleModel.MarkAsNoLongerNeeded();
                        }
                    }
                    /////////////////////
                    //ON WATER RANDOM SPAWNS SPAWN
                    //ON WATER RANDOM SPAWNS SPAWN                    
                    if ((MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Water == true) && (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime) && (MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce) &&
                        (MissionRandomSpawn[index].RandomSpawnReSpawnTimes > 0) &&
                        (MissionRandomSpawn[index].RandomSpawnsList.Count < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce))
                    {
                        // The boat candidate is 150 units along the player's facing, added to a
                        // point Around(100f) of the player, so boats tend to appear ahead.
                        // Example: a player at the origin facing +Y gives (0, 150, 0) plus a point
                        // around the origin.
                        Vector3 Spawn_Pos = Game.Player.Character.ForwardVector * 150 + Game.Player.Character.Position.Around(100f);
                        Vector3 Road_Pos = Vector3.Zero;
                        float Heading = 0;
                        OutputArgument rPos = new OutputArgument();
                        OutputArgument heading = new OutputArgument();

                        // The nearest-node search passes 3 where the land, helicopter and plane
                        // blocks pass 1; the other arguments are passed as given. Finding no node
                        // skips the boat block for this call.
                        if (Function.Call<bool>(Hash.GET_CLOSEST_VEHICLE_NODE, Spawn_Pos.X, Spawn_Pos.Y, Spawn_Pos.Z, rPos, 3, 3.0f, 0.0f) == true)
                        {
                            Road_Pos = rPos.GetResult<Vector3>();

                            // Nodes closer than 150 units end the whole call before anything is
                            // created.
                            if (World.GetDistance(Road_Pos, Game.Player.Character.Position) < 150f)
                            {
                                return;
                            }

                            // An occupied 15-unit sphere at the node also ends the call.
                            if (Function.Call<bool>(Hash.IS_POSITION_OCCUPIED, Road_Pos.X, Road_Pos.Y, Road_Pos.Z, 15.0f, 0, 1, 0, 0, 0, 0, 0) == true)
                            {
                                return;
                            }

                            // As on land, the heading points from the candidate point, not the
                            // node, toward the player.
                            Heading = Function.Call<float>(Hash.GET_HEADING_FROM_VECTOR_2D, Game.Player.Character.Position.X - Spawn_Pos.X, Game.Player.Character.Position.Y - Spawn_Pos.Y);
                            heading.GetResult<float>();
                                                        
                            // The boat model loads with the request-and-wait pattern, falling back
                            // to rhapsody when the configured name fails IsInCdImage or IsValid.
                            Model vehicleModel = new Model(MissionRandomSpawn[index].Random_Actors_Vehicle_Model_Name);
                            vehicleModel.Request(250);
                            if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                            {
                                while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                            }
                            if (vehicleModel.IsInCdImage == false || vehicleModel.IsValid == false)
                            {
                                vehicleModel = new Model("rhapsody");
                                vehicleModel.Request(250);
                                if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                                {
                                    while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                                }
                            }
                            // The boat is created at the node facing the player.
                            Vehicle vehicle = World.CreateVehicle(vehicleModel, Road_Pos, Heading);
                            Function.Call(Hash.SET_ENTITY_LOAD_COLLISION_FLAG, vehicle, true);
                            vehicle.PrimaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Primary_Color;
                            vehicle.SecondaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Secondary_Color;
                            vehicle.PearlescentColor = GTA.VehicleColor.MetallicBlack;
                            vehicle.DirtLevel = 0f;
                            // Mod kit 0 goes before the Frame and Roof mods, as on land.
                            Function.Call(Hash.SET_VEHICLE_MOD_KIT, vehicle.Handle, 0);
                            vehicle.SetMod(VehicleMod.Frame, 0, true);
                            vehicle.SetMod(VehicleMod.Roof, 0, true);
                            // The boat gets a single speed assignment of 10.
                            vehicle.Speed = 10f;
                            // Peds are placed at the sidewalk position the game returns for the
                            // node, then sent to their seats.
                            Road_Pos = World.GetNextPositionOnSidewalk(Road_Pos);
                            // This one actor model is used for driver, passenger and occupants,
                            // with u_m_y_zombie_01 as the fallback.
                            Model Actor_Model = new Model(MissionRandomSpawn[index].Random_Actors_Actor_Model_Name);
                            Actor_Model.Request(250);
                            if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                            {
                                while (!Actor_Model.IsLoaded) Script.Wait(50);
                            }
                            if (Actor_Model.IsInCdImage == false || Actor_Model.IsValid == false)
                            {
                                Actor_Model = new Model("u_m_y_zombie_01");
                                Actor_Model.Request(250);
                                if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                                {
                                    while (!Actor_Model.IsLoaded) Script.Wait(50);
                                }
                            }
                            // The boat driver gets combat range 500, passed as given, which the
                            // land driver does not.
                            Ped driver = World.CreatePed(Actor_Model, Road_Pos, Heading);
                            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, driver, 1, true);
                            driver.RelationshipGroup = Enemy_Relationship_Group;
                            Function.Call(Hash.SET_PED_COMBAT_RANGE, driver, 500);
                            driver.AddBlip();
                            driver.CurrentBlip.Scale = 0.75f;
                            driver.IsPersistent = true;
                            driver.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                            // The sequence id is again written through the pointer, then cleared
                            // after assignment.
                            int taskSequence = 0;
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, &taskSequence);
                            // The steps are: enter the boat as driver, then TASK_BOAT_MISSION
                            // aimed at the player ped, then the raw-hash native with the player.
                            // The mission's numeric parameters are passed as given.
                            Function.Call(Hash.TASK_ENTER_VEHICLE, 0, vehicle, -1, -1, 0.25f, 16, 0);
                            Function.Call(Hash.TASK_BOAT_MISSION, 0, vehicle, 0, Game.Player.Character.Handle, 0f, 0f, 0f, 7, 70f, 786469, 10f, 1071);
                            Function.Call((Hash)0x85F462BADC7DA47F, 0, Game.Player.Character);
                            Function.Call(Hash.SET_SEQUENCE_TO_REPEAT, taskSequence, false);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, taskSequence);
                            // The sequence is handed to the driver before CLEAR_SEQUENCE_TASK
                            // releases the id.
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, driver, taskSequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, &taskSequence);
                            // Keeps the driver on its assigned sequence rather than dropping it in
                            // reaction to events.
                            driver.AlwaysKeepTask = true;
                            // The record gets its driver now and its vehicle after the passenger;
                            // the order does not matter because the record is not yet in the list.
                            RandomSpawn spawn = new RandomSpawn();
                            spawn.RandomSpawnDriver = driver;
                            // The passenger takes seat 0 with a direct enter task, combat range
                            // 500 and AlwaysKeepTask.
                            if (MissionRandomSpawn[index].Random_Actors_Passenger == true)
                            {
                                Ped passenger = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                passenger.RelationshipGroup = Enemy_Relationship_Group;
                                passenger.AddBlip();
                                passenger.CurrentBlip.Scale = 0.75f;
                                passenger.IsPersistent = true;
                                passenger.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                Function.Call(Hash.TASK_ENTER_VEHICLE, passenger, vehicle, -1, 0, 0.25f, 16, 0);
                                Function.Call((Hash)0x85F462BADC7DA47F, passenger, Game.Player.Character);
                                passenger.AlwaysKeepTask = true;
                                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, passenger, 1, true);
                                Function.Call(Hash.SET_PED_COMBAT_RANGE, passenger, 500);
                                spawn.RandomSpawPasenger = passenger;
                            }

                            spawn.RandomSpawnVehicle = vehicle;
                            //FILL WITH CPU
                            if (MissionRandomSpawn[index].Random_Actors_Fill_With_Occupants == true && vehicle.PassengerSeats > 0)
                            {
                                for (int i = 1; i < vehicle.PassengerSeats; i++)
                                {
                                    Ped occupant = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                    occupant.IsPersistent = true;
                                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, occupant, 1, true);
                                    occupant.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                    occupant.AddBlip();
                                    occupant.CurrentBlip.Scale = 0.75f;
                                    Function.Call(Hash.TASK_ENTER_VEHICLE, occupant, vehicle, -1, i, 0.25f, 16, 0);
                                    Function.Call((Hash)0x85F462BADC7DA47F, occupant, Game.Player.Character);
                                    Function.Call(Hash.SET_PED_COMBAT_RANGE, occupant, 500);
                                    occupant.AlwaysKeepTask = true;
                                    occupant.RelationshipGroup = Enemy_Relationship_Group;
                                    spawn.RandomSpawOccupants.Add(occupant);
                                }
                            }
                            // The same four-step bookkeeping as the land spawn; the new stamp
                            // blocks the helicopter, plane and on-foot blocks of this entry for
                            // this call.
                            MissionRandomSpawn[index].RandomSpawnsList.Add(spawn);
                            MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned + 1;
                            MissionRandomSpawn[index].RandomSpawnReSpawnTimes -= 1;
                            // The models are released after all peds of the boat group exist.
                            Actor_Model.MarkAsNoLongerNeeded();
                            vehicleModel.MarkAsNoLongerNeeded();
                        }
                    }
                    /////////////////////
                    //ON HELI RANDOM SPAWNS SPAWN
                    //ON HELI RANDOM SPAWNS SPAWN                    
                    if ((MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Heli == true) && (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime) && (MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce) &&
                        (MissionRandomSpawn[index].RandomSpawnReSpawnTimes > 0) &&
                        (MissionRandomSpawn[index].RandomSpawnsList.Count < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce))
                    {
                        // The helicopter candidate is Around(500f) of the player. The nearest node
                        // must be at least 300 units away, and the spawn point is then lifted 100
                        // units so the aircraft starts in the air.
                        Vector3 Spawn_Pos = Game.Player.Character.Position.Around(500f);
                        Vector3 Road_Pos = Vector3.Zero;
                        float Heading = 0;
                        OutputArgument rPos = new OutputArgument();
                        OutputArgument heading = new OutputArgument();
                        
                        // Finding no node skips the helicopter block; the arguments 1, 3.0f and
                        // 0.0f are passed as given.
                        if (Function.Call<bool>(Hash.GET_CLOSEST_VEHICLE_NODE, Spawn_Pos.X, Spawn_Pos.Y, Spawn_Pos.Z, rPos, 1, 3.0f, 0.0f) == true)
                        {
                            Road_Pos = rPos.GetResult<Vector3>();

                            
                            // Nodes closer than 300 units end the whole call, keeping helicopters
                            // out of the player's immediate area.
                            if (World.GetDistance(Road_Pos, Game.Player.Character.Position) < 300f)
                            {
                                return;
                            }

                            // The occupancy test uses the node at ground height, before the
                            // 100-unit lift.
                            if (Function.Call<bool>(Hash.IS_POSITION_OCCUPIED, Road_Pos.X, Road_Pos.Y, Road_Pos.Z, 15.0f, 0, 1, 0, 0, 0, 0, 0) == true)
                            {
                                return;
                            }

                            // Example: a node at Z 30 puts the helicopter at Z 130, with X and Y
                            // unchanged.
                            Road_Pos = new Vector3(Road_Pos.X, Road_Pos.Y, Road_Pos.Z + 100f);
                            // The heading is computed from the ground candidate toward the player,
                            // as in the other vehicle blocks.
                            Heading = Function.Call<float>(Hash.GET_HEADING_FROM_VECTOR_2D, Game.Player.Character.Position.X - Spawn_Pos.X, Game.Player.Character.Position.Y - Spawn_Pos.Y);
                            heading.GetResult<float>();

                            // The helicopter model loads with the request-and-wait pattern; the
                            // fallback rhapsody is loaded the same way when the configured name
                            // fails.
                            Model vehicleModel = new Model(MissionRandomSpawn[index].Random_Actors_Vehicle_Model_Name);
                            vehicleModel.Request(250);
                            if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                            {
                                while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                            }
                            if (vehicleModel.IsInCdImage == false || vehicleModel.IsValid == false)
                            {
                                vehicleModel = new Model("rhapsody");
                                vehicleModel.Request(250);
                                if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                                {
                                    while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                                }
                            }
                            // Created at the lifted point facing the player, with speed 10 at
                            // first and 15 a few lines later.
                            Vehicle vehicle = World.CreateVehicle(vehicleModel, Road_Pos, Heading);
                            vehicle.Speed = 10f;
                            
                            Function.Call((Hash)0xA178472EBB8AE60D, vehicle);
                            // Asks the game to load collision around the helicopter, which starts
                            // 300 or more units out.
                            Function.Call(Hash.SET_ENTITY_LOAD_COLLISION_FLAG, vehicle, true);
                            vehicle.PrimaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Primary_Color;
                            vehicle.SecondaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Secondary_Color;
                            vehicle.PearlescentColor = GTA.VehicleColor.MetallicBlack;
                            vehicle.DirtLevel = 0f;
                            vehicle.Speed = 15f;
                            // Mod kit 0 is set before the Frame and Roof mods, as for the other
                            // vehicles.
                            Function.Call(Hash.SET_VEHICLE_MOD_KIT, vehicle.Handle, 0);
                            vehicle.SetMod(VehicleMod.Frame, 0, true);
                            vehicle.SetMod(VehicleMod.Roof, 0, true);
                            // GetNextPositionOnSidewalk is called on the lifted point. The crew
                            // are created at whatever position it returns and given enter tasks
                            // for the helicopter's seats.
                            Road_Pos = World.GetNextPositionOnSidewalk(Road_Pos);
                            // The crew model loads with the same pattern, falling back to
                            // u_m_y_zombie_01.
                            Model Actor_Model = new Model(MissionRandomSpawn[index].Random_Actors_Actor_Model_Name);
                            Actor_Model.Request(250);
                            if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                            {
                                while (!Actor_Model.IsLoaded) Script.Wait(50);
                            }
                            if (Actor_Model.IsInCdImage == false || Actor_Model.IsValid == false)
                            {
                                Actor_Model = new Model("u_m_y_zombie_01");
                                Actor_Model.Request(250);
                                if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                                {
                                    while (!Actor_Model.IsLoaded) Script.Wait(50);
                                }
                            }
                            // The pilot gets combat range 500, a blip, persistence and the
                            // configured weapon.
                            Ped driver = World.CreatePed(Actor_Model, Road_Pos, Heading);
                            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, driver, 1, true);
                            driver.RelationshipGroup = Enemy_Relationship_Group;
                            Function.Call(Hash.SET_PED_COMBAT_RANGE, driver, 500);
                            driver.AddBlip();
                            driver.CurrentBlip.Scale = 0.75f;
                            driver.IsPersistent = true;
                            driver.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                            // The default firing pattern and accuracy 0 apply to every helicopter
                            // crew member, set the same way for the passenger and occupants.
                            driver.FiringPattern = FiringPattern.Default;
                            driver.Accuracy = 0;
                            int taskSequence = 0;
                            // The sequence id is written through the pointer as in the other
                            // blocks.
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, &taskSequence);
                            // The first step blocks non-temporary events, so the pilot carries on
                            // with boarding and flying instead of reacting to them.
                            Function.Call(Hash.TASK_SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, 0, true);
                            // Then the pilot enters seat -1, the driver seat.
                            Function.Call(Hash.TASK_ENTER_VEHICLE, 0, vehicle, -1, -1, 0.25f, 16, 0);
                            // The last step is TASK_HELI_MISSION with the player ped as target.
                            // Its numeric parameters are passed as given, and no combat or
                            // raw-hash step follows in this sequence.
                            Function.Call(Hash.TASK_HELI_MISSION, 0, vehicle, 0, Game.Player.Character.Handle, 0, 0, 0, 6, 100f, 50f, -1f, 2700, 25, -1f, 0);
                            Function.Call(Hash.SET_SEQUENCE_TO_REPEAT, taskSequence, false);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, taskSequence);
                            // The sequence is assigned to the pilot before CLEAR_SEQUENCE_TASK
                            // releases its id.
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, driver, taskSequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, &taskSequence);
                            // Keeps the pilot on the sequence instead of dropping it in reaction
                            // to events.
                            driver.AlwaysKeepTask = true;
                            RandomSpawn spawn = new RandomSpawn();
                            spawn.RandomSpawnDriver = driver;
                            // The passenger gets seat 0, zero accuracy, the raw-hash call with the
                            // player, combat range 500 and AlwaysKeepTask.
                            if (MissionRandomSpawn[index].Random_Actors_Passenger == true)
                            {
                                Ped passenger = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                passenger.RelationshipGroup = Enemy_Relationship_Group;
                                passenger.AddBlip();
                                passenger.CurrentBlip.Scale = 0.75f;
                                passenger.IsPersistent = true;
                                passenger.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                passenger.FiringPattern = FiringPattern.Default;
                                passenger.Accuracy = 0;
                                Function.Call(Hash.TASK_ENTER_VEHICLE, passenger, vehicle, -1, 0, 0.25f, 16, 0);
                                Function.Call((Hash)0x85F462BADC7DA47F, passenger, Game.Player.Character);
                                passenger.AlwaysKeepTask = true;
                                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, passenger, 1, true);
                                Function.Call(Hash.SET_PED_COMBAT_RANGE, passenger, 500);
                                spawn.RandomSpawPasenger = passenger;
                            }
                            spawn.RandomSpawnVehicle = vehicle;
                            // Occupants take seats 1 to PassengerSeats - 1 with zero accuracy,
                            // blips and combat range 500.
                            if (MissionRandomSpawn[index].Random_Actors_Fill_With_Occupants == true && vehicle.PassengerSeats > 0)
                            {
                                for (int i = 1; i < vehicle.PassengerSeats; i++)
                                {
                                    Ped occupant = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                    occupant.IsPersistent = true;
                                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, occupant, 1, true);
                                    occupant.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                    occupant.FiringPattern = FiringPattern.Default;
                                    occupant.Accuracy = 0;
                                    occupant.AddBlip();
                                    occupant.CurrentBlip.Scale = 0.75f;
                                    Function.Call(Hash.TASK_ENTER_VEHICLE, occupant, vehicle, -1, i, 0.25f, 16, 0);
                                    Function.Call((Hash)0x85F462BADC7DA47F, occupant, Game.Player.Character);
                                    Function.Call(Hash.SET_PED_COMBAT_RANGE, occupant, 500);
                                    occupant.AlwaysKeepTask = true;
                                    occupant.RelationshipGroup = Enemy_Relationship_Group;
                                    spawn.RandomSpawOccupants.Add(occupant);
                                }
                            }
                            // The usual bookkeeping; the fresh stamp keeps the plane and on-foot
                            // blocks of this entry from spawning in this call.
                            MissionRandomSpawn[index].RandomSpawnsList.Add(spawn);
                            MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned + 1;
                            MissionRandomSpawn[index].RandomSpawnReSpawnTimes -= 1;
                            // The models are released after the helicopter and all of its crew
                            // have been created.
                            Actor_Model.MarkAsNoLongerNeeded();
                            vehicleModel.MarkAsNoLongerNeeded();
                        }
                    }
                    /////////////////////
                    //ON PLANES RANDOM SPAWNS SPAWN
                    //ON PLANES RANDOM SPAWNS SPAWN                    
                    if ((MissionRandomSpawn[index].Random_Actors_Spawn_Actors_In_Vehicle_Plane == true) && (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime) && (MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce) &&
                        (MissionRandomSpawn[index].RandomSpawnReSpawnTimes > 0) &&
                        (MissionRandomSpawn[index].RandomSpawnsList.Count < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce))
                    {
                        // The plane candidate is Around(800f) of the player. The nearest node must
                        // be at least 600 units away, and the point is then lifted 300 units so
                        // the plane starts high.
                        Vector3 Spawn_Pos = Game.Player.Character.Position.Around(800f);
                        Vector3 Road_Pos = Vector3.Zero;
                        float Heading = 0;
                        OutputArgument rPos = new OutputArgument();
                        OutputArgument heading = new OutputArgument();
                        
                        // Finding no node skips the plane block; the arguments are the same as in
                        // the helicopter block.
                        if (Function.Call<bool>(Hash.GET_CLOSEST_VEHICLE_NODE, Spawn_Pos.X, Spawn_Pos.Y, Spawn_Pos.Z, rPos, 1, 3.0f, 0.0f) == true)
                        {
                            Road_Pos = rPos.GetResult<Vector3>();
                            // Nodes closer than 600 units end the whole call.
                            if (World.GetDistance(Road_Pos, Game.Player.Character.Position) < 600f)
                            {
                                return;
                            }

                            // The occupancy test uses the node at ground height, before the lift.
                            if (Function.Call<bool>(Hash.IS_POSITION_OCCUPIED, Road_Pos.X, Road_Pos.Y, Road_Pos.Z, 15.0f, 0, 1, 0, 0, 0, 0, 0) == true)
                            {
                                return;
                            }
                            
                            // Example: a node at Z 20 puts the plane at Z 320.
                            Road_Pos = new Vector3(Road_Pos.X, Road_Pos.Y, Road_Pos.Z + 300f);
                            // The heading faces from the ground candidate toward the player.
                            Heading = Function.Call<float>(Hash.GET_HEADING_FROM_VECTOR_2D, Game.Player.Character.Position.X - Spawn_Pos.X, Game.Player.Character.Position.Y - Spawn_Pos.Y);
                            heading.GetResult<float>();
                                                        
                            // The plane model loads with the request-and-wait pattern and the
                            // rhapsody fallback.
                            Model vehicleModel = new Model(MissionRandomSpawn[index].Random_Actors_Vehicle_Model_Name);
                            vehicleModel.Request(250);
                            if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                            {
                                while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                            }
                            if (vehicleModel.IsInCdImage == false || vehicleModel.IsValid == false)
                            {
                                vehicleModel = new Model("rhapsody");
                                vehicleModel.Request(250);
                                if (vehicleModel.IsInCdImage == true && vehicleModel.IsValid == true)
                                {
                                    while (!vehicleModel.IsLoaded) GTA.Script.Wait(50);
                                }
                            }
                            Vehicle vehicle = World.CreateVehicle(vehicleModel, Road_Pos, Heading);
                            // Speed 30 is overwritten by the 15 set a few lines below, so the
                            // plane is left at 15.
                            vehicle.Speed = 30f;
                            Function.Call(Hash.SET_ENTITY_LOAD_COLLISION_FLAG, vehicle, true);
                            vehicle.PrimaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Primary_Color;
                            vehicle.SecondaryColor = MissionRandomSpawn[index].Random_Actors_Vehicle_Secondary_Color;
                            vehicle.PearlescentColor = GTA.VehicleColor.MetallicBlack;
                            vehicle.DirtLevel = 0f;
                            vehicle.Speed = 15f;
                            // Mod kit 0 is set before SetMod, as for the other vehicles.
                            Function.Call(Hash.SET_VEHICLE_MOD_KIT, vehicle.Handle, 0);
                            vehicle.SetMod(VehicleMod.Frame, 0, true);
                            vehicle.SetMod(VehicleMod.Roof, 0, true);

                            // The crew are placed at the sidewalk position returned for the lifted
                            // point and sent to their seats with enter tasks.
                            Road_Pos = World.GetNextPositionOnSidewalk(Road_Pos);
                            // The crew model uses the same loading pattern and the u_m_y_zombie_01
                            // fallback.
                            Model Actor_Model = new Model(MissionRandomSpawn[index].Random_Actors_Actor_Model_Name);
                            Actor_Model.Request(250);
                            if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                            {
                                while (!Actor_Model.IsLoaded) Script.Wait(50);
                            }
                            if (Actor_Model.IsInCdImage == false || Actor_Model.IsValid == false)
                            {
                                Actor_Model = new Model("u_m_y_zombie_01");
                                Actor_Model.Request(250);
                                if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                                {
                                    while (!Actor_Model.IsLoaded) Script.Wait(50);
                                }
                            }
                            // The plane pilot gets combat range 500, persistence, the weapon, the
                            // default firing pattern and accuracy 0. Unlike the other pilots and
                            // drivers, it gets no AddBlip call.
                            Ped driver = World.CreatePed(Actor_Model, Road_Pos, Heading);
                            Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, driver, 1, true);
                            driver.RelationshipGroup = Enemy_Relationship_Group;
                            Function.Call(Hash.SET_PED_COMBAT_RANGE, driver, 500);
                            driver.IsPersistent = true;
                            driver.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                            driver.FiringPattern = FiringPattern.Default;
                            driver.Accuracy = 0;
                            // ShootRate 1000 is set only for the plane pilot.
                            driver.ShootRate = 1000;
                            int taskSequence = 0;
                            // The sequence id is written through the pointer as before.
                            Function.Call(Hash.OPEN_SEQUENCE_TASK, &taskSequence);
                            // The steps are: block non-temporary events, enter seat -1, combat the
                            // player, chase the player, then the raw-hash native with the player.
                            Function.Call(Hash.TASK_SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, 0, true);
                            Function.Call(Hash.TASK_ENTER_VEHICLE, 0, vehicle, -1, -1, 0.25f, 16, 0);
                            Function.Call(Hash.TASK_COMBAT_PED, 0, Game.Player.Character.Handle, 0, 16);
                            Function.Call(Hash.TASK_VEHICLE_CHASE, 0, Game.Player.Character.Handle);
                            Function.Call((Hash)0x85F462BADC7DA47F, 0, Game.Player.Character);
                            Function.Call(Hash.SET_SEQUENCE_TO_REPEAT, taskSequence, false);
                            Function.Call(Hash.CLOSE_SEQUENCE_TASK, taskSequence);
                            // The sequence is assigned to the pilot before its id is cleared.
                            Function.Call(Hash.TASK_PERFORM_SEQUENCE, driver, taskSequence);
                            Function.Call(Hash.CLEAR_SEQUENCE_TASK, &taskSequence);
                            // Keeps the pilot on its sequence instead of dropping it in reaction
                            // to events.
                            driver.AlwaysKeepTask = true;

                            RandomSpawn spawn = new RandomSpawn();
                            spawn.RandomSpawnDriver = driver;
                            // The passenger gets seat 0, zero accuracy, combat range 500 and
                            // AlwaysKeepTask, and no blip.
                            if (MissionRandomSpawn[index].Random_Actors_Passenger == true)
                            {
                                Ped passenger = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                passenger.RelationshipGroup = Enemy_Relationship_Group;
                                passenger.IsPersistent = true;
                                passenger.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                passenger.FiringPattern = FiringPattern.Default;
                                passenger.Accuracy = 0;
                                Function.Call(Hash.TASK_ENTER_VEHICLE, passenger, vehicle, -1, 0, 0.25f, 16, 0);
                                Function.Call((Hash)0x85F462BADC7DA47F, passenger, Game.Player.Character);
                                passenger.AlwaysKeepTask = true;
                                Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, passenger, 1, true);
                                Function.Call(Hash.SET_PED_COMBAT_RANGE, passenger, 500);
                                spawn.RandomSpawPasenger = passenger;
                            }
                            spawn.RandomSpawnVehicle = vehicle;
                            // Occupants take seats 1 to PassengerSeats - 1 with zero accuracy and
                            // combat range 500, and no blips.
                            if (MissionRandomSpawn[index].Random_Actors_Fill_With_Occupants == true && vehicle.PassengerSeats > 0)
                            {
                                for (int i = 1; i < vehicle.PassengerSeats; i++)
                                {
                                    Ped occupant = World.CreatePed(Actor_Model, Road_Pos, Heading);
                                    occupant.IsPersistent = true;
                                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, occupant, 1, true);
                                    occupant.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                                    occupant.FiringPattern = FiringPattern.Default;
                                    occupant.Accuracy = 0;
                                    Function.Call(Hash.TASK_ENTER_VEHICLE, occupant, vehicle, -1, i, 0.25f, 16, 0);
                                    Function.Call((Hash)0x85F462BADC7DA47F, occupant, Game.Player.Character);
                                    Function.Call(Hash.SET_PED_COMBAT_RANGE, occupant, 500);
                                    occupant.AlwaysKeepTask = true;
                                    occupant.RelationshipGroup = Enemy_Relationship_Group;
                                    spawn.RandomSpawOccupants.Add(occupant);
                                }
                            }
                            // The same bookkeeping as the other spawns; the new stamp blocks the
                            // on-foot block of this entry for this call.
                            MissionRandomSpawn[index].RandomSpawnsList.Add(spawn);
                            MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                            MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned + 1;
                            MissionRandomSpawn[index].RandomSpawnReSpawnTimes -= 1;
                            // The models are released after the plane and its crew have been
                            // created.
                            Actor_Model.MarkAsNoLongerNeeded();
                            vehicleModel.MarkAsNoLongerNeeded();
                        }
                    }
                    /////////////////////
                    //ON ON FOOT RANDOM SPAWNS SPAWN
                    //ON ON FOOT RANDOM SPAWNS SPAWN                    
                    if ((MissionRandomSpawn[index].Random_Actors_Spawn_Actors_Only == true) &&
                        (MissionRandomSpawn[index].RandomSpawnSpawnTime + 3000 < Game.GameTime) &&
                        (MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce) &&
                        (MissionRandomSpawn[index].RandomSpawnReSpawnTimes > 0) &&
                        (MissionRandomSpawn[index].RandomSpawnsList.Count < MissionRandomSpawn[index].RandomSpawnSpawnMaxAtOnce))
                    {
                        // The on-foot candidate is Around(50f) of the player. No road node is
                        // used; the point is snapped with GetSafeCoordForPed, with flag 16 passed
                        // as given.
                        Vector3 Spawn_Pos = Game.Player.Character.Position.Around(50f);
                        Vector3 Road_Pos = Vector3.Zero;
                        float Heading = 0;
                        // These out-arguments are created but no native writes to them in this
                        // block.
                        OutputArgument rPos = new OutputArgument();
                        OutputArgument outheading = new OutputArgument();
                                                
                        Road_Pos = World.GetSafeCoordForPed(Spawn_Pos, false, 16);
                        // The distance tests form a window: under 25 or over 100 returns, the
                        // raw-hash float above 100 returns, and GET_DISTANCE_BETWEEN_COORDS with Z
                        // included above 50 returns. An accepted spot therefore lies between 25
                        // and 50 units from the player. Example: a coordinate 60 units away passes
                        // the first two tests and fails the last.
                        if (World.GetDistance(Road_Pos, Game.Player.Character.Position) < 25f)
                        {
                            return;
                        }

                        if (World.GetDistance(Road_Pos, Game.Player.Character.Position) > 100f)
                        {
                            return;
                        }
                        // A raw-hash native is given the player and spot coordinates; a float
                        // result above 100 ends the call.
                        if (Function.Call<float>((Hash)0xADD95C7005C4A197, Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, Road_Pos.X, Road_Pos.Y, Road_Pos.Z) > 100f)
                        {
                            return;
                        }
                        // The final argument true includes height in the distance, so a spot 40
                        // units away but 40 units below the player measures about 57 and is
                        // rejected.
                        if (Function.Call<float>(Hash.GET_DISTANCE_BETWEEN_COORDS, Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, Road_Pos.X, Road_Pos.Y, Road_Pos.Z, true) > 50f)
                        {
                            return;
                        }
                        // The occupancy test here uses only a 1-unit sphere, enough to keep one
                        // ped from being created on top of another entity.
                        if (Function.Call<bool>(Hash.IS_POSITION_OCCUPIED, Road_Pos.X, Road_Pos.Y, Road_Pos.Z, 1.0f, 0, 1, 0, 0, 0, 0, 0) == true)
                        {
                            return;
                        }
                        // Spots where a 1.5-unit sphere at the position is visible on screen are
                        // rejected, so on-foot enemies appear out of the player's view.
                        if (Function.Call<bool>(Hash.IS_SPHERE_VISIBLE, Road_Pos.X, Road_Pos.Y, Road_Pos.Z, 1.5f) == true)
                        {
                            return;
                        }
                        // The fixed s_m_y_blackops_01 model is loaded only for the raw-hash test
                        // below, regardless of the configured actor model.
                        Model PED_MODEL = new Model(Function.Call<int>(Hash.GET_HASH_KEY, "s_m_y_blackops_01"));

                        PED_MODEL.Request(250);
                        // Like the other model loads, this waits in 50 ms steps only when the
                        // model passes IsInCdImage and IsValid.
                        if (PED_MODEL.IsInCdImage == true && PED_MODEL.IsValid == true)
                        {
                            while (!PED_MODEL.IsLoaded) GTA.Script.Wait(50);
                        }
                        // When the raw-hash native returns false for that model at the spot, the
                        // model is released and the call ends. The cooldown and counters stay
                        // unchanged, so the next call tries a fresh point.
                        if (!Function.Call<bool>((Hash)0xEE5D2A122E09EC42, Function.Call<int>(Hash.GET_HASH_KEY, "s_m_y_blackops_01"), Road_Pos.X, Road_Pos.Y, Road_Pos.Z, 1))
                        {
                            PED_MODEL.MarkAsNoLongerNeeded();
                            return;
                        }

                        // The test model is released on the success path as well, before the actor
                        // model is loaded.
                        PED_MODEL.MarkAsNoLongerNeeded();
                        // The heading faces from the candidate toward the player, so the ped
                        // starts turned toward the player.
                        Heading = Function.Call<float>(Hash.GET_HEADING_FROM_VECTOR_2D, Game.Player.Character.Position.X - Spawn_Pos.X, Game.Player.Character.Position.Y - Spawn_Pos.Y);
                        outheading.GetResult<float>();

                        // The configured actor model is loaded with the same pattern, falling back
                        // to u_m_y_zombie_01 when it fails IsInCdImage or IsValid.
                        Model Actor_Model = new Model(MissionRandomSpawn[index].Random_Actors_Actor_Model_Name);
                        Actor_Model.Request(250);
                        if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                        {
                            while (!Actor_Model.IsLoaded) Script.Wait(50);
                        }
                        if (Actor_Model.IsInCdImage == false || Actor_Model.IsValid == false)
                        {
                            Actor_Model = new Model("u_m_y_zombie_01");
                            Actor_Model.Request(250);
                            if (Actor_Model.IsInCdImage == true && Actor_Model.IsValid == true)
                            {
                                while (!Actor_Model.IsLoaded) Script.Wait(50);
                            }
                        }

                        // Only one ped is created, so its model is released right after creation.
                        Ped driver = World.CreatePed(Actor_Model, Road_Pos, Heading);
                        
                        Actor_Model.MarkAsNoLongerNeeded();
                        
                        // Membership in Enemy_Relationship_Group matches the vehicle crews.
                        driver.RelationshipGroup = Enemy_Relationship_Group;
                        // The combat movement, ability, range, target-loss response and alertness
                        // values are passed as given and are set only for on-foot spawns.
                        Function.Call(Hash.SET_PED_COMBAT_MOVEMENT, driver, 2);
                        Function.Call(Hash.SET_PED_COMBAT_ABILITY, driver, 2);
                        Function.Call(Hash.SET_PED_COMBAT_RANGE, driver, 0);
                        Function.Call(Hash.SET_PED_TARGET_LOSS_RESPONSE, driver, 1);
                        Function.Call(Hash.SET_PED_ALERTNESS, driver, 3);
                        // The blip matters to cleanup, which releases this ped only when
                        // CurrentBlip is not null.
                        driver.AddBlip();
                        driver.CurrentBlip.Scale = 0.75f;
                        driver.IsPersistent = true;
                        driver.Weapons.Give(MissionRandomSpawn[index].Random_Actors_Weapon_Model_Name, 9999, true, true);
                        // Combat against the player is given directly, with no vehicle and no
                        // sequence. AlwaysKeepTask then keeps the ped on it instead of dropping it
                        // in reaction to events.
                        Function.Call(Hash.TASK_COMBAT_PED, driver, Game.Player.Character.Handle, 0, 16);
                        driver.AlwaysKeepTask = true;

                        // Only the driver slot is filled; the on-foot cleanup block checks just
                        // this slot before dropping the record.
                        RandomSpawn spawn = new RandomSpawn();
                        spawn.RandomSpawnDriver = driver;
                        
                        // The same bookkeeping as the vehicle spawns. Because it is the last type
                        // block, the new stamp only affects the next call.
                        MissionRandomSpawn[index].RandomSpawnsList.Add(spawn);
                        MissionRandomSpawn[index].RandomSpawnSpawnTime = Game.GameTime;
                        MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned = MissionRandomSpawn[index].RandomSpawnSpawnCurrentlySpawned + 1;
                        MissionRandomSpawn[index].RandomSpawnReSpawnTimes -= 1;
                    }
                }
            }
        }
    }
}
