/*
 * Checks that missions saved through the menus load back into the editor and play to a result.
 * SaveMission and SaveAndExit build a small mission and save it under the title "Round Trip",
 * whose objective file is at Saved. Play opens that mission from the main menu, and SaveAndLoad
 * brings it back into the editor. The play tests move or kill the player and other peds between
 * Ticks, then check mission_flow, the text on screen, and that play mode, the objectives and the
 * random spawn lists are cleared at the end. Describe flattens an objective into one string, so a
 * whole loaded list compares in one assertion.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using AMLSNativeUI;
using GTA;
using GTA.Math;
using Xunit;

/// <summary>
/// Saving, loading and playing a mission, through the menus.
/// </summary>
public class MissionTests
{
    /// <summary>
    /// A relative path, so System.IO resolves it from the working directory.
    /// </summary>
    const string Saved = "scripts/MissionMaker/missions/Round Trip/Objectives.txt";

    /// <summary>
    /// A start point, two checkpoints (the first with its texts) and an actor of objective 1 that
    /// objective 2 needs, saved as "Round Trip".
    /// </summary>
    static void SaveMission(ScriptRun run)
    {
        run.StartPointPlaced();
        run.AddCheckpoint(new Vector3(0, 20, 0), "first");
        // Only the first checkpoint gets a Failed_Text, so the round trip shows it kept on that
        // one and empty on the other.
        run.Objectives[1].Failed_Text = "too late";
        run.AddCheckpoint(new Vector3(30, 40, 0), "second");
        // Same pattern as the editor tests: a Tick, then Index 1, adds the actor to objective 1.
        UIMenuListItem objective = run.Get<UIMenuListItem>("AddActorToObjective");
        run.Tick();
        objective.Index = 1;
        run.Choose("ActorsMunu", objective);
        run.Objectives[1].mission_Actors[0].NeededForObjectiveGoToActor.Add(2);
        SaveAndExit(run);
    }

    /// <summary>
    /// The title "Round Trip", Save Mission and Exit Edit Mode in the editor menu.
    /// </summary>
    static void SaveAndExit(ScriptRun run)
    {
        // The title is queued before TitleButton, since choosing it takes typed input. Without a
        // title the save writes nothing, as SavingWithoutATitleWritesNothing checks.
        Frame.QueueInput("Round Trip");
        run.Choose("EditModeMenu", "TitleButton");
        run.Choose("EditModeMenu", "SaveMissionButton");
        run.Choose("EditModeMenu", "ExitEditMode");
    }

    static string Describe(Objective o)
    {
        // Checkpoints use their checkpoint position and every other type uses the start ped's
        // position, so this is applied here only to lists of Player_Start and Checkpoint
        // objectives.
        Vector3 at = o.Type == "Checkpoint" ? o.mission_Checkpoint.position : o.Player_Start_Ped.missionPlayer.Position;
        // Empty Text and Failed_Text and no actors still add their separators. "Player_Start
        // 0,5,0" therefore gets three trailing spaces, and an actor needed by objective 2 is
        // written as its name followed by ">2".
        return o.Type + " " + at.X + "," + at.Y + "," + at.Z + " " + o.Text + " " + o.Failed_Text + " "
            + string.Join(";", o.mission_Actors.Select(a => a.String_Name + ">" + string.Join(",", a.NeededForObjectiveGoToActor)));
    }

    [Fact]
    public void ASavedMissionLoadsBackIntoTheEditor()
    {
        using (var run = new ScriptRun())
        {
            SaveMission(run);
            Assert.True(File.Exists(Saved));
            // Saving and exiting leave the editor empty and out of edit mode.
            Assert.Empty(run.Objectives);
            Assert.False(run.Get<bool>("Edit_Mode"));

            run.EnterEditMode();
            run.Choose("EditModeMenu", "LoadMissions");
            UIMenu load = run.Get<UIMenu>("LoadMissionsMenu");
            // The load menu lists the one saved title.
            Assert.Equal("Round Trip", load.MenuItems.Single().Text);
            run.Choose("LoadMissionsMenu", load.MenuItems[0]);

            // Each checkpoint comes back 5 units further along Y than the value passed to
            // AddCheckpoint (0,20,0 gives 0,25,0; 30,40,0 gives 30,45,0). The start point is at
            // 0,5,0. The actor's name is read back rather than fixed, so the next line checks that
            // it is not empty.
            Assert.Equal(new[]
            {
                "Player_Start 0,5,0   ",
                "Checkpoint 0,25,0 first too late " + run.Objectives[1].mission_Actors[0].String_Name + ">2",
                "Checkpoint 30,45,0 second  ",
            }, run.Objectives.Select(Describe));
            Assert.False(string.IsNullOrEmpty(run.Objectives[1].mission_Actors[0].String_Name));
            // After a load, LoadMissions and ExitEditMode stay enabled and the edit list holds all
            // three objectives.
            Assert.True(run.Get<UIMenuItem>("LoadMissions").Enabled);
            Assert.True(run.Get<UIMenuItem>("ExitEditMode").Enabled);
            Assert.Equal(3, run.Get<UIMenu>("EditObjectivesMissionsMenu").MenuItems.Count);
        }
    }

    [Fact]
    public void SavingWithoutATitleWritesNothing()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            run.Choose("EditModeMenu", "SaveMissionButton");
            Assert.True(run.Shows("No Title Found"));
            // Nothing may be written under the missions folder; the folder not existing at all
            // also passes.
            Assert.False(Directory.Exists("scripts/MissionMaker/missions") && Directory.GetFiles("scripts/MissionMaker/missions", "*", SearchOption.AllDirectories).Any());
        }
    }

    /// <summary>
    /// F10, Play Mission, then the saved mission.
    /// </summary>
    static void Play(ScriptRun run)
    {
        run.Script.DoKeyDown(System.Windows.Forms.Keys.F10);
        run.Tick();
        run.Choose("MainMenu", "PlayMissionButton");
        UIMenu missions = run.Get<UIMenu>("PlayMissionsMenu");
        run.Choose("PlayMissionsMenu", missions.MenuItems.Single(i => i.Text == "Round Trip"));
        // mission_run must be set as soon as the mission is picked.
        Assert.True(run.Get<bool>("mission_run"));
    }

    [Fact]
    public void AMissionIsPlayedCheckpointByCheckpointToPassed()
    {
        using (var run = new ScriptRun())
        {
            SaveMission(run);
            // The player starts far from the mission, so the end can check that they are put back
            // at (500,500,0).
            run.Player.Position = new Vector3(500, 500, 0);
            Play(run);
            // Five Ticks start the mission: the player is placed at the start point (0,5,0) and
            // mission_flow, stored as a float, reaches 1.
            run.Tick(5);
            Assert.Equal(1, (int)run.Get<float>("mission_flow"));
            Assert.Equal(new Vector3(0, 5, 0), run.Player.Position);

            // Standing on each checkpoint advances mission_flow. The last one shows "Mission
            // Passed", and three Ticks later play mode is off, the objectives are cleared and the
            // player is back at the start position.
            run.Player.Position = new Vector3(0, 25, 0);
            run.Tick(5);
            Assert.Equal(2, (int)run.Get<float>("mission_flow"));
            run.Player.Position = new Vector3(30, 45, 0);
            run.Tick(3);
            Assert.True(run.Shows("Mission Passed"));
            run.Tick(3);
            Assert.False(run.Get<bool>("Play_Mode"));
            Assert.Empty(run.Objectives);
            Assert.Equal(new Vector3(500, 500, 0), run.Player.Position);
        }
    }

    [Fact]
    public void AMissionFailsWhenThePlayerDies()
    {
        using (var run = new ScriptRun())
        {
            SaveMission(run);
            Play(run);
            run.Tick(5);
            // Health 0 kills the player. Two Ticks later "Mission Failed" shows, and three more
            // end both mission_run and Play_Mode.
            run.Player.Health = 0;
            run.Tick(2);
            Assert.True(run.Shows("Mission Failed"));
            run.Tick(3);
            Assert.False(run.Get<bool>("mission_run"));
            Assert.False(run.Get<bool>("Play_Mode"));
        }
    }

    [Fact]
    public void CompanionsJoinThePlayersGroup()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            // Two actors on objective 0. The first is given the Companion group; the second is
            // linked to objective 1 through NeededForObjectiveSetPlayerActor.
            run.Choose("ActorsMunu", "AddActorToObjective");
            run.Choose("ActorsMunu", "AddActorToObjective");
            run.Objectives[0].mission_Actors[0].Relationship_Group = "Companion";
            run.Objectives[0].mission_Actors[1].NeededForObjectiveSetPlayerActor.Add(1);
            Frame.QueueInput("now with you");
            // The Set_Player_Actor objective uses an actor and changes the relationship group to
            // Companion.
            run.Choose("SetPlayerActorObjectiveMunu", "AddSetPlayerActorObjective");
            run.Objectives[1].SetPlayerActor_Use_Actor = true;
            run.Objectives[1].SetPlayerActor_RelationshipGroup_Change = true;
            run.Objectives[1].SetPlayerActor_RelationshipGroup = "Companion";
            run.AddCheckpoint(new Vector3(0, 100, 0), "go");
            SaveAndExit(run);

            Play(run);
            run.Tick(10);
            // The player's group comes from the GET_PLAYER_GROUP native, and each ped's Group is a
            // non-public field read by reflection. Both actors must end up in that group, and it
            // must be nonzero.
            int group = GTA.Native.Function.Call<int>(GTA.Native.Hash.GET_PLAYER_GROUP, Game.Player);
            FieldInfo member = typeof(Ped).GetField("Group", BindingFlags.Instance | BindingFlags.NonPublic);
            Assert.NotEqual(0, group);
            Assert.Equal(new[] { group, group }, run.Objectives[0].mission_Actors.Select(a => (int)member.GetValue(a.actor)));
        }
    }

    [Fact]
    public void ASpawnGroupOnLandAndWaterDropsAReleasedEntryOnce()
    {
        using (var run = new ScriptRun())
        {
            // A collection built by hand, flagged for vehicles on both land and water. It holds
            // one entry whose driver is already dead, with a spawned count of 1.
            var spawns = new RandomSpawnCollection(2) { Random_Actors_Spawn_Actors_In_Vehicle_Land = true, Random_Actors_Spawn_Actors_In_Vehicle_Water = true };
            Ped driver = World.CreatePed(new Model("g_m_y_strpunk_02"), new Vector3(0, 20, 0), 0f);
            driver.Health = 0;
            spawns.RandomSpawnsList.Add(new RandomSpawn { RandomSpawnDriver = driver });
            spawns.RandomSpawnSpawnCurrentlySpawned = 1;
            // Added straight to the handler's static list. One Tick must remove the dead entry and
            // bring the count from 1 to 0, not below 0, even though both the land and water flags
            // are set.
            Mission_Maker11_10_20171.RandomSpawnHandler.MissionRandomSpawn.Add(spawns);
            run.Tick();
            Assert.Empty(spawns.RandomSpawnsList);
            Assert.Equal(0, spawns.RandomSpawnSpawnCurrentlySpawned);
        }
    }

    [Fact]
    public void RandomSpawnsSpawnWithinTheirLimitsAndAreReleasedAtTheEnd()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            run.Choose("RandomSpawnMunu", "AddRandomSpawn");
            run.Tick();
            // One FrontendLeft on the how-many list gives Random_Actors_Max_Count 2, and two on
            // the times list give Random_Actors_Max_ReSpawn 1.
            run.Choose("RandomSpawnPropertiesMunu", "RandomSpawnActorOnly");
            run.Choose("RandomSpawnPropertiesMunu", "RandomSpawnHowManyList", Control.FrontendLeft);
            run.Choose("RandomSpawnPropertiesMunu", "RandomSpawnTimesList", Control.FrontendLeft);
            run.Choose("RandomSpawnPropertiesMunu", "RandomSpawnTimesList", Control.FrontendLeft);
            Objective spawns = run.Objectives[1];
            Assert.True(spawns.Random_Actors_Spawn_Actors_Only);
            Assert.Equal(2, spawns.Random_Actors_Max_Count);
            Assert.Equal(1, spawns.Random_Actors_Max_ReSpawn);
            run.AddCheckpoint(new Vector3(0, 100, 0), "go");
            SaveAndExit(run);

            Play(run);
            int model = new Model("g_m_y_strpunk_02").Hash;
            int spawned = 0;
            // Each live spawned ped is counted and killed on the frame it is first seen, so no ped
            // is counted twice. At most 2 may be alive at once, and the total of 3 equals
            // Max_Count 2 plus Max_ReSpawn 1.
            for (int frame = 0; frame < 400; frame++)
            {
                run.Tick();
                Ped[] alive = World.GetAllPeds().Where(p => p.Model.Hash == model && !p.IsDead).ToArray();
                Assert.True(alive.Length <= 2);
                foreach (Ped ped in alive)
                {
                    spawned++;
                    ped.Health = 0;
                }
            }
            Assert.Equal(3, spawned);

            // Reaching the checkpoint passes the mission, after which the handler's static list
            // must be empty.
            run.Player.Position = new Vector3(0, 105, 0);
            run.Tick(5);
            Assert.True(run.Shows("Mission Passed"));
            Assert.Empty(Mission_Maker11_10_20171.RandomSpawnHandler.MissionRandomSpawn);
        }
    }

    /// <summary>
    /// Saved, out of edit mode, then loaded back into the editor.
    /// </summary>
    static void SaveAndLoad(ScriptRun run)
    {
        SaveAndExit(run);
        run.EnterEditMode();
        run.Choose("EditModeMenu", "LoadMissions");
        run.Choose("LoadMissionsMenu", run.Get<UIMenu>("LoadMissionsMenu").MenuItems[0]);
    }

    [Fact]
    public void WeatherHeadshotsAndPropLinksComeBackFromTheSavedFile()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            run.Choose("MissionSettingsObjectiveMunu", "AddMissionSettingsObjective");
            // The weather is stored as the string "Raining". It must survive the file as that
            // string and become Weather.Raining in the world once the mission plays.
            run.Objectives[1].MissionSettings_Weather = "Raining";
            run.Objectives[1].MissionSettings_TimesOfDay = "12";
            run.Objectives[1].MissionSettings_ClearWatedLevelNow = true;
            run.Choose("ActorsMunu", "AddActorToObjective");
            run.Objectives[0].mission_Actors[0].DieFromHeadShot = false;
            // The prop is linked to two objectives of different types. The number and type lists
            // are parallel, and their order must survive the file.
            var prop = new MissionProp("prop_drug_package", new Vector3(1, 2, 3), Vector3.Zero, false, false, true);
            prop.NeededForObjectiveNumber.AddRange(new[] { 1, 2 });
            prop.NeededForObjectiveType.AddRange(new[] { "Prop_Objective", "Checkpoint" });
            run.Objectives[1].mission_Props.Add(prop);

            SaveAndLoad(run);
            Assert.Equal("Raining", run.Objectives[1].MissionSettings_Weather);
            Assert.Equal("12", run.Objectives[1].MissionSettings_TimesOfDay);
            Assert.True(run.Objectives[1].MissionSettings_ClearWatedLevelNow);
            Assert.False(run.Objectives[0].mission_Actors[0].DieFromHeadShot);
            MissionProp loaded = run.Objectives[1].mission_Props.Single();
            Assert.Equal(new[] { 1, 2 }, loaded.NeededForObjectiveNumber);
            Assert.Equal(new[] { "Prop_Objective", "Checkpoint" }, loaded.NeededForObjectiveType);

            run.Choose("EditModeMenu", "ExitEditMode");
            Play(run);
            run.Tick(5);
            Assert.Equal(Weather.Raining, World.Weather);
        }
    }

    [Fact]
    public void KillActorsMarksItsTargetsAndPassesWhenTheyAreDead()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            run.Choose("ActorsMunu", "AddActorToObjective");
            // A new actor defaults to Enemy1. AddBlip is turned off, so any blip on the target
            // must come from Kill_Actors_Add_Blips.
            Assert.Equal("Enemy1", run.Objectives[0].mission_Actors[0].Relationship_Group);
            run.Objectives[0].mission_Actors[0].AddBlip = false;
            // A Kill_Actors objective with KillAll1, added straight to the list as objective 1.
            run.Objectives.Add(new Objective("Kill_Actors") { KillAll1 = true, Kill_Actors_Add_Blips = true });
            SaveAndExit(run);

            Play(run);
            run.Tick(5);
            Assert.Equal(1, (int)run.Get<float>("mission_flow"));
            Ped target = run.Objectives[0].mission_Actors[0].actor;
            // While the objective runs, the target carries a red blip and the mission cannot pass.
            // Killing it passes the mission within three Ticks.
            Assert.True(target.CurrentBlip.Exists());
            Assert.Equal(BlipColor.Red, target.CurrentBlip.Color);
            Assert.False(run.Shows("Mission Passed"));

            target.Health = 0;
            run.Tick(3);
            Assert.True(run.Shows("Mission Passed"));
        }
    }
}
