using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA;
using GTA.Math;
using GTA.Native;
using AMLSNativeUI;

public partial class Mission_Maker11_10_20171 : Script
{
    #region play mission
    /// <summary>
    /// Game time at which the current objective was built; objective messages count their delay
    /// from it.
    /// </summary>
    int PlayObjectiveStartTime;

    /// <summary>
    /// Relationship groups of the game's ambient gangs, whose peds RemoveGangsAndPlanes takes out.
    /// </summary>
    static readonly string[] GangRelationshipGroups =
    {
        "AMBIENT_GANG_BALLAS", "AMBIENT_GANG_FAMILY", "AMBIENT_GANG_LOST", "AMBIENT_GANG_MEXICAN",
        "AMBIENT_GANG_SALVA", "AMBIENT_GANG_MARABUNTE", "AMBIENT_GANG_CULT", "AMBIENT_GANG_WEICHENG",
        "AMBIENT_GANG_HILLBILLY"
    };

    /// <summary>
    /// PlayMissionsMenu: plays the chosen saved mission. Edit mode is left first as ExitEditMode
    /// does, then objective 0 of the mission is built.
    /// </summary>
    public void OnItemSelectPlayMission(UIMenu sender, UIMenuItem selectedItem, int index)
    {
        if (sender != PlayMissionsMenu)
        {
            return;
        }
        if (Edit_Mode)
        {
            LeaveEditMode();
        }
        TITLE = selectedItem.Text;
        objectives.Clear();
        mission_flow = 0;
        mission_run = true;
        Play_Mode = true;
        _menuPool.CloseAllMenus();
        RunMission(0);
        PlayObjectiveStartTime = Game.GameTime;
    }

    /// <summary>
    /// Each tick while a mission runs: the fail checks, the current objective's messages and its
    /// completion rule. A completed objective moves mission_flow on and builds the next one; after
    /// the last one the mission is passed.
    /// </summary>
    void RunMissionLogic()
    {
        if ((int)mission_flow >= objectives.Count)
        {
            // The saved entry built no objective (missing file or unknown type).
            EndMission(false, TITLE);
            return;
        }
        Objective o = objectives[(int)mission_flow];
        if (Set_No_Gangs)
        {
            RemoveGangsAndPlanes();
        }
        if (MyTimer_Is_Active && MyTimer_Show_Time)
        {
            int seconds = Math.Max(0, MyTimer.TimeLeft) / 1000;
            new UIResText("Time " + seconds / 60 + ":" + (seconds % 60).ToString("00"), new Point(640, 650), 0.6f, Color.White, GTA.Font.Pricedown, UIResText.Alignment.Centered).Draw();
        }
        if (MissionFailed(o))
        {
            return;
        }
        PlayObjectiveMessages(o);
        if (ObjectiveDone(o) && mission_run)
        {
            mission_flow++;
            if (mission_flow >= mission_count)
            {
                EndMission(true, TITLE);
                return;
            }
            RunMission(mission_flow);
            PlayObjectiveStartTime = Game.GameTime;
        }
    }

    /// <summary>
    /// The failures that hold for any objective: the player dead, an actor or vehicle that had to
    /// survive up to a later objective dead, the timed section's time run out. Ends the mission
    /// and returns true when one holds.
    /// </summary>
    bool MissionFailed(Objective o)
    {
        if (!Continue_Check_Mission_Failed)
        {
            return false;
        }
        string failed = null;
        if (Game.Player.Character.IsDead)
        {
            failed = o.Failed_Text ?? "";
        }
        foreach (Actors a in objectives.SelectMany(x => x.mission_Actors))
        {
            if (a.Survive_Number > mission_flow && a.actor.IsDead)
            {
                failed = a.Failed_Text ?? "";
            }
        }
        foreach (Vec v in objectives.SelectMany(x => x.mission_Vehicles))
        {
            if (v.Survive_Number > mission_flow && v.vehicle.IsDead)
            {
                failed = v.Failed_Text ?? "";
            }
        }
        if (MyTimer_Is_Active && MyTimer.TimeLeft <= 0)
        {
            // The failed text is that of the timed section that started the timer.
            Objective section = objectives.LastOrDefault(x => x.Type == "Timed_Section" && x.Timed_Section_Start_Timed_Section);
            failed = section != null ? section.Failed_Text ?? "" : "";
        }
        if (failed == null)
        {
            return false;
        }
        EndMission(false, failed);
        return true;
    }

    /// <summary>
    /// Shows each message of the objective once, when its flags say: from the start (after its
    /// delay in seconds), or when the player comes within or goes beyond its distance.
    /// </summary>
    void PlayObjectiveMessages(Objective o)
    {
        int i = 0;
        while (i < o.ObjectiveMessages.Count)
        {
            ObjectiveMessage m = o.ObjectiveMessages[i];
            float distance = World.GetDistance(Game.Player.Character.Position, m.Position);
            bool play = (m.PlayFromStart && Game.GameTime >= PlayObjectiveStartTime + (m.Delay ? m.DelayTime * 1000 : 0))
                || (m.PlayDIstanceTo && distance <= m.DIstanceFromTo)
                || (m.PlayDIstanceFrom && distance > m.DIstanceFromTo);
            if (!play)
            {
                i++;
                continue;
            }
            if (m.TypeSubtitle)
            {
                UI.ShowSubtitle(m.Message, 10000);
            }
            else
            {
                UI.Notify((m.Sender == "" ? "" : m.Sender + ": ") + m.Message);
            }
            o.ObjectiveMessages.RemoveAt(i);
        }
    }

    /// <summary>
    /// The completion rule of the objective's type, from the state RunMission built for it;
    /// true once the objective is done. Types whose work RunMission does itself are done at once.
    /// </summary>
    bool ObjectiveDone(Objective o)
    {
        Ped player = Game.Player.Character;
        switch (o.Type)
        {
            case "Startpoint":
            case "Checkpoint":
                CheckpointPlus c = o.mission_Checkpoint;
                bool deliver = o.DeliverVehicleOnly || o.DeliverTrailor || o.DeliverTowTruck || o.DeliverVehicleCargobob;
                bool reached = o.DeliverPropCargobob ? o.PropObjectiveProps.Any(p => Near(p.prop, c.position, c.triggerDistance))
                    : deliver ? o.Mission_Needed_Vehicles.Any(v => Near(v.vehicle, c.position, c.triggerDistance))
                    : Near(player, c.position, c.triggerDistance);
                if (!reached)
                {
                    return false;
                }
                if (c.PlaySound)
                {
                    Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "CHECKPOINT_PERFECT", "HUD_MINI_GAME_SOUNDSET", 1);
                }
                if (c.LoseWanted)
                {
                    Game.Player.WantedLevel = 0;
                }
                if (c.Stop_Vehicle && player.IsInVehicle())
                {
                    player.CurrentVehicle.Speed = 0f;
                }
                c.deleteCheckpoint();
                RemoveNeededVehicleBlips(o);
                return true;
            case "Kill_Actors":
                return objectives.SelectMany(x => x.mission_Actors).All(a => Gone(a.actor)
                    || !((a.Relationship_Group == "Enemy1" && o.KillAll1) || (a.Relationship_Group == "Enemy2" && o.KillAll2)));
            case "GoTo_Actor":
                Ped target = o.GoTo_Actor_Ped;
                if (target == null)
                {
                    return true;
                }
                if (!Near(player, target.Position, o.GoTo_Actor_Distance))
                {
                    return false;
                }
                if (o.GoTo_Actor_ChangToCompanion)
                {
                    target.LeaveGroup();
                    target.RelationshipGroup = Companion_Relationship_group;
                    Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, target, Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player));
                    Function.Call(Hash.SET_PED_NEVER_LEAVES_GROUP, target, true);
                }
                if (target.CurrentBlip.Exists())
                {
                    target.CurrentBlip.ShowRoute = false;
                    if (o.GoTo_Actor_Remove_Blip)
                    {
                        target.CurrentBlip.Remove();
                    }
                }
                return true;
            case "Enter_Vehicle":
                if (!player.IsInVehicle() || !o.Mission_Needed_Vehicles.Any(v => v.vehicle.Handle == player.CurrentVehicle.Handle))
                {
                    return false;
                }
                RemoveNeededVehicleBlips(o);
                return true;
            case "Destroy_Vehicle":
                return o.Mission_Needed_Vehicles.All(v => Gone(v.vehicle));
            case "Leave_Area":
                return !Near(player, o.ObjectivePosition, o.Leave_Area_Distance);
            case "Collect_Pickup":
                bool left = false;
                foreach (MissionPickupProp p in objectives.SelectMany(x => x.mission_Pickup_Props))
                {
                    if (Gone(p.Pickupprop) || !p.Needed_For_Pickup_Prop_Objective.Any(n => n.ObjectiveNumber == (int)mission_flow))
                    {
                        continue;
                    }
                    if (Near(player, p.Pickupprop.Position, 1.5f))
                    {
                        p.Pickupprop.Delete();
                    }
                    else
                    {
                        left = true;
                    }
                }
                return !left;
            case "Prop_Objective":
                // Destroyed (or broken) always counts; with Prop_Damage a damaged prop counts too.
                Func<PropObjectiveProps, bool> hit = p => Gone(p.prop) || (o.Prop_Damage && p.prop.Health < p.prop.MaxHealth);
                if (o.All_Props ? !o.PropObjectiveProps.All(hit) : !o.PropObjectiveProps.Any(hit))
                {
                    return false;
                }
                foreach (PropObjectiveProps p in o.PropObjectiveProps)
                {
                    RemoveBlip(p.prop);
                }
                return true;
            case "Follow_Actor":
                Ped followed = o.Follow_Actor_Actor;
                if (followed == null || Near(followed, o.ObjectivePosition, o.Follow_Actor_Trigger_Distance))
                {
                    return true;
                }
                float distance = World.GetDistance(player.Position, followed.Position);
                string failed = null;
                if (Gone(followed))
                {
                    failed = o.Failed_Text;
                }
                if (distance >= o.Follow_Actor_Min_Distance)
                {
                    o.Follow_Actor_Min_Distance_Timer = Game.GameTime;
                }
                else
                {
                    UI.ShowSubtitle(o.Follow_Actor_Min_Distance_Warning_Text, 100);
                    // With the spook-o-meter, staying too close for 5 seconds fails.
                    if (o.Follow_Actor_Use_SpookOMeter && Game.GameTime - o.Follow_Actor_Min_Distance_Timer > 5000)
                    {
                        failed = o.Follow_Actor_Min_Distance_Failed_Text;
                    }
                }
                if (o.Follow_Actor_Use_Max_Distance && distance > o.Follow_Actor_Max_Warning_Distance)
                {
                    UI.ShowSubtitle(o.Follow_Actor_Max_Distance_Warning_Text, 100);
                }
                if (o.Follow_Actor_Use_Max_Failed_Distance && distance > o.Follow_Actor_Max_Distance)
                {
                    failed = o.Follow_Actor_Max_Distance_Failed_Text;
                }
                if (failed != null)
                {
                    EndMission(false, failed);
                }
                return false;
            case "Hack_Objective":
            case "Safe_Cracking_Objective":
                if (!Near(player, o.ObjectivePosition, 2f) || !Game.IsControlJustPressed(2, Control.Context))
                {
                    return false;
                }
                if (o.ObjectiveBlip != null)
                {
                    o.ObjectiveBlip.Remove();
                }
                return true;
            case "Teleport_Objective":
                // RunMission started a 1500 ms fade-out; the move happens once it is over.
                if (Game.GameTime < o.ObjectiveStartTime + 1500)
                {
                    return false;
                }
                Entity moved = player.IsInVehicle() ? (Entity)player.CurrentVehicle : player;
                moved.Position = o.ObjectivePosition;
                moved.Heading = o.ObjectiveRotation;
                Game.FadeScreenIn(1500);
                Game.Player.CanControlCharacter = true;
                return true;
            case "Timeout_Objective":
                return Game.GameTime >= o.Timeout_Time;
            case "Hint_Objective":
                if (Game.GameTime < o.ObjectiveStartTime + o.Hint_Time * 1000)
                {
                    return false;
                }
                Function.Call(Hash.STOP_GAMEPLAY_HINT, false);
                return true;
            case "Cutscenes_Objective":
                if (Game.GameTime < o.ObjectiveStartTime + o.Cutscenes_Time * 1000)
                {
                    return false;
                }
                if (o.Cutscenes_End)
                {
                    CamerasRadarAndControlBack();
                }
                return true;
            default:
                // Player_Start, Timed_Section, Door_Control, Random_Spawn_Objective,
                // Mission_Settings_Objective, Set_Player_Actor_Objective: built is done.
                return true;
        }
    }

    /// <summary>
    /// Ends the running mission: the "Mission Passed" or "Mission Failed" big message with the
    /// text (or the title), the failed text as a subtitle. PlayModeStuff then does the end once.
    /// </summary>
    void EndMission(bool passed, string text)
    {
        string subtitle = string.IsNullOrEmpty(text) ? TITLE : text;
        AMLSBigMessageThread.MessageInstance.ShowSimpleShard(passed ? "Mission Passed" : "Mission Failed", subtitle, 5000);
        if (!passed)
        {
            UI.ShowSubtitle(subtitle, 5000);
            Continue_Check_Mission_Failed = false;
        }
        mission_run = false;
    }

    /// <summary>
    /// Each tick while Play_Mode: once a mission has ended (play_mission_end armed by RunMission),
    /// undoes it: random spawns and timer stopped, cameras, radar and control back, the mission's
    /// entities deleted, the player restored from Player_Properties, the world settings back.
    /// </summary>
    void PlayModeStuff()
    {
        if (mission_run || !play_mission_end)
        {
            return;
        }
        play_mission_end = false;
        RandomSpawnThread.RandomSpawnInstance.EndRandomSpawn();
        MyTimer_Is_Active = false;
        Function.Call(Hash.STOP_GAMEPLAY_HINT, false);
        CamerasRadarAndControlBack();
        DeleteMissionEntities();
        if (Player_Properties.Count > 0)
        {
            RestorePlayer(Player_Properties[0]);
        }

        Ped player = Game.Player.Character;
        Game.Player.WantedLevel = 0;
        Game.MaxWantedLevel = 5;
        MAXIMUM_WANTED_LEVEL = 5;
        Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
        Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, false);
        Function.Call(Hash.SET_PLAYER_INVINCIBLE, Game.Player, false);
        player.IsInvincible = false;
        Function.Call(Hash.SET_IGNORE_LOW_PRIORITY_SHOCKING_EVENTS, Game.Player, false);
        Function.Call(Hash.SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, player, false);
        Function.Call(Hash.SET_PED_POPULATION_BUDGET, 3);
        Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 3);
        Function.Call(Hash.SET_CREATE_RANDOM_COPS, true);
        Function.Call(Hash.SET_RANDOM_BOATS, true);
        Function.Call(Hash.SET_RANDOM_TRAINS, true);
        Function.Call(Hash.SET_GARBAGE_TRUCKS, true);
        Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, true);
        Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, -1);
        Function.Call(Hash.SET_DISTANT_CARS_ENABLED, true);
        Function.Call(Hash.DISABLE_VEHICLE_DISTANTLIGHTS, false);
        Function.Call(Hash.REMOVE_SCENARIO_BLOCKING_AREAS);
        Function.Call(Hash.SET_NIGHTVISION, false);
        Function.Call(Hash.SET_SEETHROUGH, false);
        Function.Call(Hash.TRIGGER_MUSIC_EVENT, "SOL2_STOP");
        Set_No_Gangs = false;
        Game.FadeScreenIn(500);

        mission_flow = 0;
        mission_run = false;
        Play_Mode = false;
    }

    /// <summary>
    /// Gives the player back the model, clothes, weapons and place saved in the snapshot taken
    /// at Player_Start.
    /// </summary>
    void RestorePlayer(PlayerProperties saved)
    {
        Model model = new Model(saved.ModelHash);
        model.Request(500);
        if (model.IsInCdImage && model.IsValid)
        {
            while (!model.IsLoaded)
            {
                Script.Wait(100);
            }
            Function.Call(Hash.CHANGE_PLAYER_PED, Game.Player, model.Hash);
            model.MarkAsNoLongerNeeded();
        }
        Ped player = Game.Player.Character;
        for (int slot = 0; slot < 12; slot++)
        {
            Function.Call(Hash.SET_PED_COMPONENT_VARIATION, player, slot, saved.Drawables[slot], saved.Textures[slot], 2);
        }
        Function.Call(Hash.CLEAR_ALL_PED_PROPS, player);
        for (int slot = 0; slot < 3; slot++)
        {
            if (saved.PropIndexes[slot] != -1)
            {
                Function.Call(Hash.SET_PED_PROP_INDEX, player, slot, saved.PropIndexes[slot], saved.PropTextures[slot], 2);
            }
        }
        Function.Call(Hash.REMOVE_ALL_PED_WEAPONS, player, true);
        foreach (PlayerWeapons w in saved.Weapons)
        {
            player.Weapons.Give(w.Weapon, w.Weapons_ammo, true, true);
            player.Weapons.Current.Ammo = w.Weapons_ammo;
            Function.Call(Hash.SET_AMMO_IN_CLIP, player, (int)w.Weapon, w.Weapons_ammo_in_clip);
            Function.Call(Hash.SET_PED_WEAPON_TINT_INDEX, player, (int)w.Weapon, (int)w.Weapons_Tint);
            foreach (var component in w.Weapons_Componants)
            {
                Function.Call(Hash.GIVE_WEAPON_COMPONENT_TO_PED, player, (int)w.Weapon, (int)component);
            }
        }
        player.Weapons.Select(saved.Current, true);
        player.Position = saved.Position;
        player.Heading = saved.Heading;
    }

    /// <summary>
    /// Script cameras off, the radar and the player's control back.
    /// </summary>
    void CamerasRadarAndControlBack()
    {
        Function.Call(Hash.RENDER_SCRIPT_CAMS, 0, 0, 0, 1, 0, 0);
        World.DestroyAllCameras();
        World.RenderingCamera = null;
        CutsceneCam = null;
        Function.Call(Hash.DISPLAY_RADAR, true);
        Game.Player.CanControlCharacter = true;
    }

    /// <summary>
    /// Deletes every objective's entities and checkpoint and empties objectives.
    /// </summary>
    void DeleteMissionEntities()
    {
        foreach (Objective o in objectives)
        {
            o.DeleteObjective();
        }
        objectives.Clear();
    }

    /// <summary>
    /// Builds one task sequence from the task list, one task per segment, and gives it to the
    /// ped (repeated when repeat is set). Tasks on a vehicle use the vehicle of the last
    /// EnterVehicle segment, or the one the ped is in.
    /// </summary>
    unsafe void LoadTask(Ped ped, List<TaskSegment> tasks, bool repeat)
    {
        Vehicle vehicle = ped.IsInVehicle() ? ped.CurrentVehicle : null;
        Ped player = Game.Player.Character;
        int sequence = 0;
        Function.Call(Hash.OPEN_SEQUENCE_TASK, &sequence);
        foreach (TaskSegment t in tasks)
        {
            switch (t.Type)
            {
                case "Pause":
                    Function.Call(Hash.TASK_PAUSE, 0, t.PauseTask.time * 1000);
                    break;
                case "UseMoblePhone":
                    Function.Call(Hash.TASK_USE_MOBILE_PHONE_TIMED, 0, t.UseMoblePhoneTask.time * 1000);
                    break;
                case "ScenarioTask":
                    Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, 0, t.ScenarioTask.Scenario, t.ScenarioTask.time * 1000, 0);
                    break;
                case "TalkingTask":
                    Function.Call(Hash.TASK_PLAY_ANIM, 0, "mp_facial", "mic_chatter", 8.0f, -8.0f, t.TalkingTask.time * 1000, 32, 0.1f, 0, 0, 0);
                    break;
                case "GestureAnimationTask":
                    Function.Call(Hash.TASK_PLAY_ANIM, 0, "gestures@m@standing@fat", t.GestureAnimationTask.animName, 4.0f, -2.0f, t.GestureAnimationTask.time * 1000, 16, 0.0f, 0, 0, 0);
                    break;
                case "BlockNonTemporaryEvents":
                    Function.Call(Hash.TASK_SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, 0, t.BlockEventsTask.Block);
                    break;
                case "HandsUp":
                    Function.Call(Hash.TASK_HANDS_UP, 0, t.HandsUpTask.time * 1000, t.HandsUpTask.FacePlayer ? player.Handle : 0, -1, false);
                    break;
                case "AchieveHeading":
                    Function.Call(Hash.TASK_ACHIEVE_HEADING, 0, t.AchieveHeadingTask.heading, 0);
                    break;
                case "WalkTo":
                    WalkToTask w = t.walkToTask;
                    if (w.GoStraitToCoord)
                    {
                        Function.Call(Hash.TASK_GO_STRAIGHT_TO_COORD, 0, w.Destination.X, w.Destination.Y, w.Destination.Z, w.Speed, -1, w.Rotation, 0f);
                    }
                    else
                    {
                        Function.Call(Hash.TASK_FOLLOW_NAV_MESH_TO_COORD, 0, w.Destination.X, w.Destination.Y, w.Destination.Z, w.Speed, -1, 0f, false, w.Rotation);
                    }
                    break;
                case "EnterVehicle":
                    vehicle = t.EnterVehicle.Vehicle.vehicle;
                    Function.Call(Hash.TASK_ENTER_VEHICLE, 0, vehicle, -1, t.EnterVehicle.SeatIndex, t.EnterVehicle.Speed, t.EnterVehicle.Warp ? 16 : 1, 0);
                    break;
                case "Drive":
                    Drive d = t.Drive;
                    Function.Call(Hash.TASK_VEHICLE_DRIVE_TO_COORD_LONGRANGE, 0, vehicle, d.position.X, d.position.Y, d.position.Z, d.Speed, DrivingStyle(d), 5f);
                    break;
                case "VehicleFollowActor":
                    Function.Call(Hash.TASK_VEHICLE_FOLLOW, 0, vehicle, t.VehicleFollowActor.Actor.actor, t.VehicleFollowActor.Speed, 786603, t.VehicleFollowActor.minDistance);
                    break;
                case "VehicleFollow(Player)":
                    Function.Call(Hash.TASK_VEHICLE_FOLLOW, 0, vehicle, player, t.VehicleFollowTask.speed, 786603, t.VehicleFollowTask.minDistance);
                    break;
                case "VehicleSubTaskAttackPlayerTask":
                    Function.Call(Hash.TASK_VEHICLE_CHASE, 0, player.Handle);
                    break;
                case "VehicleHeliTask":
                    VehicleHeliTask h = t.VehicleHeliTask;
                    // Mission types: 4 go to the position, 6 attack/follow the target, 20 land.
                    bool heliTarget = h.FollowPlayer || h.AttackPlayer;
                    Function.Call(Hash.TASK_HELI_MISSION, 0, vehicle, 0, heliTarget ? player.Handle : 0, h.position.X, h.position.Y, h.position.Z, heliTarget ? 6 : h.Land ? 20 : 4, h.speed, 10f, -1f, h.Hight, 10, -1f, 0);
                    break;
                case "VehiclePlaneTask":
                    VehiclePlaneTask pl = t.VehiclePlaneTask;
                    bool planeTarget = pl.FollowPlayer || pl.AttackPlayer;
                    Function.Call(Hash.TASK_PLANE_MISSION, 0, vehicle, 0, planeTarget ? player.Handle : 0, pl.position.X, pl.position.Y, pl.position.Z, planeTarget ? 6 : pl.LandEnd ? 20 : 4, pl.speed, 0f, -1f, pl.Hight, 0);
                    break;
            }
        }
        Function.Call(Hash.SET_SEQUENCE_TO_REPEAT, sequence, repeat);
        Function.Call(Hash.CLOSE_SEQUENCE_TASK, sequence);
        Function.Call(Hash.TASK_PERFORM_SEQUENCE, ped, sequence);
        Function.Call(Hash.CLEAR_SEQUENCE_TASK, &sequence);
    }

    /// <summary>
    /// The driving-style bits of a Drive segment's flags.
    /// </summary>
    static int DrivingStyle(Drive d)
    {
        int style = 0;
        if (d.StopBeforeVehicles) style |= 1;
        if (d.StopBeforeActors) style |= 2;
        if (d.AvoidVehicles) style |= 4;
        if (d.AvoidEmptyVehicles) style |= 8;
        if (d.AvoidActors) style |= 16;
        if (d.AvoidObjects) style |= 32;
        if (d.StopAtLights) style |= 128;
        if (d.UseBlinkers) style |= 256;
        if (d.AllowGoingWrongWay) style |= 512;
        if (d.Reverse) style |= 1024;
        if (d.TakeShortestPath) style |= 262144;
        if (d.IgnoreRoads) style |= 4194304;
        if (d.IgnoreAllPathing) style |= 16777216;
        if (d.AvoidHighWays) style |= 536870912;
        return style;
    }

    /// <summary>
    /// Gangs and planes off for the mission: ambient (not persistent) gang peds and planes are
    /// deleted. Called at Player_Start and on each tick of a mission with NoGangs.
    /// </summary>
    void RemoveGangsAndPlanes()
    {
        List<int> gangs = GangRelationshipGroups.Select(g => Function.Call<int>(Hash.GET_HASH_KEY, g)).ToList();
        foreach (Ped ped in World.GetAllPeds())
        {
            if (!ped.IsPersistent && gangs.Contains(ped.RelationshipGroup))
            {
                ped.Delete();
            }
        }
        foreach (Vehicle vehicle in World.GetAllVehicles())
        {
            if (!vehicle.IsPersistent && vehicle.Model.IsPlane)
            {
                vehicle.Delete();
            }
        }
    }

    /// <summary>
    /// True when the entity is within distance of the position.
    /// </summary>
    static bool Near(Entity entity, Vector3 position, float distance)
    {
        return entity != null && World.GetDistance(entity.Position, position) <= distance;
    }

    /// <summary>
    /// True when the entity is missing, deleted or dead.
    /// </summary>
    static bool Gone(Entity entity)
    {
        return entity == null || !entity.Exists() || entity.IsDead;
    }

    /// <summary>
    /// Removes the entity's blip, if it has one.
    /// </summary>
    static void RemoveBlip(Entity entity)
    {
        if (entity != null && entity.CurrentBlip.Exists())
        {
            entity.CurrentBlip.Remove();
        }
    }

    /// <summary>
    /// Removes the blips of the objective's needed vehicles.
    /// </summary>
    static void RemoveNeededVehicleBlips(Objective o)
    {
        foreach (Vec v in o.Mission_Needed_Vehicles)
        {
            RemoveBlip(v.vehicle);
        }
    }
    #endregion
}
