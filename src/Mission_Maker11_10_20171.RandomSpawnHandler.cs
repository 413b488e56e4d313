using System;
using System.Collections.Generic;
using GTA;

public partial class Mission_Maker11_10_20171 : GTA.Script
{
    public partial class RandomSpawnHandler
    {
        /// <summary>
        /// The random-spawn groups of the running mission; Update spawns and releases their peds
        /// and vehicles.
        /// </summary>
        public static List<RandomSpawnCollection> MissionRandomSpawn = new List<RandomSpawnCollection>();

        /// <summary>
        /// Adds a group, so Update starts spawning it.
        /// </summary>
        public void AddRandomSpawn(RandomSpawnCollection collection)
        {
            MissionRandomSpawn.Add(collection);
        }

        /// <summary>
        /// Stops random spawning: every spawned ped and vehicle of every group loses its blip and
        /// is left to the game to clean up, then all groups are dropped.
        /// </summary>
        public void EndRandomSpawn()
        {
            foreach (RandomSpawnCollection collection in MissionRandomSpawn)
            {
                foreach (RandomSpawn spawn in collection.RandomSpawnsList)
                {
                    Release(spawn.RandomSpawnDriver);
                    Release(spawn.RandomSpawPasenger);
                    foreach (Ped occupant in spawn.RandomSpawOccupants)
                    {
                        Release(occupant);
                    }
                    Release(spawn.RandomSpawnVehicle);
                }
            }
            MissionRandomSpawn.Clear();
        }

        /// <summary>
        /// Removes the entity's blip and marks it as no longer needed.
        /// </summary>
        private static void Release(Entity entity)
        {
            if (entity == null)
            {
                return;
            }
            if (entity.CurrentBlip != null && entity.CurrentBlip.Exists())
            {
                entity.CurrentBlip.Remove();
            }
            entity.MarkAsNoLongerNeeded();
        }
    }
}

/// <summary>
/// The script that runs random spawning: it holds the one RandomSpawnHandler and calls its
/// Update every tick.
/// </summary>
public class RandomSpawnThread : Script
{
    public static Mission_Maker11_10_20171.RandomSpawnHandler RandomSpawnInstance;

    static RandomSpawnThread()
    {
        RandomSpawnInstance = new Mission_Maker11_10_20171.RandomSpawnHandler();
    }

    public RandomSpawnThread()
    {
        Tick += OnTick;
    }

    private void OnTick(object sender, EventArgs e)
    {
        RandomSpawnInstance.Update();
    }
}
