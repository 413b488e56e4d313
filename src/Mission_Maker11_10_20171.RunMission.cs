/*
 * Builds one mission step from the saved objective file and prepares the game world for it.
 * RunMission reads the entry selected by the shared mission_flow value from the Objectives.txt
 * file under the mission's TITLE folder, then branches on its Type string. Each branch creates an
 * Objective, appends it to the shared objectives list, and finally calls AddActorsVehicles to
 * spawn that step's own actors, vehicles, props, pickups and messages. Many branches first link
 * entities spawned by earlier steps to the new objective, matching their stored objective numbers
 * against objectives.Count - 1 or mission_flow, which assumes the new objective's list index
 * equals mission_flow. The Player_Start branch also saves the player's look and weapons to
 * Player_Properties, swaps the player model, and sets relationships, wanted level, weather, time
 * and population.
 */
using System;
using System.Linq;
using GTA;
using GTA.Native;
using GTA.Math;
using System.Drawing;
using System.Windows.Forms;
using AMLSNativeUI;
using System.Xml.Serialization;

public partial class Mission_Maker11_10_20171 : Script
{
    #region run mission
    /// <summary>
    /// Works almost entirely through shared fields. mission_flow chooses the entry, missionData is
    /// reloaded on every call, and objectives, MyTimer, the relationship group handles and the
    /// spawn thread carry state from one call to the next. Several paths block with Script.Wait, so
    /// a single call can span many game frames. mission_flow is concatenated into key strings
    /// directly and cast to int before it is passed to AddActorsVehicles, so a fractional value
    /// would produce keys that no saved objective uses.
    /// </summary>
    public void RunMission(float index)
    {
        // The three dictionaries requested here are the ones that the talking-animation task in
        // the Set_Player_Actor_Objective branch plays from: mp_facial for mic_chatter,
        // gestures@m@standing@fat for the gesture names, and swat for the hand-signal names. They
        // are requested and awaited on every call, before the Type is known, so that any step type
        // can be handled.
        Function.Call(Hash.REQUEST_ANIM_DICT, "mp_facial");
        Function.Call(Hash.REQUEST_ANIM_DICT, "swat");
        Function.Call(Hash.REQUEST_ANIM_DICT, "gestures@m@standing@fat");
        // The loop waits until all three dictionaries have loaded.
        while (!Function.Call<Boolean>(Hash.HAS_ANIM_DICT_LOADED, "mp_facial") || !Function.Call<Boolean>(Hash.HAS_ANIM_DICT_LOADED, "swat") || !Function.Call<Boolean>(Hash.HAS_ANIM_DICT_LOADED, "gestures@m@standing@fat"))
        {
            // Polls every 100 ms and sets no limit on the number of attempts. A dictionary that
            // never reports as loaded keeps this call, and the script thread running it, waiting
            // at this point.
            Script.Wait(100);
        }
        CheckCulture();
        // These two calls run on every step, not only at mission start. In the Player_Start step
        // they run before the model swap further down, so they act on the ped the player has at
        // that moment. Later steps apply them again to whatever ped is then the player.
        Function.Call(Hash.SET_IGNORE_LOW_PRIORITY_SHOCKING_EVENTS, Game.Player, true);
        Function.Call(Hash.SET_BLOCKING_OF_NON_TEMPORARY_EVENTS, Game.Player.Character, true);
        // These flags are set before the objective type is read, so they change even when the Type
        // string matches no branch and no objective is added.
        load = false;
        // play_mission_end and Continue_Check_Mission_Failed are turned on at the start of every
        // step, not only the first one.
        play_mission_end = true;
        Continue_Check_Mission_Failed = true;
        // The file is loaded again from disk on every call, and the path is built by concatenating
        // TITLE into the folder name. TITLE must therefore name the mission folder exactly before
        // the first call.
        missionData = ScriptSettings.Load("scripts//MissionMaker//missions//" + TITLE + "//Objectives.txt");
        // mission_count comes from the Objectivescount key in the Objectives section. When the key
        // is absent the default of 0 is used.
        mission_count = missionData.GetValue<int>("Objectives", "Objectivescount", 0);
        // Per-step keys are the prefix Objectives[n] followed directly by the field name, with no
        // separator. For mission_flow 3 the X coordinate is read from Objectives[3]positionX. The
        // three keys are spelled positionX, PositionY and PositionZ, and any key not found gives 0
        // for that axis.
        Vector3 objectivePosition = new Vector3
        {
            X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "positionX", 0f),
            Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "PositionY", 0f),
            Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "PositionZ", 0f)
        };
        // The heading is used both for the player spawn in Player_Start and for the checkpoint in
        // the Checkpoint branch. It defaults to 0.
        float heading = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Heading", 0f);
        // Type selects the branch below. An absent key gives an empty string, which matches no
        // branch, so nothing is added to objectives for that step. The comparisons are exact, case
        // included.
        string objectiveType = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Type", "");
        // Each colour channel defaults to 100. The channels are later passed to Color.FromArgb in
        // alpha, red, green, blue order, so with every default the colour is ARGB(100, 100, 100,
        // 100).
        int checkpointColorR = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "ColorR", 100);
        int checkpointColorG = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "ColorG", 100);
        int checkpointColorB = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "ColorB", 100);
        int checkpointColorA = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "ColorA", 100);
        // The icon colour is read for every step but is used only by the Checkpoint branch.
        // Startpoint passes the main colour for both the checkpoint and the icon.
        int checkpointIconColorR = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "IconColorR", 100);
        int checkpointIconColorG = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "IconColorG", 100);
        int checkpointIconColorB = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "IconColorB", 100);
        int checkpointIconColorA = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "IconColorA", 100);
        // These counts are read for every type and passed unchanged to AddActorsVehicles at the
        // end of each branch. The vehicle count is read from the key mission_Vehicles, which has
        // no Count suffix, unlike the actor and prop keys.
        int mission_ActorsCount = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "mission_ActorsCount", 0);
        int mission_VehiclesCount = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "mission_Vehicles", 0);
        int mission_PropsCount = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "mission_PropsCount", 0);
        int mission_Pickup_Props_Count = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "mission_Pickup_Props_Count", 0);
        // The message count is read from the key ObjectiveMessages and, like the other counts,
        // goes straight to AddActorsVehicles.
        int objectiveMessagesCount = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "ObjectiveMessages", 0);

        if (objectiveType == "Player_Start") //this is always the first obective also sets up the mission
        {
            // Debug mode skips this fade-out and its wait, as well as the matching fade-in near
            // the end of the branch, so the world changes happen in view.
            if (!DebugMode)
            {
                // FadeScreenOut(500) only starts the fade. The 500 ms wait gives it time to finish
                // before peds and vehicles start disappearing.
                Game.FadeScreenOut(500);
                Script.Wait(500);
            }

            // Any timer left active from an earlier run is marked inactive. The Timed_Section
            // branch creates a new timer only when this flag is false, so clearing it here lets
            // that step start a fresh timer in this mission.
            MyTimer_Is_Active = false;
            // Door_Check_Intervel is stamped with the current game time at mission start.
            Door_Check_Intervel = Game.GameTime;
            // Peds that are not marked persistent are deleted, clearing the ambient population
            // before the mission's own actors are spawned. Persistent peds are left in place.
            Ped[] allEntities = World.GetAllPeds();
            if (allEntities.Count() > 0)
            {
                foreach (var entity in allEntities)
                {
                    if (!entity.IsPersistent)
                    {
                        entity.Delete();
                    }
                }

            }

            // The same pass for vehicles: vehicles that are not persistent are removed and
            // persistent ones are kept.
            Vehicle[] allVehicles = World.GetAllVehicles();

            if (allVehicles.Count() > 0)
            {
                foreach (var vehicle in allVehicles)
                {
                    if (!vehicle.IsPersistent)
                    {
                        vehicle.Delete();
                    }
                }

            }

            //clean up player properties list on new mission start

            if (Player_Properties.Count > 0)
            {
                // The first saved entry's weapon list is emptied one item at a time before the
                // entries themselves are removed. Entries after the first keep their weapon lists,
                // but they are removed from Player_Properties all the same, so the list ends up
                // empty.
                while (Player_Properties[0].Weapons.Count > 0)
                {
                    Player_Properties[0].Weapons.RemoveAt(0);
                }
                while (Player_Properties.Count > 0)
                {
                    Player_Properties.RemoveAt(0);
                }
            }

            //save player properties to restore at end of mission or rehearsal

            int drawable0 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 0);
            // Component slots 0 through 11 are read as drawable and texture pairs from the current
            // player ped. They are passed to the PlayerProperties constructor in the same slot
            // order, drawable before texture.
            int texture0 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 0);
            int drawable1 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 1);
            int texture1 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 1);
            int drawable2 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 2);
            int texture2 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 2);
            int drawable3 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 3);
            int texture3 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 3);
            int drawable4 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 4);
            int texture4 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 4);
            int drawable5 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 5);
            int texture5 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 5);
            int drawable6 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 6);
            int texture6 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 6);
            int drawable7 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 7);
            int texture7 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 7);
            int drawable8 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 8);
            int texture8 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 8);
            int drawable9 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 9);
            int texture9 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 9);
            int drawable10 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 10);
            int texture10 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 10);
            int drawable11 = Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, Game.Player.Character.Handle, 11);
            int texture11 = Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, Game.Player.Character.Handle, 11);
            // Only prop slots 0, 1 and 2 are captured, each as an index and a texture. Other prop
            // slots are not part of the snapshot.
            int pHat = Function.Call<int>(Hash.GET_PED_PROP_INDEX, Game.Player.Character.Handle, 0);
            int pHatTexture = Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, Game.Player.Character.Handle, 0);
            int pGlasses = Function.Call<int>(Hash.GET_PED_PROP_INDEX, Game.Player.Character.Handle, 1);
            int pGlassesTexture = Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, Game.Player.Character.Handle, 1);
            int pEars = Function.Call<int>(Hash.GET_PED_PROP_INDEX, Game.Player.Character.Handle, 2);
            int pEarsTexture = Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, Game.Player.Character.Handle, 2);

            // The snapshot is taken from the current player ped before CHANGE_PLAYER_PED runs
            // below. It therefore holds the model hash, position and heading the player had before
            // the mission, not the mission's own player model.
            PlayerProperties PlayerProps = new PlayerProperties(Game.Player.Character.Model.Hash, Game.Player.Character.Position, Game.Player.Character.Heading, drawable0, texture0,
               drawable1, texture1, drawable2, texture2, drawable3, texture3, drawable4, texture4, drawable5, texture5, drawable6,
               texture6, drawable7, texture7, drawable8, texture8, drawable9, texture9, drawable10, texture10, drawable11, texture11,
               pHat, pHatTexture, pGlasses, pGlassesTexture, pEars, pEarsTexture);

            // The equipped weapon is remembered first because the loop below calls Select on every
            // owned weapon to read it, and that leaves the last owned weapon in hand.
            WeaponHash player_weapon_check = Game.Player.Character.Weapons.Current.Hash;

            // Only weapons listed in AllWeapons are saved. A weapon the player owns that is not
            // in that list is not restored.
            for (int i = 0; i < AllWeapons.Count; i++)
            {
                // HasWeapon filters the list first. Select then makes the weapon current, so that
                // the ammo, clip ammo and tint read through Current belong to this weapon.
                if (Game.Player.Character.Weapons.HasWeapon(AllWeapons[i]))
                {
                    // A new PlayerWeapons record is made for each owned weapon. Its component list
                    // is filled below, before the record is added to the snapshot.
                    PlayerWeapons PlayerWeaps = new PlayerWeapons();

                    Game.Player.Character.Weapons.Select(AllWeapons[i]);
                    // The hash is read back from Current after selecting, rather than copied from
                    // AllWeapons[i].
                    PlayerWeaps.Weapon = Game.Player.Character.Weapons.Current.Hash;
                    PlayerWeaps.Weapons_ammo = Game.Player.Character.Weapons.Current.Ammo;
                    PlayerWeaps.Weapons_ammo_in_clip = Game.Player.Character.Weapons.Current.AmmoInClip;
                    PlayerWeaps.Weapons_Tint = Game.Player.Character.Weapons.Current.Tint;
                    for (int j = 0; j < AllWeaponComponents.Count; j++)
                    {
                        // Each component in AllWeaponComponents is tested against the current
                        // weapon. Components that do not fit the weapon simply report as inactive.
                        if (Game.Player.Character.Weapons.Current.IsComponentActive(AllWeaponComponents[j]))
                        {
                            // Components are stored in the order they appear in
                            // AllWeaponComponents, and each active one is added once per weapon.
                            PlayerWeaps.Weapons_Componants.Add(AllWeaponComponents[j]);
                        }
                    }

                    // The finished weapon record joins the snapshot's weapon list. Weapons the
                    // player does not own leave no record at all.
                    PlayerProps.Weapons.Add(PlayerWeaps);
                }

            }

            // Current records the weapon that was in hand before the loop. The Select call with
            // true then puts it back in hand, which undoes the selections the loop made.
            PlayerProps.Current = player_weapon_check;
            Game.Player.Character.Weapons.Select(player_weapon_check, true);

            // Player_Properties was emptied above, so after this Add it holds exactly this one
            // snapshot.
            Player_Properties.Add(PlayerProps);

            // The start entry also carries the mission player's model and the world settings. If
            // keys are missing, the defaults are: variation Default, weather and time Current,
            // wanted level 0, wanted cap 5, both populations 3, gangs removed, fade in at start,
            // and police not ignoring the player.
            string modelName = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "model", "");

            int weaponCount = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Weapon_Count", 0);
            // Variation can be Default, Random or Custom. Any other string leaves the new ped's
            // components as they came after the model swap.
            string variation = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "variation", "Default");
            string setWeather = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "SetWeather", "Current");
            string setTime = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "SetTime", "Current");
            int wantedLevel = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "WantedLevel", 0);
            int maxWantedLevel = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "MaxWantedLevel", 5);
            int actorPopulation = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "ActorPopulation", 3);
            int vehiclePopulation = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "VehiclePopulation", 3);
            bool noGangs = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "NoGangs", true);
            bool fadeInOnMissionStart = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "FadeInOnMissionStart", true);
            bool policeIgnorePlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "PoliceIgnorePlayer", false);

            //NEW CLOTHING CHANGES
            int COMPONENT_FACE_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_FACE_DRAWABLE", 0);
            // These component values are used only when the variation is Custom. Every drawable
            // and texture defaults to 0.
            int COMPONENT_FACE_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_FACE_TEXTURE", 0);
            int COMPONENT_HEAD_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_HEAD_DRAWABLE", 0);
            int COMPONENT_HEAD_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_HEAD_TEXTURE", 0);
            int COMPONENT_HAIR_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_HAIR_DRAWABLE", 0);
            int COMPONENT_HAIR_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_HAIR_TEXTURE", 0);
            int COMPONENT_TORSO_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TORSO_DRAWABLE", 0);
            int COMPONENT_TORSO_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TORSO_TEXTURE", 0);
            int COMPONENT_LEGS_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_LEGS_DRAWABLE", 0);
            int COMPONENT_LEGS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_LEGS_TEXTURE", 0);
            int COMPONENT_HANDS_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_HANDS_DRAWABLE", 0);
            int COMPONENT_HANDS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_HANDS_TEXTURE", 0);
            int COMPONENT_FEET_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_FEET_DRAWABLE", 0);
            int COMPONENT_FEET_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_FEET_TEXTURE", 0);
            int COMPONENT_EYES_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_EYES_DRAWABLE", 0);
            int COMPONENT_EYES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_EYES_TEXTURE", 0);
            int COMPONENT_ACCESSORIES_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_ACCESSORIES_DRAWABLE", 0);
            int COMPONENT_ACCESSORIES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_ACCESSORIES_TEXTURE", 0);
            int COMPONENT_TASKS_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TASKS_DRAWABLE", 0);
            int COMPONENT_TASKS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TASKS_TEXTURE", 0);
            int COMPONENT_TEXTURES_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TEXTURES_DRAWABLE", 0);
            int COMPONENT_TEXTURES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TEXTURES_TEXTURE", 0);
            int COMPONENT_TORSO2_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TORSO2_DRAWABLE", 0);
            int COMPONENT_TORSO2_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "COMPONENT_TORSO2_TEXTURE", 0);

            // The prop values default to -1 and, like the components above, are used only when the
            // variation is Custom.
            int PROP_HATS_INDEX = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "PROP_HATS_INDEX", -1);
            int PROP_HATS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "PROP_HATS_TEXTURE", -1);
            int PROP_GLASSES_INDEX = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "PROP_GLASSES_INDEX", -1);
            int PROP_GLASSES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "PROP_GLASSES_TEXTURE", -1);
            int PROP_EARS_INDEX = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "PROP_EARS_INDEX", -1);
            int PROP_EARS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "PROP_EARS_TEXTURE", -1);

            // MissionPlayer wraps the start data for this step. The Objective created from it
            // below is what stands for this step in objectives.
            MissionPlayer player = new MissionPlayer(modelName, objectivePosition, heading);

            // Alpha 0 and collision proofing are applied to player.missionPlayer, the
            // MissionPlayer's own ped, not to Game.Player.Character.
            player.missionPlayer.Alpha = 0;
            player.missionPlayer.IsCollisionProof = true;
            // Control is taken away here and given back only near the end of the branch, after the
            // model swap, the teleport, the spawning and the fade-in.
            Game.Player.CanControlCharacter = false;
            // Every setting is copied onto the MissionPlayer so the start objective keeps them.
            // The same local values drive the world changes further down.
            player.SetWeather = setWeather;
            player.SetTime = setTime;
            player.WantedLevel = wantedLevel;
            player.MaxWantedLevel = maxWantedLevel;
            player.ActorPopulation = actorPopulation;
            player.VehiclePopulation = vehiclePopulation;
            player.NoGangs = noGangs;
            player.FadeInOnMissionStart = fadeInOnMissionStart;
            player.PoliceIgnorePlayer = policeIgnorePlayer;
            player.Variation = variation;

            // Set_No_Gangs keeps the flag in a field after this call ends. The gang removal below
            // reads the field rather than the local value.
            Set_No_Gangs = noGangs;

            // Request(500) asks the game for the model. The swap happens only when the model is in
            // the game archive and valid; otherwise the player keeps the current ped, and the
            // variation, weapons and teleport below apply to that ped instead.
            Model playerModel = new Model(modelName);
            playerModel.Request(500);
            if (playerModel.IsInCdImage && playerModel.IsValid)
            {
                // Polls every 100 ms, with no limit, until the requested model has loaded.
                while (!playerModel.IsLoaded)
                {
                    Script.Wait(100);
                }
                // After CHANGE_PLAYER_PED, Game.Player.Character refers to the new ped, so every
                // later call in this branch acts on that ped.
                Function.Call(Hash.CHANGE_PLAYER_PED, Game.Player, playerModel.Hash);
            }
            switch (variation)
            {
                case "Default":
                    // Default resets every component of the new ped to the model's default.
                    Function.Call(Hash.SET_PED_DEFAULT_COMPONENT_VARIATION, Game.Player.Character);
                    break;
                case "Random":
                    // Random picks the components at random. The true argument is passed as read.
                    Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, Game.Player.Character, true);
                    break;
                case "Custom":
                    // Custom checks each component slot from 0 to 11 with
                    // IS_PED_COMPONENT_VARIATION_VALID before setting it. A drawable and texture
                    // pair that the model lacks is skipped, and that slot keeps its current look
                    // instead of being given an invalid pair. The final argument of 2 is the same
                    // for every slot.
                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 0, COMPONENT_FACE_DRAWABLE, COMPONENT_FACE_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 0, COMPONENT_FACE_DRAWABLE, COMPONENT_FACE_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 1, COMPONENT_HEAD_DRAWABLE, COMPONENT_HEAD_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 1, COMPONENT_HEAD_DRAWABLE, COMPONENT_HEAD_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 2, COMPONENT_HAIR_DRAWABLE, COMPONENT_HAIR_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 2, COMPONENT_HAIR_DRAWABLE, COMPONENT_HAIR_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 3, COMPONENT_TORSO_DRAWABLE, COMPONENT_TORSO_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 3, COMPONENT_TORSO_DRAWABLE, COMPONENT_TORSO_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 4, COMPONENT_LEGS_DRAWABLE, COMPONENT_LEGS_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 4, COMPONENT_LEGS_DRAWABLE, COMPONENT_LEGS_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 5, COMPONENT_HANDS_DRAWABLE, COMPONENT_HANDS_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 5, COMPONENT_HANDS_DRAWABLE, COMPONENT_HANDS_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 6, COMPONENT_FEET_DRAWABLE, COMPONENT_FEET_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 6, COMPONENT_FEET_DRAWABLE, COMPONENT_FEET_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 7, COMPONENT_EYES_DRAWABLE, COMPONENT_EYES_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 7, COMPONENT_EYES_DRAWABLE, COMPONENT_EYES_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 8, COMPONENT_ACCESSORIES_DRAWABLE, COMPONENT_ACCESSORIES_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 8, COMPONENT_ACCESSORIES_DRAWABLE, COMPONENT_ACCESSORIES_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 9, COMPONENT_TASKS_DRAWABLE, COMPONENT_TASKS_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 9, COMPONENT_TASKS_DRAWABLE, COMPONENT_TASKS_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 10, COMPONENT_TEXTURES_DRAWABLE, COMPONENT_TEXTURES_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 10, COMPONENT_TEXTURES_DRAWABLE, COMPONENT_TEXTURES_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, Game.Player.Character, 11, COMPONENT_TORSO2_DRAWABLE, COMPONENT_TORSO2_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, Game.Player.Character, 11, COMPONENT_TORSO2_DRAWABLE, COMPONENT_TORSO2_TEXTURE, 2);
                    }

                    // Props are cleared before any are set. A prop slot whose stored index and
                    // texture fail the validity check therefore ends up empty, rather than keeping
                    // whatever prop the ped had before.
                    Function.Call(Hash.CLEAR_ALL_PED_PROPS, Game.Player.Character);

                    if (Function.Call<bool>(Hash.IS_PED_PROP_VALID, Game.Player.Character, 0, PROP_HATS_INDEX, PROP_HATS_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_PROP_INDEX, Game.Player.Character, 0, PROP_HATS_INDEX, PROP_HATS_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_PROP_VALID, Game.Player.Character, 1, PROP_GLASSES_INDEX, PROP_GLASSES_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_PROP_INDEX, Game.Player.Character, 1, PROP_GLASSES_INDEX, PROP_GLASSES_TEXTURE, 2);
                    }

                    if (Function.Call<bool>(Hash.IS_PED_PROP_VALID, Game.Player.Character, 2, PROP_EARS_INDEX, PROP_EARS_TEXTURE, 2))
                    {
                        Function.Call(Hash.SET_PED_PROP_INDEX, Game.Player.Character, 2, PROP_EARS_INDEX, PROP_EARS_TEXTURE, 2);
                    }

                    break;
            }

            // Group and relationship setup runs only outside Edit_Mode. In Edit_Mode the
            // relationship group fields keep whatever values they held before this call.
            if (!Edit_Mode)
            {
                // The player's group gets a separation range of 10000, formation 0 and spacing
                // values 2, 1 and -1. This is the same group that the Companion case in the
                // Set_Player_Actor_Objective branch adds actors to.
                Group_Player = Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player);
                Function.Call(Hash.SET_GROUP_SEPARATION_RANGE, Group_Player, 10000.0f);
                Function.Call(Hash.SET_GROUP_FORMATION, Group_Player, 0);
                Function.Call(Hash.SET_GROUP_FORMATION_SPACING, Group_Player, 2.0f, 1.0f, -1.0f);

                Ped PlayerChar = Game.Player.Character;
                // The player's current relationship group is read after the model swap and is used
                // as the player side of every relationship pair set below.
                Player_Relationship_Group = PlayerChar.RelationshipGroup;

                Function.Call(Hash.SET_PED_AS_GROUP_LEADER, PlayerChar, Player_Relationship_Group);

                // Five named groups are added on each mission start. The handles are stored in
                // fields, and later branches assign them to actors in the Friend, Enemy1, Enemy2,
                // Enemy1/Pickup, Neutral and Companion cases.
                Enemy_Relationship_Group = World.AddRelationshipGroup("Enemy_Relationship_Group");
                Enemy_Relationship_Group_Two = World.AddRelationshipGroup("Enemy_Relationship_Group_Two");
                Friend_Relationship_group = World.AddRelationshipGroup("Friend_Relationship_group");
                Companion_Relationship_group = World.AddRelationshipGroup("Companion_Relationship_group");
                Neutral_Relationship_group = World.AddRelationshipGroup("Neutral_Relationship_group");

                // Every relation is set in both directions. One value is used for each
                // player-enemy, friend-enemy, companion-enemy and enemy-enemy pair; a second for
                // player-friend and friend-companion; a third for player-companion; and a fourth
                // for every pair with the neutral group. The two enemy groups therefore treat each
                // other the way each treats the player.
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Player_Relationship_Group, Enemy_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group, Player_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Player_Relationship_Group, Enemy_Relationship_Group_Two);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group_Two, Player_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, Player_Relationship_Group, Friend_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, Friend_Relationship_group, Player_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group, Friend_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Friend_Relationship_group, Enemy_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group_Two, Friend_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Friend_Relationship_group, Enemy_Relationship_Group_Two);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group_Two, Enemy_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group, Enemy_Relationship_Group_Two);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 0, Player_Relationship_Group, Companion_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 0, Companion_Relationship_group, Player_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group, Companion_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Companion_Relationship_group, Enemy_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Enemy_Relationship_Group_Two, Companion_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 5, Companion_Relationship_group, Enemy_Relationship_Group_Two);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, Friend_Relationship_group, Companion_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 1, Companion_Relationship_group, Friend_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 3, Player_Relationship_Group, Neutral_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 3, Neutral_Relationship_group, Player_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 3, Enemy_Relationship_Group, Neutral_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 3, Neutral_Relationship_group, Enemy_Relationship_Group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 3, Enemy_Relationship_Group_Two, Neutral_Relationship_group);
                Function.Call(Hash.SET_RELATIONSHIP_BETWEEN_GROUPS, 3, Neutral_Relationship_group, Enemy_Relationship_Group_Two);
            }

            // The weapon keys run from Weapon0 to Weapon(count - 1) after the objective prefix,
            // and a missing key gives Unarmed. Each weapon is given with 999999 ammo and equipped.
            if (weaponCount > 0)
            {
                for (int i = 0; i < weaponCount; i++)
                {
                    WeaponHash weaponHash = missionData.GetValue<WeaponHash>("Objectives", "Objectives[" + mission_flow + "]" + "Weapon" + i, WeaponHash.Unarmed);
                    Game.Player.Character.Weapons.Give(weaponHash, 999999, true, true);
                    // Setting Ammo to MaxAmmo works on the weapon just given, because the give
                    // call made it the current weapon.
                    Game.Player.Character.Weapons.Current.Ammo = Game.Player.Character.Weapons.Current.MaxAmmo;
                }
            }

            // Unarmed is given and equipped last, so the player starts with empty hands even
            // though all the weapons above are owned.
            Game.Player.Character.Weapons.Give(WeaponHash.Unarmed, 999999, true, true);

            // The teleport comes after the model swap so that it moves the new ped. The three
            // false arguments are passed as read.
            Function.Call(Hash.SET_ENTITY_COORDS_NO_OFFSET, Game.Player.Character, objectivePosition.X, objectivePosition.Y, objectivePosition.Z, false, false, false);

            // The heading is applied after the teleport.
            Game.Player.Character.Heading = heading;
            // The model is released only after the ped has been created from it.
            playerModel.MarkAsNoLongerNeeded();
            // The start objective is added to objectives before AddActorsVehicles runs, so it
            // takes the next free index, which is 0 in an empty list.
            Objective objective = new Objective(player);

            objectives.Add(objective);

            // MAXIMUM_WANTED_LEVEL keeps the raw value even when it is outside 0 to 5, where the
            // switch below does nothing. A cap of 0 also sets the wanted level multiplier to 0,
            // while caps 1 to 5 set it to 1.
            MAXIMUM_WANTED_LEVEL = maxWantedLevel;
            switch (maxWantedLevel)
            {
                case (0):
                    Game.MaxWantedLevel = 0;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0f);
                    break;
                case (1):
                    Game.MaxWantedLevel = 1;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
                case (2):
                    Game.MaxWantedLevel = 2;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
                case (3):
                    Game.MaxWantedLevel = 3;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
                case (4):
                    Game.MaxWantedLevel = 4;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
                case (5):
                    Game.MaxWantedLevel = 5;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
            }

            // Police ignoring is applied whatever the cap is, so a mission can allow wanted levels
            // while police still ignore the player.
            Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, policeIgnorePlayer);

            // Only the values 0 to 5 change the current wanted level. Any other value leaves the
            // level as it was.
            switch (wantedLevel)
            {
                case (0):
                    Game.Player.WantedLevel = 0;

                    break;
                case (1):
                    Game.Player.WantedLevel = 1;
                    break;
                case (2):
                    Game.Player.WantedLevel = 2;
                    break;
                case (3):
                    Game.Player.WantedLevel = 3;
                    break;
                case (4):
                    Game.Player.WantedLevel = 4;

                    break;
                case (5):
                    Game.Player.WantedLevel = 5;

                    break;
            }

            // Weather names must match exactly, case included. Current, and any unknown name,
            // leave the weather unchanged.
            switch (setWeather)
            {
                case "Christmas":
                    World.Weather = Weather.Christmas;
                    break;
                case "Clear":
                    World.Weather = Weather.Clear;
                    break;
                case "Clearing":
                    World.Weather = Weather.Clearing;
                    break;
                case "Clouds":
                    World.Weather = Weather.Clouds;
                    break;
                case "ExtraSunny":
                    World.Weather = Weather.ExtraSunny;
                    break;
                case "Foggy":
                    World.Weather = Weather.Foggy;
                    break;
                case "Neutral":
                    World.Weather = Weather.Neutral;
                    break;
                case "Overcast":
                    World.Weather = Weather.Overcast;
                    break;
                case "Raining":
                    World.Weather = Weather.Raining;
                    break;
                case "Smog":
                    World.Weather = Weather.Smog;
                    break;
                case "Snowing":
                    World.Weather = Weather.Snowing;
                    break;
                case "Snowlight":
                    World.Weather = Weather.Snowlight;
                    break;
                case "ThunderStorm":
                    World.Weather = Weather.ThunderStorm;
                    break;
                case "Halloween":
                    World.Weather = Weather.Halloween;
                    break;
                case "Current":
                    break;
            }
            // The strings 0 to 23 set the clock to that hour at minute 0 and second 0, so SetTime
            // 18 gives 18:00:00. Current, and any other string, keep the present time.
            switch (setTime)
            {
                case "0":
                    Function.Call(Hash.SET_CLOCK_TIME, 0, 0, 0);
                    break;
                case "1":
                    Function.Call(Hash.SET_CLOCK_TIME, 1, 0, 0);
                    break;
                case "2":
                    Function.Call(Hash.SET_CLOCK_TIME, 2, 0, 0);
                    break;
                case "3":
                    Function.Call(Hash.SET_CLOCK_TIME, 3, 0, 0);
                    break;
                case "4":
                    Function.Call(Hash.SET_CLOCK_TIME, 4, 0, 0);
                    break;
                case "5":
                    Function.Call(Hash.SET_CLOCK_TIME, 5, 0, 0);
                    break;
                case "6":
                    Function.Call(Hash.SET_CLOCK_TIME, 6, 0, 0);
                    break;
                case "7":
                    Function.Call(Hash.SET_CLOCK_TIME, 7, 0, 0);
                    break;
                case "8":
                    Function.Call(Hash.SET_CLOCK_TIME, 8, 0, 0);
                    break;
                case "9":
                    Function.Call(Hash.SET_CLOCK_TIME, 9, 0, 0);
                    break;
                case "10":
                    Function.Call(Hash.SET_CLOCK_TIME, 10, 0, 0);
                    break;
                case "11":
                    Function.Call(Hash.SET_CLOCK_TIME, 11, 0, 0);
                    break;
                case "12":
                    Function.Call(Hash.SET_CLOCK_TIME, 12, 0, 0);
                    break;
                case "13":
                    Function.Call(Hash.SET_CLOCK_TIME, 13, 0, 0);
                    break;
                case "14":
                    Function.Call(Hash.SET_CLOCK_TIME, 14, 0, 0);
                    break;
                case "15":
                    Function.Call(Hash.SET_CLOCK_TIME, 15, 0, 0);
                    break;
                case "16":
                    Function.Call(Hash.SET_CLOCK_TIME, 16, 0, 0);
                    break;
                case "17":
                    Function.Call(Hash.SET_CLOCK_TIME, 17, 0, 0);
                    break;
                case "18":
                    Function.Call(Hash.SET_CLOCK_TIME, 18, 0, 0);
                    break;
                case "19":
                    Function.Call(Hash.SET_CLOCK_TIME, 19, 0, 0);
                    break;
                case "20":
                    Function.Call(Hash.SET_CLOCK_TIME, 20, 0, 0);
                    break;
                case "21":
                    Function.Call(Hash.SET_CLOCK_TIME, 21, 0, 0);
                    break;
                case "22":
                    Function.Call(Hash.SET_CLOCK_TIME, 22, 0, 0);
                    break;
                case "23":
                    Function.Call(Hash.SET_CLOCK_TIME, 23, 0, 0);
                    break;
                case "Current":
                    break;
            }
            // Gang removal also adds eight fixed scenario blocking areas, each given as two
            // opposite corners. They are added again on every mission start that has gangs turned
            // off.
            if (Set_No_Gangs)
            {
                RemoveGangsAndPlanes();

                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, 937f, -173f, 70f, 1022f, -70f, 81f, 0, true, true, true);
                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, 1150f, -1745f, 35f, 1436f, -1454f, 69f, 0, true, true, true);
                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, 800f, -1980f, 30f, 1032f, -1767f, 36f, 0, true, true, true);
                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, -351f, -2280f, -50f, 616f, -1232f, 52f, 0, true, true, true);
                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, -846f, -950f, 0f, -739f, -845f, 52f, 0, true, true, true);
                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, -55f, -3597f, 0f, 147f, 3780f, 52f, 0, true, true, true);
                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, -1210f, 4858f, 185f, -992f, 4981f, 230f, 0, true, true, true);
                Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, -655f, 5233f, 70f, -420f, 5500f, 150f, 0, true, true, true);
            }
            // Actor population 0 sets the ped budget to 0, blocks scenarios in a box from -10000
            // to 10000 on X and Y and from -1000 to 1000 on Z, and turns random cops off. Values 1
            // to 3 set the budget to that value and turn random cops on. Any other value changes
            // nothing.
            switch (actorPopulation)
            {
                case (0):
                    Function.Call(Hash.SET_PED_POPULATION_BUDGET, 0);
                    Function.Call(Hash.ADD_SCENARIO_BLOCKING_AREA, -10000f, -10000f, -1000f, 10000f, 10000f, 1000f, 0, true, true, true);
                    Function.Call(Hash.SET_CREATE_RANDOM_COPS, false);
                    break;

                case (1):
                    Function.Call(Hash.SET_PED_POPULATION_BUDGET, 1);
                    Function.Call(Hash.SET_CREATE_RANDOM_COPS, true);
                    break;

                case (2):
                    Function.Call(Hash.SET_PED_POPULATION_BUDGET, 2);
                    Function.Call(Hash.SET_CREATE_RANDOM_COPS, true);
                    break;

                case (3):
                    Function.Call(Hash.SET_PED_POPULATION_BUDGET, 3);
                    Function.Call(Hash.SET_CREATE_RANDOM_COPS, true);
                    break;
            }
            // Vehicle population 0 turns off every traffic source named here, including parked
            // cars, distant cars and distant vehicle lights. Values 1 to 3 turn them all back on
            // and differ only in the budget value. Values outside 0 to 3 change nothing.
            switch (vehiclePopulation)
            {
                case (0):
                    Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 0);
                    Function.Call(Hash.SET_RANDOM_BOATS, false);
                    Function.Call(Hash.SET_RANDOM_TRAINS, false);
                    Function.Call(Hash.SET_GARBAGE_TRUCKS, false);
                    Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, false);
                    Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, 0);
                    Function.Call(Hash.SET_DISTANT_CARS_ENABLED, false);
                    Function.Call(Hash.DISABLE_VEHICLE_DISTANTLIGHTS, true);
                    break;
                case (1):
                    Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 1);
                    Function.Call(Hash.SET_RANDOM_BOATS, true);
                    Function.Call(Hash.SET_RANDOM_TRAINS, true);
                    Function.Call(Hash.SET_GARBAGE_TRUCKS, true);
                    Function.Call(Hash.SET_ALL_VEHICLE_GENERATORS_ACTIVE);
                    Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, true);
                    Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, -1);
                    Function.Call(Hash.SET_DISTANT_CARS_ENABLED, true);
                    Function.Call(Hash.DISABLE_VEHICLE_DISTANTLIGHTS, false);
                    break;
                case (2):
                    Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 2);
                    Function.Call(Hash.SET_RANDOM_BOATS, true);
                    Function.Call(Hash.SET_RANDOM_TRAINS, true);
                    Function.Call(Hash.SET_GARBAGE_TRUCKS, true);
                    Function.Call(Hash.SET_ALL_VEHICLE_GENERATORS_ACTIVE);
                    Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, true);
                    Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, -1);
                    Function.Call(Hash.SET_DISTANT_CARS_ENABLED, true);
                    Function.Call(Hash.DISABLE_VEHICLE_DISTANTLIGHTS, false);
                    break;
                case (3):
                    Function.Call(Hash.SET_VEHICLE_POPULATION_BUDGET, 3);
                    Function.Call(Hash.SET_RANDOM_BOATS, true);
                    Function.Call(Hash.SET_RANDOM_TRAINS, true);
                    Function.Call(Hash.SET_GARBAGE_TRUCKS, true);
                    Function.Call(Hash.SET_ALL_VEHICLE_GENERATORS_ACTIVE);
                    Function.Call(Hash.SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE, true);
                    Function.Call(Hash.SET_NUMBER_OF_PARKED_VEHICLES, -1);
                    Function.Call(Hash.SET_DISTANT_CARS_ENABLED, true);
                    Function.Call(Hash.DISABLE_VEHICLE_DISTANTLIGHTS, false);
                    break;
            }


            // Spawning comes after the world settings, so the population budgets and gang removal
            // are already in place when AddActorsVehicles runs.
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);

            // Outside debug mode there is a one-second pause before the fade-in. If
            // FadeInOnMissionStart is false, the screen stays faded from the fade-out at the start
            // of this branch.
            if (!DebugMode)
            {
                Script.Wait(1000);
                if (player.FadeInOnMissionStart)
                {
                    Game.FadeScreenIn(500);
                    Script.Wait(500);
                }
            }

            // Control comes back only here, after spawning and fading, because it was taken away
            // before the model swap.
            Game.Player.CanControlCharacter = true;

            // The shard shows the mission TITLE for 5000 ms.
            AMLSBigMessageThread.MessageInstance.ShowSimpleShard("Mission                   ~w~", TITLE, 5000);

            Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "CHECKPOINT_PERFECT", "HUD_MINI_GAME_SOUNDSET", 1);
        }

        // Startpoint builds a checkpoint with fixed size values, a trigger distance of 2.0 and the
        // main colour for both checkpoint and icon. It uses the literal type 45 rather than any
        // Checkpoint_Type from the file.
        if (objectiveType == "Startpoint")
        {
            Objective objective = new Objective(new CheckpointPlus(45, Color.FromArgb(checkpointColorA, checkpointColorR, checkpointColorG, checkpointColorB), Color.FromArgb(checkpointColorA, checkpointColorR, checkpointColorG, checkpointColorB), new Vector3(objectivePosition.X, objectivePosition.Y, objectivePosition.Z), 1, 1, 1, 2.0f, 0.0f, 0, false, false, false));
            objectives.Add(objective);

            // Startpoint links nothing from earlier steps; it only spawns this step's own content.
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);

        }
        // Checkpoint reads its own shape and behaviour fields. Checkpoint_Type defaults to 255;
        // diameter, minimum and maximum height default to 1 and the trigger distance to 2. The
        // texts come from Text, Text2, Text3 and Failed_Text.
        if (objectiveType == "Checkpoint")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            string text2 = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text2", "");
            string text3 = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text3", "");
            string failed_text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Failed_Text", "");
            int Checkpoint_Type = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Checkpoint_Type", 255);
            int reserved = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Reserved", 0);
            float minHight = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "minimum_hight", 1.0f);
            float maxHight = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "maximum_hight", 1.0f);
            float diamiter = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Diameter", 1.0f);
            float triggerDistance = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "TriggerDistance", 2.0f);
            // PlaySound, LoseWanted and Stop_Vehicle are passed into the CheckpointPlus
            // constructor, while the delivery flags below are stored on the Objective.
            bool PlaySound = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "PlaySound", false);
            bool loseWanted = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "LoseWanted", false);
            bool stopVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Stop_Vehicle", false);
            bool deliver_vehicle_only = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DeliverVehicleOnly", false);
            bool deliver_trailor = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DeliverTrailor", false);
            bool deliver_tow_truck = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DeliverTowTruck", false);
            bool deliver_vehicle_cargobob = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DeliverVehicleCargobob", false);
            bool deliver_prop_cargobob = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DeliverPropCargobob", false);
            // Both colours are built alpha first, so with all defaults each is ARGB(100, 100, 100,
            // 100). The icon colour is passed separately from the checkpoint colour, and the
            // heading read at the top is passed in as well.
            CheckpointPlus checkpoint = new CheckpointPlus(Checkpoint_Type, Color.FromArgb(checkpointColorA, checkpointColorR, checkpointColorG, checkpointColorB), Color.FromArgb(checkpointIconColorA, checkpointIconColorR, checkpointIconColorG, checkpointIconColorB), new Vector3(objectivePosition.X, objectivePosition.Y, objectivePosition.Z), diamiter, minHight, maxHight, triggerDistance, heading, reserved, PlaySound, loseWanted, stopVehicle);
            // A checkpoint within 50 units of the player gets a short-range blip, which the game
            // shows only nearby. A farther one keeps a long-range blip so it stays visible across
            // the map.
            if (World.GetDistance(checkpoint.position, Game.Player.Character.Position) < 50f)
            {
                checkpoint.blip.IsShortRange = true;
            }
            else
            {
                checkpoint.blip.IsShortRange = false;
            }
            // The Objective is built around the checkpoint, and the texts and delivery flags are
            // copied onto it so that later checks can read them.
            Objective objective = new Objective(checkpoint);
            objective.Text = text;
            objective.Text2 = text2;
            objective.Text3 = text3;
            objective.Failed_Text = failed_text;
            // Text and Text2 are flagged to be shown, and Text3 is not.
            objective.Show_Text = true;
            objective.Show_Text2 = true;
            objective.Show_Text3 = false;
            // The delivery flags are only stored here. Of them, only DeliverPropCargobob changes
            // what this call does, in the prop scan below.
            objective.DeliverVehicleOnly = deliver_vehicle_only;
            objective.DeliverTrailor = deliver_trailor;
            objective.DeliverTowTruck = deliver_tow_truck;
            objective.DeliverVehicleCargobob = deliver_vehicle_cargobob;
            objective.DeliverPropCargobob = deliver_prop_cargobob;
            objectives.Add(objective);

            // The main text is shown as a subtitle for 10 seconds as soon as the step starts.
            UI.ShowSubtitle(text, 10000);

            // Vehicles spawned by any earlier objective list the steps they serve in
            // NeededForObjectives. objectives.Count - 1 is this checkpoint's index, because it was
            // added just above. AddActorsVehicles runs after this scan, so anything it adds for
            // this step is not yet in the lists read here.
            if (objectives.Count > 0)
            {
                for (int l = 0; l < objectives.Count; l++)
                {
                    if (objectives[l].mission_Vehicles.Count > 0)
                    {
                        for (int ii = 0; ii < objectives[l].mission_Vehicles.Count; ii++)
                        {
                            if (objectives[l].mission_Vehicles[ii].NeededForObjectives.Count > 0)
                            {
                                for (int j = 0; j < objectives[l].mission_Vehicles[ii].NeededForObjectives.Count; j++)
                                {
                                    if (objectives[l].mission_Vehicles[ii].NeededForObjectives[j].ObjectiveNumber == objectives.Count - 1)
                                    {
                                        // Dead vehicles are skipped, so a vehicle destroyed in an
                                        // earlier step is not linked or given a blip.
                                        if (!objectives[l].mission_Vehicles[ii].vehicle.IsDead)
                                        {
                                            // The Contains check stops a vehicle from being added
                                            // twice when its NeededForObjectives lists this step
                                            // more than once.
                                            if (!objective.Mission_Needed_Vehicles.Contains(objectives[l].mission_Vehicles[ii]))
                                            {
                                                objective.Mission_Needed_Vehicles.Add(objectives[l].mission_Vehicles[ii]);
                                                objectives[l].mission_Vehicles[ii].vehicle.AddBlip();
                                                objectives[l].mission_Vehicles[ii].vehicle.CurrentBlip.Color = BlipColor.Blue;

                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }



                }
            }
            //attach prop when delivering with cargobob
            if (objective.DeliverPropCargobob)
            {
                // Props are matched against mission_flow rather than objectives.Count - 1; the two
                // agree while each step has added exactly one objective. Each matching entry wraps
                // the prop and its objective number in a PropObjectiveProps, gives the prop a blue
                // blip at scale 1.5, and adds it to this objective.
                if (objectives.Count > 0)
                {
                    for (int l = 0; l < objectives.Count(); l++)
                    {
                        if (objectives[l].mission_Props.Count > 0)
                        {
                            for (int ii = 0; ii < objectives[l].mission_Props.Count; ii++)
                            {
                                if (objectives[l].mission_Props[ii].Needed_For_Prop_Objective.Count > 0)
                                {
                                    for (int j = 0; j < objectives[l].mission_Props[ii].Needed_For_Prop_Objective.Count; j++)
                                    {
                                        if (objectives[l].mission_Props[ii].Needed_For_Prop_Objective[j].ObjectiveNumber == mission_flow)
                                        {
                                            PropObjectiveProps prop = new PropObjectiveProps(objectives[l].mission_Props[ii].prop, objectives[l].mission_Props[ii].Needed_For_Prop_Objective[j].ObjectiveNumber);

                                            objectives[l].mission_Props[ii].prop.AddBlip();
                                            objectives[l].mission_Props[ii].prop.CurrentBlip.Sprite = BlipSprite.Standard;
                                            objectives[l].mission_Props[ii].prop.CurrentBlip.Scale = 1.5f;
                                            objectives[l].mission_Props[ii].prop.CurrentBlip.Color = BlipColor.Blue;

                                            objective.PropObjectiveProps.Add(prop);
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
            }

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Kill_Actors reads its targets as flags rather than as a list. KillAll1 and KillAll2
        // default to true and select the Enemy1 and Enemy2 actors; DropPickups also defaults to
        // true and selects Enemy1/Pickup actors. Blips default on, markers off, and the dropped
        // pickup model defaults to hei_prop_hei_cs_keyboard.
        if (objectiveType == "Kill_Actors")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            string text2 = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text2", "");
            bool KillAll1 = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "KillAll1", true);
            bool KillAll2 = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "KillAll2", true);
            bool kill_actors_add_blips = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Kill_Actors_Add_Blips", true);
            bool kill_actors_add_markers = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Kill_Actors_Add_Markers", false);
            bool drop_pickups = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DropPickups", true);
            string droped_pickup_model = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Droped_Pickup_Model", "hei_prop_hei_cs_keyboard");
            // The subtitle is shown before the objective is created, so it appears even if a later
            // part of the branch does nothing.
            UI.ShowSubtitle(text, 10000);

            // The objective is created by its type name. ObjectivePosition keeps the position read
            // from the file.
            Objective objective = new Objective("Kill_Actors");
            objective.Text = text;
            objective.Text2 = text2;
            objective.ObjectivePosition = objectivePosition;
            objective.KillAll1 = KillAll1;
            objective.KillAll2 = KillAll2;
            objective.Kill_Actors_Add_Blips = kill_actors_add_blips;
            objective.Kill_Actors_Add_Markers = kill_actors_add_markers;
            objective.DropPickups = drop_pickups;
            objective.Droped_Pickup_Model = droped_pickup_model;

            objectives.Add(objective);

            // objectives[objectives.Count - 1] is the objective just added, so this reads its
            // Kill_Actors_Add_Blips flag.
            if (objectives[objectives.Count - 1].Kill_Actors_Add_Blips)
            {

                if (objectives.Count > 0)
                {
                    // Every actor of every objective so far is checked against its stored
                    // Relationship_Group string, and the strings must match exactly. Actors are
                    // not filtered by the step they belong to, so all Enemy1 actors from any step
                    // are marked when KillAll1 is set.
                    for (int l = 0; l < objectives.Count; l++)
                    {
                        if (objectives[l].mission_Actors.Count > 0)
                        {
                            for (int ii = 0; ii < objectives[l].mission_Actors.Count; ii++)
                            {



                                if (objectives[l].mission_Actors[ii].Relationship_Group == "Enemy1" && objective.KillAll1)
                                {
                                    if (kill_actors_add_blips)
                                    {
                                        // The actor reference is checked for null before each blip
                                        // access, and a null actor is skipped.
                                        if (objectives[l].mission_Actors[ii].actor != null)
                                        {
                                            objectives[l].mission_Actors[ii].actor.AddBlip();
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;

                                        }
                                    }
                                    // Any blip that exists, new or left from another objective, is
                                    // recoloured red at scale 0.75, so actors that already had a
                                    // blip are brought into line.
                                    if (objectives[l].mission_Actors[ii].actor != null)
                                    {
                                        if (objectives[l].mission_Actors[ii].actor.CurrentBlip.Exists())
                                        {
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;
                                        }
                                    }
                                    // If the actor still has no blip at this point, one is added,
                                    // so every targeted actor ends up with a red blip at scale
                                    // 0.75.
                                    if (objectives[l].mission_Actors[ii].actor != null)
                                    {
                                        if (!objectives[l].mission_Actors[ii].actor.CurrentBlip.Exists())
                                        {
                                            objectives[l].mission_Actors[ii].actor.AddBlip();
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;
                                        }
                                    }
                                }
                                // The same three steps apply to the second enemy group when
                                // KillAll2 is set.
                                if (objectives[l].mission_Actors[ii].Relationship_Group == "Enemy2" && objective.KillAll2)
                                {
                                    if (kill_actors_add_blips)
                                    {
                                        if (objectives[l].mission_Actors[ii].actor != null)
                                        {
                                            objectives[l].mission_Actors[ii].actor.AddBlip();
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;

                                        }
                                    }
                                    if (objectives[l].mission_Actors[ii].actor != null)
                                    {
                                        if (objectives[l].mission_Actors[ii].actor.CurrentBlip.Exists())
                                        {
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;
                                        }
                                    }
                                    if (objectives[l].mission_Actors[ii].actor != null)
                                    {
                                        if (!objectives[l].mission_Actors[ii].actor.CurrentBlip.Exists())
                                        {
                                            objectives[l].mission_Actors[ii].actor.AddBlip();
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;
                                        }
                                    }
                                }
                                // Enemy1/Pickup actors are selected by DropPickups, not by
                                // KillAll1, even though the Set_Player_Actor branch below puts
                                // them in the same relationship group as Enemy1.
                                if (objectives[l].mission_Actors[ii].Relationship_Group == "Enemy1/Pickup" && objective.DropPickups)
                                {

                                    if (kill_actors_add_blips)
                                    {
                                        if (objectives[l].mission_Actors[ii].actor != null)
                                        {
                                            objectives[l].mission_Actors[ii].actor.AddBlip();
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;

                                        }
                                    }
                                    if (objectives[l].mission_Actors[ii].actor != null)
                                    {
                                        if (objectives[l].mission_Actors[ii].actor.CurrentBlip.Exists())
                                        {
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;
                                        }
                                    }
                                    if (objectives[l].mission_Actors[ii].actor != null)
                                    {
                                        if (!objectives[l].mission_Actors[ii].actor.CurrentBlip.Exists())
                                        {
                                            objectives[l].mission_Actors[ii].actor.AddBlip();
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Red;
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Scale = 0.75f;
                                        }
                                    }
                                }


                            }
                        }

                    }
                }
            }

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // GoTo_Actor reads the approach distance (default 1), whether the actor turns into a
        // companion (default true), and whether its blip is removed (default false). This call
        // only stores these values and links the actor.
        if (objectiveType == "GoTo_Actor")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            bool changetocompanion = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "GoTo_Actor_ChangToCompanion", true);
            float distance = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "GoTo_Actor_Distance", 1.0f);
            bool remove_blip = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "GoTo_Actor_Remove_Blip", false);

            Objective objective = new Objective("GoTo_Actor");
            objective.Text = text;
            objective.Text = text;
            objective.GoTo_Actor_ChangToCompanion = changetocompanion;
            objective.GoTo_Actor_Distance = distance;
            objective.GoTo_Actor_Remove_Blip = remove_blip;

            objectives.Add(objective);

            // An actor whose NeededForObjectiveGoToActor contains this objective's index becomes
            // GoTo_Actor_Ped. If several actors match, each one overwrites the last, so the last
            // in list order is kept, but every match still gets the yellow blip with a route.
            if (objectives.Count > 0)
            {
                for (int l = 0; l < objectives.Count; l++)
                {
                    if (objectives[l].mission_Actors.Count > 0)
                    {
                        for (int ii = 0; ii < objectives[l].mission_Actors.Count; ii++)
                        {
                            if (objectives[l].mission_Actors[ii].NeededForObjectiveGoToActor.Count > 0)
                            {
                                if (objectives[l].mission_Actors[ii].NeededForObjectiveGoToActor.Contains(objectives.Count - 1))
                                {
                                    objectives[objectives.Count - 1].GoTo_Actor_Ped = objectives[l].mission_Actors[ii].actor;
                                    // A blip is added only if the actor has none, and then it is
                                    // made yellow and given a route. A blip left over from an
                                    // earlier step is therefore reused rather than duplicated.
                                    if (!objectives[objectives.Count - 1].GoTo_Actor_Ped.CurrentBlip.Exists())
                                    {
                                        objectives[objectives.Count - 1].GoTo_Actor_Ped.AddBlip();
                                    }

                                    objectives[objectives.Count - 1].GoTo_Actor_Ped.CurrentBlip.Color = BlipColor.Yellow;
                                    objectives[objectives.Count - 1].GoTo_Actor_Ped.CurrentBlip.ShowRoute = true;
                                }
                            }
                        }
                    }

                }
            }
            // The subtitle is shown after the actor link, just before spawning.
            UI.ShowSubtitle(text, 10000);

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Enter_Vehicle reads its failure text from the key FaildText. The passenger flag, the
        // exit permission, the wanted-on-entry flag and the seat index (default 0) are stored for
        // later checks.
        if (objectiveType == "Enter_Vehicle")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            string failed_text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "FaildText", "");
            bool go_as_passenger = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "EnterVehicle_AsPassenger", false);
            bool can_exit_vehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "EnterVehicle_CanExit", false);
            bool set_is_wanted = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "EnterVehicle_SetIsWanted", false);
            int seat_index = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "EnterVehicle_SeatIndex", 0);

            Objective objective = new Objective("Enter_Vehicle");
            objective.Text = text;
            objective.Failed_Text = failed_text;
            objective.EnterVehicle_AsPassenger = go_as_passenger;
            objective.EnterVehicle_CanExit = can_exit_vehicle;
            objective.EnterVehicle_SetIsWanted = set_is_wanted;
            objective.EnterVehicle_SeatIndex = seat_index;


            objectives.Add(objective);
            UI.ShowSubtitle(text, 10000);
            // This is the same vehicle link as in Checkpoint: vehicles that name this index and
            // are still alive are added once and given a blue blip.
            if (objectives.Count > 0)
            {
                for (int l = 0; l < objectives.Count; l++)
                {
                    if (objectives[l].mission_Vehicles.Count > 0)
                    {
                        for (int ii = 0; ii < objectives[l].mission_Vehicles.Count; ii++)
                        {
                            if (objectives[l].mission_Vehicles[ii].NeededForObjectives.Count > 0)
                            {
                                for (int j = 0; j < objectives[l].mission_Vehicles[ii].NeededForObjectives.Count; j++)
                                {
                                    if (objectives[l].mission_Vehicles[ii].NeededForObjectives[j].ObjectiveNumber == objectives.Count - 1)
                                    {
                                        if (!objectives[l].mission_Vehicles[ii].vehicle.IsDead)
                                        {
                                            if (!objective.Mission_Needed_Vehicles.Contains(objectives[l].mission_Vehicles[ii]))
                                            {
                                                objective.Mission_Needed_Vehicles.Add(objectives[l].mission_Vehicles[ii]);
                                                objectives[l].mission_Vehicles[ii].vehicle.AddBlip();
                                                objectives[l].mission_Vehicles[ii].vehicle.CurrentBlip.Color = BlipColor.Blue;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }



                }
            }

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Destroy_Vehicle has only a text field. Its targets come entirely from the vehicle link
        // below.
        if (objectiveType == "Destroy_Vehicle")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");

            Objective objective = new Objective("Destroy_Vehicle");
            objective.Text = text;

            objectives.Add(objective);
            UI.ShowSubtitle(text, 10000);
            // Linked vehicles get red blips here, where the Enter_Vehicle and Checkpoint steps use
            // blue. Dead vehicles are skipped, as elsewhere.
            if (objectives.Count > 0)
            {
                for (int l = 0; l < objectives.Count; l++)
                {
                    if (objectives[l].mission_Vehicles.Count > 0)
                    {
                        for (int ii = 0; ii < objectives[l].mission_Vehicles.Count; ii++)
                        {
                            if (objectives[l].mission_Vehicles[ii].NeededForObjectives.Count > 0)
                            {
                                for (int j = 0; j < objectives[l].mission_Vehicles[ii].NeededForObjectives.Count; j++)
                                {
                                    if (objectives[l].mission_Vehicles[ii].NeededForObjectives[j].ObjectiveNumber == objectives.Count - 1)
                                    {
                                        if (!objectives[l].mission_Vehicles[ii].vehicle.IsDead)
                                        {
                                            if (!objective.Mission_Needed_Vehicles.Contains(objectives[l].mission_Vehicles[ii]))
                                            {
                                                objective.Mission_Needed_Vehicles.Add(objectives[l].mission_Vehicles[ii]);
                                                objectives[l].mission_Vehicles[ii].vehicle.AddBlip();

                                                objectives[l].mission_Vehicles[ii].vehicle.CurrentBlip.Color = BlipColor.Red;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }



                }
            }

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Leave_Area distance defaults to 5. The flag chooses which point the distance is measured
        // from.
        if (objectiveType == "Leave_Area")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            float leave_area_distance = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Leave_Area_Distance", 5.0f);
            bool leave_area_usingobjectiveposition = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Leave_Area_Use_Objective_Position", false);

            Objective objective = new Objective("Leave_Area");
            objective.Text = text;
            objective.Leave_Area_Distance = leave_area_distance;
            objective.Leave_Area_Use_Objective_Position = leave_area_usingobjectiveposition;

            // The file position is stored first and then replaced by the player's current position
            // unless Leave_Area_Use_Objective_Position is set. With the flag off, the area is
            // centred wherever the player stands when the step begins.
            objective.ObjectivePosition = objectivePosition;

            if (!leave_area_usingobjectiveposition)
            {
                objective.ObjectivePosition = Game.Player.Character.Position;


            }

            objectives.Add(objective);
            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Timed_Section drives one shared timer, MyTimer, across steps. Start, add, subtract and
        // end are separate flags that can be combined in one step, and they are applied in that
        // order.
        if (objectiveType == "Timed_Section")
        {
            string failedText = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "FailedText", "");
            bool startTimedSection = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Timed_Section_Start_Timed_Section", false);
            bool addTimedSection = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Timed_Section_Add_Time", false);
            bool SubtractTimedSection = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Timed_Section_Subtract_Time", false);
            bool endTimedSection = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Timed_Section_End_Timed_Section", false);
            bool showtime = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Timed_Section_Show_Time", true);

            int timed_section_Min = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Timed_Section_Min", 0);
            int timed_section_Sec = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Timed_Section_Sec", 0);

            Objective objective = new Objective("Timed_Section");
            objective.Failed_Text = failedText;
            objective.Timed_Section_Start_Timed_Section = startTimedSection;
            objective.Timed_Section_Add_Time = addTimedSection;
            objective.Timed_Section_Show_Time = showtime;
            objective.Timed_Section_Subtract_Time = SubtractTimedSection;
            objective.Timed_Section_End_Timed_Section = endTimedSection;
            objective.Timed_Section_Min = timed_section_Min;
            objective.Timed_Section_Sec = timed_section_Sec;

            // MyTimer_Show_Time is overwritten by every timed step, including steps that only add
            // time or end the timer.
            MyTimer_Show_Time = showtime;

            // Minutes and seconds are combined into one amount in milliseconds. For example, 2
            // minutes 30 seconds gives 120000 + 30000 = 150000.
            int timed_section_Min_milliseconds = timed_section_Min * 60 * 1000;
            int timed_section_Sec_milliseconds = timed_section_Sec * 1000;

            // A start is ignored while a timer is already running. Because starting sets
            // MyTimer_Is_Active, the block below also runs in the same call, so a step with both
            // start and add set for 1:00 starts the timer at 60000 ms and then adds another 60000.
            if (MyTimer_Is_Active == false && startTimedSection)
            {
                MyTimer_Is_Active = true;
                // A new VariableTimer is created on each start, with the combined amount, and is
                // started at once.
                MyTimer = new VariableTimer(timed_section_Min_milliseconds + timed_section_Sec_milliseconds);
                MyTimer.Start();



            }

            // Add, subtract and end act only while a timer is active. When no timer is active they
            // do nothing.
            if (MyTimer_Is_Active)
            {

                if (addTimedSection)
                {
                    MyTimer.AddTime(timed_section_Min_milliseconds + timed_section_Sec_milliseconds);
                }
                if (SubtractTimedSection)
                {
                    MyTimer.RemoveTime(timed_section_Min_milliseconds + timed_section_Sec_milliseconds);
                }
                if (endTimedSection)
                {
                    // The active flag is cleared first, and then a large amount is removed from
                    // the timer.
                    MyTimer_Is_Active = false;
                    MyTimer.RemoveTime(10000000);
                }
            }



            // The position is stored even though the timer code does not use it.
            objective.ObjectivePosition = objectivePosition;

            objectives.Add(objective);

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);


        }
        // Door_Control adds its objective before reading doors, so the new objective is already in
        // the list when the duplicate scans run. Each door's model, lock flag, heading and
        // position are read from keys indexed like DoorModel[i]. The model defaults to
        // prop_ch1_07_door_01l.
        if (objectiveType == "Door_Control")
        {
            Objective objective = new Objective("Door_Control");

            objective.ObjectivePosition = objectivePosition;
            objectives.Add(objective);

            // DoorCount defaults to 0, in which case no door is read or changed.
            int doorCount = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "DoorCount", 0);
            if (doorCount > 0)
            {
                // The first pass only removes stored settings. From every objective, it removes
                // any door setting whose position equals one of this step's door positions; the
                // DoorControl built in this pass is not kept.
                for (int i = 0; i < doorCount; i++)
                {
                    string doorModel = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "DoorModel[" + i + "]", "prop_ch1_07_door_01l");
                    bool doorLocked = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DoorLocked[" + i + "]", false);
                    float doorheading = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorHeading[" + i + "]", 0f);
                    float doorPosX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorpositionX[" + i + "]", 0f);
                    float doorPosY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorpositionY[" + i + "]", 0f);
                    float doorPosZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorpositionZ[" + i + "]", 0f);

                    Vector3 doorPos = new Vector3(doorPosX, doorPosY, doorPosZ);
                    DoorControl doorSetting = new DoorControl();
                    doorSetting.Position = doorPos;
                    doorSetting.Model = doorModel;
                    doorSetting.Locked = doorLocked;
                    doorSetting.Heading = doorheading;


                    //stop duplicates
                    for (int j = 0; j < objectives.Count; j++)
                    {
                        if (objectives[j].Door_Settings.Count > 0)
                        {
                            for (int k = 0; k < objectives[j].Door_Settings.Count; k++)
                            {
                                // Positions are compared with exact vector equality, so a door
                                // stored with slightly different coordinates counts as a different
                                // door.
                                if (objectives[j].Door_Settings[k].Position == doorPos)
                                {
                                    objectives[j].Door_Settings.RemoveAt(k);
                                }
                            }


                        }
                    }


                }

                // The second pass repeats the removal, then applies each door state in the world
                // and records the setting. If a door is listed twice in this step, the earlier
                // index's setting is removed when the later index is processed, so only the later
                // one is kept.
                for (int i = 0; i < doorCount; i++)
                {
                    string doorModel = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "DoorModel[" + i + "]", "prop_ch1_07_door_01l");
                    bool doorLocked = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DoorLocked[" + i + "]", false);
                    float doorheading = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorHeading[" + i + "]", 0f);
                    float doorPosX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorpositionX[" + i + "]", 0f);
                    float doorPosY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorpositionY[" + i + "]", 0f);
                    float doorPosZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "DoorpositionZ[" + i + "]", 0f);

                    Vector3 doorPos = new Vector3(doorPosX, doorPosY, doorPosZ);
                    DoorControl doorSetting = new DoorControl();
                    doorSetting.Position = doorPos;
                    doorSetting.Model = doorModel;
                    doorSetting.Locked = doorLocked;
                    doorSetting.Heading = doorheading;

                    //stop duplicates
                    for (int j = 0; j < objectives.Count; j++)
                    {
                        if (objectives[j].Door_Settings.Count > 0)
                        {
                            for (int k = 0; k < objectives[j].Door_Settings.Count; k++)
                            {
                                if (objectives[j].Door_Settings[k].Position == doorPos)
                                {
                                    objectives[j].Door_Settings.RemoveAt(k);
                                }
                            }


                        }
                    }

                    // The door is found by its model hash near the stored position, and the lock
                    // flag and heading from the file are applied to it. The last argument of 0 is
                    // passed as read.
                    Function.Call(Hash.SET_STATE_OF_CLOSEST_DOOR_OF_TYPE, Function.Call<int>(Hash.GET_HASH_KEY, doorModel), doorPos.X, doorPos.Y, doorPos.Z, doorLocked, doorheading, 0);

                    // This indexes objectives by mission_flow, with any fraction dropped by the
                    // int cast. It relies on the Door_Control objective added above sitting at
                    // that index.
                    objectives[(int)mission_flow].Door_Settings.Add(doorSetting);
                }

            }



            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Hack_Objective keeps two positions: the blip goes at the objective position, while
        // Hack_Prop_Position is stored separately. Hack_Anim defaults to Keypad and Hack_Both to
        // true.
        if (objectiveType == "Hack_Objective")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            Vector3 propPosition = new Vector3
            {
                X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Hack_Prop_PositionX", 0f),
                Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Hack_Prop_PositionY", 0f),
                Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Hack_Prop_PositionZ", 0f),
            };

            string anim = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Hack_Anim", "Keypad");
            bool both = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Hack_Both", true);

            Objective objective = new Objective("Hack_Objective");

            // The blip is created here and handed to the objective through ObjectiveBlip, named
            // Hacking and coloured yellow.
            Blip blip = World.CreateBlip(objectivePosition);
            blip.Color = BlipColor.Yellow;
            blip.Name = "Hacking";

            objective.Text = text;
            objective.ObjectiveBlip = blip;
            objective.ObjectivePosition = objectivePosition;
            objective.Hack_Prop_Position = propPosition;

            objective.Hack_Anim = anim;
            objective.Hack_Both = both;

            // GET_RANDOM_INT_IN_RANGE leaves out its upper bound, so Count lets every password
            // be picked.
            objective.Hack_Password = HackingPasswords[Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 0, HackingPasswords.Count)];

            objectives.Add(objective);

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Safe_Cracking_Objective stores a prop model, default prop_money_bag_01, and its own prop
        // position. Its blip goes at the objective position, coloured green and named Safe
        // Cracking.
        if (objectiveType == "Safe_Cracking_Objective")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            Vector3 propPosition = new Vector3
            {
                X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "SafeCracking_Prop_PositionX", 0f),
                Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "SafeCracking_Prop_PositionY", 0f),
                Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "SafeCracking_Prop_PositionZ", 0f),
            };

            string prop = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "SafeCracking_Prop_Model", "prop_money_bag_01");



            Objective objective = new Objective("Safe_Cracking_Objective");

            Blip blip = World.CreateBlip(objectivePosition);
            blip.Color = BlipColor.Green;
            blip.Name = "Safe Cracking";

            objective.Text = text;
            objective.ObjectiveBlip = blip;
            objective.ObjectivePosition = objectivePosition;
            objective.SafeCracking_Prop_Position = propPosition;
            objective.SafeCracking_Prop_Model = prop;

            // Three combination numbers are drawn independently with GET_RANDOM_INT_IN_RANGE(10,
            // 90). The upper bound is left out, so each number is between 10 and 89, and repeated
            // values are possible.
            objective.SafeCracking_Number_One = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 90);
            objective.SafeCracking_Number_Two = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 90);
            objective.SafeCracking_Number_Three = Function.Call<int>(Hash.GET_RANDOM_INT_IN_RANGE, 10, 90);

            objectives.Add(objective);

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Random_Spawn_Objective either starts a spawning collection or ends the current one. The
        // defaults are actor model g_m_y_strpunk_02, vehicle blista, both colours PureWhite, a
        // pistol, up to 3 at once with 3 respawns, and Spawn_End true. A step with none of these
        // keys therefore ends spawning instead of starting it.
        if (objectiveType == "Random_Spawn_Objective")
        {
            string Random_Actors_Actor_Model_Name = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Actor_Model_Name", "g_m_y_strpunk_02");
            string Random_Actors_Vehicle_Model_Name = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Vehicle_Model_Name", "blista");
            VehicleColor Random_Actors_Vehicle_Primary_Color = missionData.GetValue<VehicleColor>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Vehicle_Primary_Color", VehicleColor.PureWhite);
            VehicleColor Random_Actors_Vehicle_Secondary_Color = missionData.GetValue<VehicleColor>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Vehicle_Secondary_Color", VehicleColor.PureWhite);
            WeaponHash Random_Actors_Weapon_Model_Name = missionData.GetValue<WeaponHash>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Weapon_Model_Name", WeaponHash.Pistol);
            bool Random_Actors_Passenger = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Passenger", true);
            bool Random_Actors_Fill_With_Occupants = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Fill_With_Occupants", true);
            int Random_Actors_Max_Count = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Max_Count", 3);
            int Random_Actors_Max_ReSpawn = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Max_ReSpawn", 3);
            bool Random_Actors_Spawn_End = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Spawn_End", true);

            // The spawn-mode flags (actors only, or actors in land, water, heli or plane vehicles)
            // all default to false and are copied to both the collection and the objective.
            bool Random_Actors_Spawn_Actors_Only = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Spawn_Actors_Only", false);
            bool Random_Actors_Spawn_Actors_In_Vehicle_Land = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Spawn_Actors_In_Vehicle_Land", false);
            bool Random_Actors_Spawn_Actors_In_Vehicle_Water = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Spawn_Actors_In_Vehicle_Water", false);
            bool Random_Actors_Spawn_Actors_In_Vehicle_Heli = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Spawn_Actors_In_Vehicle_Heli", false);
            bool Random_Actors_Spawn_Actors_In_Vehicle_Plane = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Random_Actors_Spawn_Actors_In_Vehicle_Plane", false);

            Objective objective = new Objective("Random_Spawn_Objective");

            if (!Random_Actors_Spawn_End)
            {
                // The total spawn budget is the respawn count plus the at-once count, so with the
                // defaults 3 + 3 gives RandomSpawnReSpawnTimes of 6. The spawned counter starts at
                // 0 and the spawn time at the current game time.
                RandomSpawnCollection collection = new RandomSpawnCollection(3);
                collection.RandomSpawnSpawnMaxAtOnce = Random_Actors_Max_Count;
                collection.RandomSpawnReSpawnTimes = Random_Actors_Max_ReSpawn + Random_Actors_Max_Count;
                collection.Random_Actors_Actor_Model_Name = Random_Actors_Actor_Model_Name;
                collection.Random_Actors_Vehicle_Model_Name = Random_Actors_Vehicle_Model_Name;
                collection.Random_Actors_Vehicle_Primary_Color = Random_Actors_Vehicle_Primary_Color;
                collection.Random_Actors_Vehicle_Secondary_Color = Random_Actors_Vehicle_Secondary_Color;
                collection.Random_Actors_Weapon_Model_Name = Random_Actors_Weapon_Model_Name;
                collection.Random_Actors_Passenger = Random_Actors_Passenger;
                collection.Random_Actors_Fill_With_Occupants = Random_Actors_Fill_With_Occupants;
                collection.Random_Actors_Spawn_Actors_Only = Random_Actors_Spawn_Actors_Only;
                collection.Random_Actors_Spawn_Actors_In_Vehicle_Land = Random_Actors_Spawn_Actors_In_Vehicle_Land;
                collection.Random_Actors_Spawn_Actors_In_Vehicle_Water = Random_Actors_Spawn_Actors_In_Vehicle_Water;
                collection.Random_Actors_Spawn_Actors_In_Vehicle_Heli = Random_Actors_Spawn_Actors_In_Vehicle_Heli;
                collection.Random_Actors_Spawn_Actors_In_Vehicle_Plane = Random_Actors_Spawn_Actors_In_Vehicle_Plane;

                collection.RandomSpawnSpawnCurrentlySpawned = 0;
                collection.RandomSpawnSpawnTime = Game.GameTime;
                collection.Random_Actors_Fill_With_Occupants = Random_Actors_Fill_With_Occupants;
                // The collection is handed to the shared RandomSpawnThread instance, which holds
                // it after this call returns.
                RandomSpawnThread.RandomSpawnInstance.AddRandomSpawn(collection);
            }
            // Ending goes through the same thread instance. The objective still records every
            // spawn field below either way.
            if (Random_Actors_Spawn_End)
            {
                RandomSpawnThread.RandomSpawnInstance.EndRandomSpawn();
            }

            objective.ObjectivePosition = objectivePosition;
            objective.Random_Actors_Vehicle_Model_Name = Random_Actors_Vehicle_Model_Name;
            objective.Random_Actors_Vehicle_Primary_Color = Random_Actors_Vehicle_Primary_Color;
            objective.Random_Actors_Vehicle_Secondary_Color = Random_Actors_Vehicle_Secondary_Color;
            objective.Random_Actors_Actor_Model_Name = Random_Actors_Actor_Model_Name;
            objective.Random_Actors_Weapon_Model_Name = Random_Actors_Weapon_Model_Name;
            objective.Random_Actors_Passenger = Random_Actors_Passenger;
            objective.Random_Actors_Fill_With_Occupants = Random_Actors_Fill_With_Occupants;
            objective.Random_Actors_Max_Count = Random_Actors_Max_Count;
            objective.Random_Actors_Max_ReSpawn = Random_Actors_Max_ReSpawn;
            objective.Random_Actors_Spawn_End = Random_Actors_Spawn_End;
            objective.Random_Actors_Spawn_Actors_Only = Random_Actors_Spawn_Actors_Only;
            objective.Random_Actors_Spawn_Actors_In_Vehicle_Land = Random_Actors_Spawn_Actors_In_Vehicle_Land;
            objective.Random_Actors_Spawn_Actors_In_Vehicle_Water = Random_Actors_Spawn_Actors_In_Vehicle_Water;
            objective.Random_Actors_Spawn_Actors_In_Vehicle_Heli = Random_Actors_Spawn_Actors_In_Vehicle_Heli;
            objective.Random_Actors_Spawn_Actors_In_Vehicle_Plane = Random_Actors_Spawn_Actors_In_Vehicle_Plane;
            objectives.Add(objective);

            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);

        }
        // Prop_Objective adds its objective before reading its fields, and every flag defaults to
        // false.
        if (objectiveType == "Prop_Objective")
        {
            Objective objective = new Objective("Prop_Objective");
            objective.ObjectivePosition = objectivePosition;

            objectives.Add(objective);

            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            string text2 = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text2", "");
            bool drop_pickups = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "DropPickups", false);
            bool all_props = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "All_Props", false);
            bool prop_damage = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Prop_Damage", false);
            bool prop_Kill = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Prop_Kill", false);
            bool prop_Break = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Prop_Break", false);
            bool prop_ShowBlip = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Prop_ShowBlip", false);
            string droped_pickup_model = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Droped_Pickup_Model", "prop_drug_package");

            // An empty model string in the file is replaced as well, so a dropped pickup always
            // has a model name.
            if (droped_pickup_model == "")
            {
                droped_pickup_model = "prop_drug_package";// needs a prop to drop if one isn't set
            }

            objective.Text = text;
            objective.Text2 = text2;
            objective.Show_Text2 = true;
            objective.DropPickups = drop_pickups;
            objective.All_Props = all_props;
            objective.Prop_Damage = prop_damage;
            objective.Prop_Kill = prop_Kill;
            objective.Prop_Break = prop_Break;
            objective.Prop_ShowBlip = prop_ShowBlip;
            objective.Droped_Pickup_Model = droped_pickup_model;



            UI.ShowSubtitle(text, 10000);
            // Here AddActorsVehicles runs before the prop scan, unlike most branches, so anything
            // it adds to this step's lists is already visible to the scan below.
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
            //add propobjectiveprops attached to mission prop 
            if (objectives.Count > 0)
            {
                // Props are matched on Needed_For_Prop_Objective against mission_flow. Each match
                // is wrapped in a PropObjectiveProps and added to this objective whether or not a
                // blip is shown.
                for (int l = 0; l < objectives.Count(); l++)
                {
                    if (objectives[l].mission_Props.Count > 0)
                    {
                        for (int ii = 0; ii < objectives[l].mission_Props.Count; ii++)
                        {
                            if (objectives[l].mission_Props[ii].Needed_For_Prop_Objective.Count > 0)
                            {
                                for (int j = 0; j < objectives[l].mission_Props[ii].Needed_For_Prop_Objective.Count; j++)
                                {
                                    if (objectives[l].mission_Props[ii].Needed_For_Prop_Objective[j].ObjectiveNumber == mission_flow)
                                    {
                                        PropObjectiveProps prop = new PropObjectiveProps(objectives[l].mission_Props[ii].prop, objectives[l].mission_Props[ii].Needed_For_Prop_Objective[j].ObjectiveNumber);
                                        // Prop_ShowBlip is read from the objective just added.
                                        // When it is set, two natives are called on the prop
                                        // handle by raw hash, and the prop gets a small red blip
                                        // at scale 0.65.
                                        if (objectives[objectives.Count - 1].Prop_ShowBlip)
                                        {

                                            Function.Call((Hash)0x8A7391690F5AFD81, objectives[l].mission_Props[ii].prop.Handle, true);
                                            Function.Call((Hash)0xEA02E132F5C68722, objectives[l].mission_Props[ii].prop.Handle, 0, 10f);

                                            objectives[l].mission_Props[ii].prop.AddBlip();
                                            objectives[l].mission_Props[ii].prop.CurrentBlip.Sprite = BlipSprite.Standard;
                                            objectives[l].mission_Props[ii].prop.CurrentBlip.Scale = 0.65f;
                                            objectives[l].mission_Props[ii].prop.CurrentBlip.Color = BlipColor.Red;


                                        }

                                        objective.PropObjectiveProps.Add(prop);


                                    }
                                }
                            }

                        }
                    }

                }
            }
        }
        // Collect_Pickup also runs AddActorsVehicles before its scan, so pickups spawned by this
        // same step can be linked. CollectPickupsAddBlips defaults to false.
        if (objectiveType == "Collect_Pickup")
        {
            Objective objective = new Objective("Collect_Pickup");
            objective.ObjectivePosition = objectivePosition;

            objectives.Add(objective);

            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            string text2 = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text2", "");
            bool addblips = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "CollectPickupsAddBlips", false);
            objective.CollectPickupsAddBlips = addblips;
            objective.Text = text;
            objective.Text2 = text2;

            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
            //add propobjectiveprops attached to mission prop 
            if (objectives.Count > 0)
            {
                for (int l = 0; l < objectives.Count(); l++)
                {
                    if (objectives[l].mission_Pickup_Props.Count > 0)
                    {
                        for (int ii = 0; ii < objectives[l].mission_Pickup_Props.Count; ii++)
                        {
                            if (objectives[l].mission_Pickup_Props[ii].Needed_For_Pickup_Prop_Objective.Count > 0)
                            {
                                for (int j = 0; j < objectives[l].mission_Pickup_Props[ii].Needed_For_Pickup_Prop_Objective.Count; j++)
                                {
                                    // Pickups are matched against objectives.Count - 1, which is
                                    // this objective's index, and a pickup whose Pickupprop is
                                    // null is skipped.
                                    if (objectives[l].mission_Pickup_Props[ii].Needed_For_Pickup_Prop_Objective[j].ObjectiveNumber == objectives.Count - 1)
                                    {
                                        if (objectives[l].mission_Pickup_Props[ii].Pickupprop != null)
                                        {
                                            // A blue blip with sprite 365 is added only when blips
                                            // are wanted and the pickup has none yet.
                                            if (addblips)
                                            {
                                                if (!objectives[l].mission_Pickup_Props[ii].Pickupprop.CurrentBlip.Exists())
                                                {
                                                    objectives[l].mission_Pickup_Props[ii].Pickupprop.AddBlip();
                                                    objectives[l].mission_Pickup_Props[ii].Pickupprop.CurrentBlip.Sprite = (BlipSprite)365;
                                                    objectives[l].mission_Pickup_Props[ii].Pickupprop.CurrentBlip.Color = BlipColor.Blue;
                                                }

                                            }
                                            // Whenever CurrentBlip is not null, the blip is set
                                            // flashing, whether it was added just now or came from
                                            // an earlier step.
                                            if (objectives[l].mission_Pickup_Props[ii].Pickupprop.CurrentBlip != null)
                                            {
                                                objectives[l].mission_Pickup_Props[ii].Pickupprop.CurrentBlip.IsFlashing = true;
                                            }
                                        }

                                    }
                                }
                            }

                        }
                    }

                }
            }
        }
        // Timeout_Objective turns minutes and seconds into an absolute deadline in game time,
        // rather than a duration.
        if (objectiveType == "Timeout_Objective")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            int timeout_min = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Timeout_Min", 0);
            int timeout_sec = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Timeout_Sec", 0);


            Objective objective = new Objective("Timeout_Objective");
            objective.Text = text;
            objective.Text = text;
            objective.Timeout_Min = timeout_min;
            objective.Timeout_Sec = timeout_sec;

            int Timeout_Min_milliseconds = timeout_min * 60 * 1000;
            int Timeout_Sec_milliseconds = timeout_sec * 1000;

            // For example, 1 minute 30 seconds at GameTime 200000 gives 60000 + 30000 + 200000 =
            // 290000. Timeout_Min and Timeout_Sec are stored as well.
            objective.Timeout_Time = Timeout_Min_milliseconds + Timeout_Sec_milliseconds + Game.GameTime;


            objectives.Add(objective);

            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Hint_Objective points the gameplay camera at a position, an actor or a vehicle for
        // Hint_Time seconds, which defaults to 0. Position mode is on by default, and the FOV
        // defaults to 20.
        if (objectiveType == "Hint_Objective")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            int Hint_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Hint_Time", 0);
            float Hint_FOV = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Hint_FOV", 20.0f);
            bool Hint_Use_Position = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Hint_Use_Position", true);
            bool Hint_Use_Actor = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Hint_Use_Actor", false);
            bool Hint_Use_Vehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Hint_Use_Vehicle", false);


            Objective objective = new Objective("Hint_Objective");
            // ObjectiveStartTime records when the hint began.
            objective.ObjectiveStartTime = Game.GameTime;

            objective.Hint_Time = Hint_Time;
            objective.Hint_FOV = Hint_FOV;
            objective.Hint_Use_Position = Hint_Use_Position;
            objective.Hint_Use_Actor = Hint_Use_Actor;
            objective.Hint_Use_Vehicle = Hint_Use_Vehicle;
            objective.ObjectivePosition = objectivePosition;


            objectives.Add(objective);

            // Hint_Time is in seconds and is multiplied by 1000 for the native, so 4 gives 4000
            // ms. The two 1000 values after it are passed as read, and with the default Hint_Time
            // of 0 the duration passed is 0.
            if (objectives[objectives.Count - 1].Hint_Use_Position)
            {
                Function.Call(Hash.SET_GAMEPLAY_HINT_FOV, objective.Hint_FOV);
                Function.Call(Hash.SET_GAMEPLAY_COORD_HINT, objectives[objectives.Count - 1].ObjectivePosition.X, objectives[objectives.Count - 1].ObjectivePosition.Y, objectives[objectives.Count - 1].ObjectivePosition.Z, objectives[objectives.Count - 1].Hint_Time * 1000, 1000, 1000, 0);
            }

            // Each actor linked through NeededForObjectiveHint to this index gets its own hint
            // call with the same FOV. The position, actor and vehicle flags can all be set, and
            // each one runs.
            if (objectives[objectives.Count - 1].Hint_Use_Actor)
            {
                if (objectives.Count > 0)
                {
                    for (int l = 0; l < objectives.Count(); l++)
                    {
                        if (objectives[l].mission_Actors.Count > 0)
                        {
                            for (int ii = 0; ii < objectives[l].mission_Actors.Count; ii++)
                            {
                                if (objectives[l].mission_Actors[ii].NeededForObjectiveHint.Count > 0)
                                {
                                    if (objectives[l].mission_Actors[ii].NeededForObjectiveHint.Contains(objectives.Count - 1))
                                    {
                                        Function.Call(Hash.SET_GAMEPLAY_HINT_FOV, objective.Hint_FOV);
                                        Function.Call(Hash.SET_GAMEPLAY_PED_HINT, objectives[l].mission_Actors[ii].actor, 0.0f, 0.0f, 0.0f, true, objectives[objectives.Count - 1].Hint_Time * 1000, 1000, 1000);
                                    }
                                }



                            }
                        }

                    }
                }
            }
            // The same applies to vehicles linked through NeededForObjectiveHint.
            if (objectives[objectives.Count - 1].Hint_Use_Vehicle)
            {
                if (objectives.Count > 0)
                {
                    for (int l = 0; l < objectives.Count(); l++)
                    {
                        if (objectives[l].mission_Vehicles.Count > 0)
                        {
                            for (int ii = 0; ii < objectives[l].mission_Vehicles.Count; ii++)
                            {
                                if (objectives[l].mission_Vehicles[ii].NeededForObjectiveHint.Count > 0)
                                {
                                    if (objectives[l].mission_Vehicles[ii].NeededForObjectiveHint.Contains(objectives.Count - 1))
                                    {
                                        Function.Call(Hash.SET_GAMEPLAY_HINT_FOV, objective.Hint_FOV);
                                        Function.Call(Hash.SET_GAMEPLAY_VEHICLE_HINT, objectives[l].mission_Vehicles[ii].vehicle, 0.0f, 0.0f, 0.0f, true, objectives[objectives.Count - 1].Hint_Time * 1000, 1000, 1000);
                                    }
                                }



                            }
                        }

                    }
                }
            }
            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Set_Player_Actor_Objective reconfigures the player, a linked actor, or both. Int_Task
        // selects a single task: 0 none, 1 guard, 2 wander, 3 scenario in place, 4 nearest
        // scenario, 5 talking animation, and 99 the task list read below. By default both the
        // player and the actor are used and given task type 0.
        if (objectiveType == "Set_Player_Actor_Objective")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");

            Objective objective = new Objective("Set_Player_Actor_Objective");

            bool SetPlayerActor_Use_Player = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_Use_Player", true);
            bool SetPlayerActor_Player_Controllable = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_Player_Controllable", true);
            bool SetPlayerActor_Player_Can_Exit_Vehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_Player_Can_Exit_Vehicle", false);
            bool SetPlayerActor_Use_Actor = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_Use_Actor", true);
            bool SetPlayerActor_RelationshipGroup_Change = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_RelationshipGroup_Change", false);
            string SetPlayerActor_RelationshipGroup = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_RelationshipGroup", "Neutral");
            bool SetPlayerActor_Invincible_Change = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_Invincible_Change", false);
            bool SetPlayerActor_Invincible = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_Invincible", false);
            bool SetPlayerActor_NewTask = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "SetPlayerActor_NewTask", true);
            // The task fields have defaults: guard and wander range 10, stay in range true,
            // scenario WORLD_HUMAN_TENNIS_PLAYER, talking animation mic_chatter, and a time of 1
            // second.
            int Int_Task = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Int_Task", 0);
            bool Task_Repeat = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_Repeat", true);
            bool Task_Timeout = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_Timeout", false);
            float Task_Guard_Range = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_Guard_Range", 10.0f);
            bool Task_Stay_In_Range = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_Stay_In_Range", true);
            float Task_Wander_Range = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_Wander_Range", 10.0f);
            string Task_Scenario = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Task_Scenario", "WORLD_HUMAN_TENNIS_PLAYER");
            string Task_TalkingAnimation = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Task_TalkingAnimation", "mic_chatter");
            int Task_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_Time", 1);

            objective.Text = text;
            // The start time and every setting are stored on the objective before it is added.
            objective.ObjectiveStartTime = Game.GameTime;
            objective.SetPlayerActor_Use_Player = SetPlayerActor_Use_Player;
            objective.SetPlayerActor_Player_Controllable = SetPlayerActor_Player_Controllable;
            objective.SetPlayerActor_Player_Can_Exit_Vehicle = SetPlayerActor_Player_Can_Exit_Vehicle;
            objective.SetPlayerActor_Use_Actor = SetPlayerActor_Use_Actor;
            objective.SetPlayerActor_RelationshipGroup_Change = SetPlayerActor_RelationshipGroup_Change;
            objective.SetPlayerActor_RelationshipGroup = SetPlayerActor_RelationshipGroup;
            objective.SetPlayerActor_Invincible_Change = SetPlayerActor_Invincible_Change;
            objective.SetPlayerActor_Invincible = SetPlayerActor_Invincible;
            objective.SetPlayerActor_NewTask = SetPlayerActor_NewTask;
            objective.Int_Task = Int_Task;
            objective.Task_Repeat = Task_Repeat;
            objective.Task_Timeout = Task_Timeout;
            objective.Task_Guard_Range = Task_Guard_Range;
            objective.Task_Stay_In_Range = Task_Stay_In_Range;
            objective.Task_Wander_Range = Task_Wander_Range;
            objective.Task_Scenario = Task_Scenario;
            objective.Task_TalkingAnimation = Task_TalkingAnimation;
            objective.Task_Time = Task_Time;
            objective.ObjectivePosition = objectivePosition;

            // Task list entries are read as Task_List[i] followed by the field name, under the
            // objective prefix. For example, the first entry's type is read from
            // Objectives[2]Task_List[0]Type when mission_flow is 2.
            int TaskListCount = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "TaskListCount", 0);
            objectives.Add(objective);

            if (TaskListCount > 0)
            {
                for (int i = 0; i < TaskListCount; i++)
                {
                    string Objective_Task_List_Type = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Type", "Default");
                    // An empty type becomes Default, which, like any unknown type, matches no
                    // case, so that entry adds nothing.
                    if (Objective_Task_List_Type == "")
                    { Objective_Task_List_Type = "Default"; }
                    // Each known type reads its fields and appends one TaskSegment, in file order.
                    // The exceptions are EnterVehicle and VehicleFollowActor, which append one
                    // segment per matching linked entity and none when nothing matches.
                    switch (Objective_Task_List_Type)
                    {
                        case "Pause":
                            float Task_Pause_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_Pause_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_Pause_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            // The timed task types default to a time of 1.
                            int Task_Pause_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "time", 1);

                            objective.TaskList.Add(new TaskSegment(new PauseTask(new Vector3(Task_Pause_Float_X, Task_Pause_Float_Y, Task_Pause_Float_Z), Task_Pause_Time)));
                            break;

                        case "UseMoblePhone":
                            float Task_UseMoblePhone_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_UseMoblePhone_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_UseMoblePhone_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            int Task_UseMoblePhone_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "time", 1);

                            objective.TaskList.Add(new TaskSegment(new UseMoblePhoneTask(new Vector3(Task_UseMoblePhone_Float_X, Task_UseMoblePhone_Float_Y, Task_UseMoblePhone_Float_Z), Task_UseMoblePhone_Time)));
                            break;

                        case "ScenarioTask":
                            float Task_ScenarioTask_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_ScenarioTask_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_ScenarioTask_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            int Task_ScenarioTask_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "time", 1);
                            // The scenario name defaults to NONE.
                            string Task_ScenarioTask_Scenario = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Scenario", "NONE");

                            objective.TaskList.Add(new TaskSegment(new ScenarioTask(new Vector3(Task_ScenarioTask_Float_X, Task_ScenarioTask_Float_Y, Task_ScenarioTask_Float_Z), Task_ScenarioTask_Time, Task_ScenarioTask_Scenario)));
                            break;

                        case "TalkingTask":
                            float Task_TalkingTask_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_TalkingTask_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_TalkingTask_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            int Task_TalkingTask_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "time", 1);


                            objective.TaskList.Add(new TaskSegment(new TalkingTask(new Vector3(Task_TalkingTask_Float_X, Task_TalkingTask_Float_Y, Task_TalkingTask_Float_Z), Task_TalkingTask_Time)));
                            break;
                        case "GestureAnimationTask":
                            float Task_GestureAnimTask_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_GestureAnimTask_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_GestureAnimTask_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            int Task_GestureAnimTask_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "time", 1);
                            string Task_GestureAnimTask_Anim = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "animName", "gesture_come_here_hard");
                            // An empty animation name falls back to gesture_come_here_hard, the
                            // same value used when the key is absent.
                            if (Task_GestureAnimTask_Anim == "")
                            { Task_GestureAnimTask_Anim = "gesture_come_here_hard"; }

                            objective.TaskList.Add(new TaskSegment(new GestureAnimationTask(new Vector3(Task_GestureAnimTask_Float_X, Task_GestureAnimTask_Float_Y, Task_GestureAnimTask_Float_Z), Task_GestureAnimTask_Time, Task_GestureAnimTask_Anim)));
                            break;

                        case "BlockNonTemporaryEvents":
                            float Task_BlockNonTemporaryEvents_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_BlockNonTemporaryEvents_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_BlockNonTemporaryEvents_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            // Block defaults to true for this entry type.
                            bool Task_BlockNonTemporaryEvents_Block = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Block", true);


                            objective.TaskList.Add(new TaskSegment(new BlockEventsTask(new Vector3(Task_BlockNonTemporaryEvents_Float_X, Task_BlockNonTemporaryEvents_Float_Y, Task_BlockNonTemporaryEvents_Float_Z), Task_BlockNonTemporaryEvents_Block)));
                            break;

                        case "HandsUp":
                            float Task_HandsUp_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_HandsUp_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_HandsUp_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            int Task_HandsUp_time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "time", 1);
                            // FacePlayer defaults to true, and the time defaults to 1.
                            bool Task_HandsUp_FacePlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "FacePlayer", true);


                            objective.TaskList.Add(new TaskSegment(new HandsUpTask(new Vector3(Task_HandsUp_Float_X, Task_HandsUp_Float_Y, Task_HandsUp_Float_Z), Task_HandsUp_time, Task_HandsUp_FacePlayer)));
                            break;

                        case "AchieveHeading":
                            float Task_AchieveHeading_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_AchieveHeading_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_AchieveHeading_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            float Task_AchieveHeading_heading = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "heading", 0f);


                            objective.TaskList.Add(new TaskSegment(new AchieveHeadingTask(new Vector3(Task_AchieveHeading_Float_X, Task_AchieveHeading_Float_Y, Task_AchieveHeading_Float_Z), Task_AchieveHeading_heading)));
                            break;

                        case "WalkTo":
                            // WalkTo reads Destination keys instead of Position keys, along with
                            // rotation, speed and a flag for going straight to the coordinate.
                            float Task_WalkTo_DestinationX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "DestinationX", 0f);
                            float Task_WalkTo_DestinationY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "DestinationY", 0f);
                            float Task_WalkTo_DestinationZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "DestinationZ", 0f);
                            float Task_WalkTo_Rotation = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Rotation", 0f);
                            float Task_WalkTo_Speed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Speed", 0f);
                            bool Task_WalkTo_GoStraitToCoord = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "GoStraitToCoord", false);


                            objective.TaskList.Add(new TaskSegment(new WalkToTask(new Vector3(Task_WalkTo_DestinationX, Task_WalkTo_DestinationY, Task_WalkTo_DestinationZ), Task_WalkTo_Rotation, Task_WalkTo_Speed, Task_WalkTo_GoStraitToCoord)));
                            break;

                        case "EnterVehicle":
                            float Task_EnterVehicle_Float_X = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_EnterVehicle_Float_Y = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_EnterVehicle_Float_Z = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            float Task_EnterVehicle_PreSpeed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Speed", 0f);

                            // Seat index and task index both default to -1.
                            int Task_EnterVehicle_SeatIndex = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "SeatIndex", -1);
                            int Task_EnterVehicle_TaskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "TaskIndex", -1);

                            bool Task_EnterVehicle_Warp = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Warp", false);
                            // The vehicle is found among every objective's vehicles through a
                            // NeededForSetPlayerActor entry whose TaskIndex equals this entry's
                            // TaskIndex and whose ObjectiveNumber equals mission_flow. Each match
                            // adds an EnterVehicle segment that holds that mission vehicle; with
                            // no match, the entry is dropped.
                            if (objectives.Count > 0)
                            {
                                for (int l = 0; l < objectives.Count(); l++)
                                {
                                    if (objectives[l].mission_Vehicles.Count > 0)
                                    {
                                        for (int ii = 0; ii < objectives[l].mission_Vehicles.Count; ii++)
                                        {
                                            if (objectives[l].mission_Vehicles[ii].NeededForSetPlayerActor.Count > 0)
                                            {
                                                for (int j = 0; j < objectives[l].mission_Vehicles[ii].NeededForSetPlayerActor.Count; j++)
                                                {
                                                    if (objectives[l].mission_Vehicles[ii].NeededForSetPlayerActor[j].TaskIndex == Task_EnterVehicle_TaskIndex && objectives[l].mission_Vehicles[ii].NeededForSetPlayerActor[j].ObjectiveNumber == mission_flow)
                                                    {
                                                        objective.TaskList.Add(new TaskSegment(new EnterVehicle(new Vector3(Task_EnterVehicle_Float_X, Task_EnterVehicle_Float_Y, Task_EnterVehicle_Float_Z), objectives[l].mission_Vehicles[ii], Task_EnterVehicle_PreSpeed, Task_EnterVehicle_SeatIndex, Task_EnterVehicle_TaskIndex, Task_EnterVehicle_Warp)));
                                                    }


                                                }
                                            }

                                        }
                                    }

                                }
                            }


                            break;

                        case "Drive":
                            float Task_Drive_PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_Drive_PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_Drive_PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            // Drive speed defaults to 0, and every driving flag defaults to false.
                            float Task_Drive_Speed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Speed", 0f);

                            bool Task_Drive_StopBeforeVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "StopBeforeVehicles", false);
                            bool Task_Drive_AvoidVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AvoidVehicles", false);
                            bool Task_Drive_StopBeforeActors = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "StopBeforeActors", false);
                            bool Task_Drive_AvoidEmptyVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AvoidEmptyVehicles", false);
                            bool Task_Drive_AvoidActors = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AvoidActors", false);
                            bool Task_Drive_AvoidObjects = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AvoidObjects", false);
                            bool Task_Drive_StopAtLights = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "StopAtLights", false);
                            bool Task_Drive_UseBlinkers = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "UseBlinkers", false);
                            bool Task_Drive_AllowGoingWrongWay = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AllowGoingWrongWay", false);
                            bool Task_Drive_Reverse = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Reverse", false);
                            bool Task_Drive_TakeShortestPath = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "TakeShortestPath", false);
                            bool Task_Drive_IgnoreRoads = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "IgnoreRoads", false);
                            bool Task_Drive_IgnoreAllPathing = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "IgnoreAllPathing", false);
                            bool Task_Drive_AvoidHighWays = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AvoidHighWays", false);
                            // The flags are passed in the constructor's order, which differs from
                            // the order they are read in: stop-before-actors is passed before
                            // avoid-vehicles.
                            objective.TaskList.Add(new TaskSegment(new Drive(new Vector3(Task_Drive_PositionX, Task_Drive_PositionY, Task_Drive_PositionZ), Task_Drive_Speed, Task_Drive_StopBeforeVehicles, Task_Drive_StopBeforeActors, Task_Drive_AvoidVehicles, Task_Drive_AvoidEmptyVehicles, Task_Drive_AvoidActors, Task_Drive_AvoidObjects, Task_Drive_StopAtLights, Task_Drive_UseBlinkers, Task_Drive_AllowGoingWrongWay, Task_Drive_Reverse, Task_Drive_TakeShortestPath, Task_Drive_IgnoreRoads, Task_Drive_IgnoreAllPathing, Task_Drive_AvoidHighWays)));
                            break;
                        case "VehicleFollowActor":

                            float Task_VehicleFollowActor_PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_VehicleFollowActor_PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_VehicleFollowActor_PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);

                            // minDistance defaults to 10, TaskIndex to 0 and speed to 20. Speed is
                            // read from the key Speed.
                            int Task_VehicleFollowActor_minDistance = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "minDistance", 10);
                            int Task_VehicleFollowActor_TaskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "TaskIndex", 0);
                            float Task_VehicleFollowActor_speed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Speed", 20f);

                            // The followed actor is found the same way as the EnterVehicle
                            // vehicle, through NeededForSetPlayerActorTask entries that match both
                            // TaskIndex and mission_flow.
                            if (objectives.Count > 0)
                            {
                                for (int l = 0; l < objectives.Count(); l++)
                                {
                                    if (objectives[l].mission_Actors.Count > 0)
                                    {
                                        for (int ii = 0; ii < objectives[l].mission_Actors.Count; ii++)
                                        {
                                            if (objectives[l].mission_Actors[ii].NeededForSetPlayerActorTask.Count > 0)
                                            {
                                                for (int j = 0; j < objectives[l].mission_Actors[ii].NeededForSetPlayerActorTask.Count; j++)
                                                {
                                                    if (objectives[l].mission_Actors[ii].NeededForSetPlayerActorTask[j].TaskIndex == Task_VehicleFollowActor_TaskIndex && objectives[l].mission_Actors[ii].NeededForSetPlayerActorTask[j].ObjectiveNumber == mission_flow)
                                                    {
                                                        objective.TaskList.Add(new TaskSegment(new VehicleFollowActor(new Vector3(Task_VehicleFollowActor_PositionX, Task_VehicleFollowActor_PositionY, Task_VehicleFollowActor_PositionZ), objectives[l].mission_Actors[ii], Task_VehicleFollowActor_minDistance, Task_VehicleFollowActor_TaskIndex, Task_VehicleFollowActor_speed)));
                                                    }
                                                }
                                            }

                                        }
                                    }

                                }
                            }
                            break;
                        case "VehicleSubTaskAttackPlayerTask":
                            float Task_VehicleSubTaskAttackPlayerTask_PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_VehicleSubTaskAttackPlayerTask_PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_VehicleSubTaskAttackPlayerTask_PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);

                            // This task type takes only a position.
                            objective.TaskList.Add(new TaskSegment(new VehicleSubTaskAttackPlayerTask(new Vector3(Task_VehicleSubTaskAttackPlayerTask_PositionX, Task_VehicleSubTaskAttackPlayerTask_PositionY, Task_VehicleSubTaskAttackPlayerTask_PositionZ))));
                            break;
                        case "VehicleFollow(Player)":

                            float Task_VehicleFollow_PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_VehicleFollow_PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_VehicleFollow_PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            // This type reads its speed from the key speed in lower case, while
                            // Drive, WalkTo and EnterVehicle read Speed.
                            float Task_VehicleFollow_speed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "speed", 0f);
                            int Task_VehicleFollow_minDistance = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "minDistance", 10);

                            objective.TaskList.Add(new TaskSegment(new VehicleFollowTask(new Vector3(Task_VehicleFollow_PositionX, Task_VehicleFollow_PositionY, Task_VehicleFollow_PositionZ), Task_VehicleFollow_speed, Task_VehicleFollow_minDistance)));
                            break;
                        case "VehicleHeliTask":
                            float Task_VehicleHeli_PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_VehicleHeli_PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_VehicleHeli_PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            float Task_VehicleHeli_speed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "speed", 0f);
                            // The height is read from the key Hight and defaults to 30.
                            int Task_VehicleHeli_Hight = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Hight", 30);
                            bool Task_VehicleHeli_FollowPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "FollowPlayer", false);
                            bool Task_VehicleHeli_AttackPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AttackPlayer", false);
                            bool Task_VehicleHeli_Land = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Land", false);

                            objective.TaskList.Add(new TaskSegment(new VehicleHeliTask(new Vector3(Task_VehicleHeli_PositionX, Task_VehicleHeli_PositionY, Task_VehicleHeli_PositionZ), Task_VehicleHeli_speed, Task_VehicleHeli_Hight, Task_VehicleHeli_FollowPlayer, Task_VehicleHeli_AttackPlayer, Task_VehicleHeli_Land)));
                            break;
                        case "VehiclePlaneTask":
                            float Task_VehiclePlane_PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionX", 0f);
                            float Task_VehiclePlane_PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionY", 0f);
                            float Task_VehiclePlane_PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "PositionZ", 0f);
                            float Task_VehiclePlane_speed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "speed", 0f);
                            float Task_VehiclePlane_Heading = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + i + "]" + "Task_List[" + i + "]" + "Heading", 0f);
                            int Task_VehiclePlane_Hight = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "Hight", 30);
                            bool Task_VehiclePlane_FollowPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "FollowPlayer", false);
                            bool Task_VehiclePlane_AttackPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "AttackPlayer", false);
                            bool Task_VehiclePlane_LandStart = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "LandStart", false);
                            bool Task_VehiclePlane_LandEnd = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Task_List[" + i + "]" + "LandEnd", false);

                            objective.TaskList.Add(new TaskSegment(new VehiclePlaneTask(new Vector3(Task_VehiclePlane_PositionX, Task_VehiclePlane_PositionY, Task_VehiclePlane_PositionZ), Task_VehiclePlane_speed, Task_VehiclePlane_Hight, Task_VehiclePlane_FollowPlayer, Task_VehiclePlane_AttackPlayer, Task_VehiclePlane_LandStart, Task_VehiclePlane_LandEnd)));
                            break;
                    }
                }
            }
            // Actor setup: each actor whose NeededForObjectiveSetPlayerActor contains this
            // objective's index is stored as SetPlayerActor_Ped and then configured. If several
            // actors match, all are configured and the last one stays stored.
            if (SetPlayerActor_Use_Actor)
            {
                if (objectives.Count > 0)
                {
                    for (int l = 0; l < objectives.Count(); l++)
                    {
                        if (objectives[l].mission_Actors.Count > 0)
                        {
                            for (int ii = 0; ii < objectives[l].mission_Actors.Count; ii++)
                            {
                                if (objectives[l].mission_Actors[ii].NeededForObjectiveSetPlayerActor.Count > 0)
                                {
                                    if (objectives[l].mission_Actors[ii].NeededForObjectiveSetPlayerActor.Contains(objectives.Count - 1))
                                    {
                                        objectives[objectives.Count - 1].SetPlayerActor_Ped = objectives[l].mission_Actors[ii].actor;

                                        if (SetPlayerActor_RelationshipGroup_Change)
                                        {
                                            // Each case first removes the actor from any group,
                                            // then assigns the matching group handle created at
                                            // mission start and updates the stored
                                            // Relationship_Group string that Kill_Actors compares
                                            // later. An unknown name leaves the actor unchanged.
                                            switch (SetPlayerActor_RelationshipGroup)
                                            {
                                                case "Friend":

                                                    objectives[l].mission_Actors[ii].actor.LeaveGroup();
                                                    objectives[l].mission_Actors[ii].actor.RelationshipGroup = Friend_Relationship_group;
                                                    objectives[l].mission_Actors[ii].Relationship_Group = "Friend";
                                                    break;
                                                case "Enemy1":

                                                    objectives[l].mission_Actors[ii].actor.LeaveGroup();
                                                    objectives[l].mission_Actors[ii].actor.RelationshipGroup = Enemy_Relationship_Group;
                                                    objectives[l].mission_Actors[ii].Relationship_Group = "Enemy1";

                                                    break;
                                                case "Enemy2":

                                                    objectives[l].mission_Actors[ii].actor.LeaveGroup();
                                                    objectives[l].mission_Actors[ii].actor.RelationshipGroup = Enemy_Relationship_Group_Two;
                                                    objectives[l].mission_Actors[ii].Relationship_Group = "Enemy2";
                                                    break;
                                                case "Enemy1/Pickup":

                                                    // Enemy1/Pickup uses the same relationship group as
                                                    // Enemy1; only the stored string differs, and that
                                                    // string is what Kill_Actors uses to tell them
                                                    // apart.
                                                    objectives[l].mission_Actors[ii].actor.LeaveGroup();
                                                    objectives[l].mission_Actors[ii].actor.RelationshipGroup = Enemy_Relationship_Group;
                                                    objectives[l].mission_Actors[ii].Relationship_Group = "Enemy1/Pickup";

                                                    break;
                                                case "Neutral":

                                                    objectives[l].mission_Actors[ii].actor.LeaveGroup();
                                                    objectives[l].mission_Actors[ii].actor.RelationshipGroup = Neutral_Relationship_group;
                                                    objectives[l].mission_Actors[ii].Relationship_Group = "Neutral";
                                                    break;
                                                case "Companion":

                                                    objectives[l].mission_Actors[ii].actor.LeaveGroup();
                                                    objectives[l].mission_Actors[ii].actor.RelationshipGroup = Companion_Relationship_group;
                                                    objectives[l].mission_Actors[ii].Relationship_Group = "Companion";

                                                    // A companion also joins the player's group and is
                                                    // set never to leave it, so it uses the group
                                                    // formation set up at mission start.
                                                    int group = Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player);
                                                    Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, objectives[l].mission_Actors[ii].actor, group);
                                                    Function.Call(Hash.SET_PED_NEVER_LEAVES_GROUP, objectives[l].mission_Actors[ii].actor, true);
                                                    break;
                                            }

                                        }
                                        if (SetPlayerActor_Invincible_Change)
                                        {

                                            // Invincibility is changed only when the change flag
                                            // is set; otherwise the actor keeps its current state.
                                            objectives[l].mission_Actors[ii].actor.IsInvincible = SetPlayerActor_Invincible;
                                        }
                                        if (SetPlayerActor_NewTask)
                                        {
                                            // A scenario in progress is cleared immediately before
                                            // the new task. Other running tasks are not cleared
                                            // first.
                                            if (Function.Call<bool>(Hash.IS_PED_USING_ANY_SCENARIO, objectives[l].mission_Actors[ii].actor))
                                            {
                                                Function.Call(Hash.CLEAR_PED_TASKS_IMMEDIATELY, objectives[l].mission_Actors[ii].actor);
                                            }

                                            switch (Int_Task)
                                            {
                                                case 0:
                                                    break;
                                                case 1:
                                                    // Guarding uses Task_Guard_Range, a fixed value of
                                                    // 10, and the stay-in-range flag.
                                                    Function.Call(Hash.TASK_GUARD_CURRENT_POSITION, objectives[l].mission_Actors[ii].actor, Task_Guard_Range, 10f, Task_Stay_In_Range);
                                                    break;
                                                case 2:
                                                    // Wandering is centred on the actor's current
                                                    // position, with radius Task_Wander_Range.
                                                    objectives[l].mission_Actors[ii].actor.Task.WanderAround(objectives[l].mission_Actors[ii].actor.Position, Task_Wander_Range);
                                                    break;
                                                case 3:
                                                    Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, objectives[l].mission_Actors[ii].actor, Task_Scenario, -1, 0);
                                                    break;
                                                case 4:
                                                    // Looks for a scenario within 1000 of the actor's
                                                    // own position.
                                                    Function.Call(Hash.TASK_USE_NEAREST_SCENARIO_TO_COORD, objectives[l].mission_Actors[ii].actor, objectives[l].mission_Actors[ii].actor.Position.X, objectives[l].mission_Actors[ii].actor.Position.Y, objectives[l].mission_Actors[ii].actor.Position.Z, 1000.0f, 0);
                                                    break;
                                                case 5:
                                                    // Case 5 picks the dictionary from the animation
                                                    // name. mic_chatter plays only that mp_facial clip;
                                                    // names in the gesture list play mic_chatter plus
                                                    // the gesture from gestures@m@standing@fat; names in
                                                    // the swat list play from swat. An unlisted name
                                                    // plays nothing, and the duration is Task_Time times
                                                    // 1000, so the default 1 gives 1000 ms.
                                                    if (Task_TalkingAnimation == "mic_chatter")
                                                    {
                                                        Function.Call(Hash.TASK_PLAY_ANIM, objectives[l].mission_Actors[ii].actor, "mp_facial", "mic_chatter", 8.0f, -8.0f, Task_Time * 1000, 32, 0.1f, 0, 0, 0);

                                                    }
                                                    if (Task_TalkingAnimation == "gesture_come_here_hard" || Task_TalkingAnimation == "gesture_come_here_soft" || Task_TalkingAnimation == "gesture_bring_it_on" || Task_TalkingAnimation == "gesture_bye_hard" || Task_TalkingAnimation ==
                                                    "gesture_why_left" || Task_TalkingAnimation == "gesture_easy_now" || Task_TalkingAnimation == "gesture_you_hard" || Task_TalkingAnimation == "gesture_damn" || Task_TalkingAnimation == "gesture_me" || Task_TalkingAnimation == "gesture_i_will" ||
                                                    Task_TalkingAnimation == "gesture_nod_no_soft" || Task_TalkingAnimation == "gesture_nod_no_hard" || Task_TalkingAnimation == "gesture_me_hard" || Task_TalkingAnimation == "gesture_hello" || Task_TalkingAnimation == "gesture_nod_yes_hard" ||
                                                    Task_TalkingAnimation == "gesture_you_soft" || Task_TalkingAnimation == "gesture_nod_yes_soft" || Task_TalkingAnimation == "gesture_displeased" || Task_TalkingAnimation == "getsure_its_mine" || Task_TalkingAnimation == "gesture_head_no" || Task_TalkingAnimation == "gesture_pleased" ||
                                                    Task_TalkingAnimation == "gesture_point" || Task_TalkingAnimation == "gesture_what_hard" || Task_TalkingAnimation == "gesture_hand_right" || Task_TalkingAnimation == "gesture_shrug_hard" || Task_TalkingAnimation == "gesture_shrug_soft" || Task_TalkingAnimation == "gesture_no_way" || Task_TalkingAnimation == "gesture_hand_left" || Task_TalkingAnimation == "gesture_what_soft" || Task_TalkingAnimation == "gesture_hand_down" || Task_TalkingAnimation == "gesture_why")
                                                    {
                                                        Function.Call(Hash.TASK_PLAY_ANIM, objectives[l].mission_Actors[ii].actor, "mp_facial", "mic_chatter", 8.0f, -8.0f, Task_Time * 1000, 32, 0.1f, 0, 0, 0);
                                                        Function.Call(Hash.TASK_PLAY_ANIM, objectives[l].mission_Actors[ii].actor, "gestures@m@standing@fat", Task_TalkingAnimation, 4.0f, -2.0f, Task_Time * 1000, 16, 0.0f, 0, 0, 0);

                                                    }
                                                    if (Task_TalkingAnimation == "understood" || Task_TalkingAnimation == "you_back" || Task_TalkingAnimation == "freeze" || Task_TalkingAnimation == "you_left" || Task_TalkingAnimation == "go_fwd" || Task_TalkingAnimation == "you_right" || Task_TalkingAnimation == "rally_point" || Task_TalkingAnimation == "you_fwd" || Task_TalkingAnimation == "come")
                                                    {
                                                        Function.Call(Hash.TASK_PLAY_ANIM, objectives[l].mission_Actors[ii].actor, "swat", Task_TalkingAnimation, 4.0f, -2.0f, Task_Time * 1000, 16, 0.0f, 0, 0, 0);
                                                    }
                                                    break;

                                                case 99:
                                                    // Case 99 hands the whole parsed TaskList to
                                                    // LoadTask, with Task_Repeat deciding whether it
                                                    // repeats. Any Int_Task value not listed here does
                                                    // nothing.
                                                    LoadTask(objectives[l].mission_Actors[ii].actor, objective.TaskList, Task_Repeat);
                                                    break;
                                            }
                                        }
                                    }
                                }

                            }
                        }

                    }
                }
            }
            // Player setup runs after the actor setup and uses the same task settings, so with
            // both flags set, the player and the actor receive the same task.
            if (SetPlayerActor_Use_Player)
            {
                // When the player may exit, the current vehicle's doors are set with lock state 1.
                // The call is skipped if the player is on foot.
                if (SetPlayerActor_Player_Can_Exit_Vehicle)
                {
                    if (Game.Player.Character.IsInVehicle())
                    {
                        Function.Call(Hash.SET_VEHICLE_DOORS_LOCKED, Game.Player.Character.CurrentVehicle, 1);
                    }
                }
                // Invincibility is applied both to the ped and through SET_PLAYER_INVINCIBLE.
                if (SetPlayerActor_Invincible_Change)
                {
                    Game.Player.Character.IsInvincible = SetPlayerActor_Invincible;
                    Function.Call(Hash.SET_PLAYER_INVINCIBLE, Game.Player, SetPlayerActor_Invincible);
                }
                // Giving control back also issues Task.Wait(0) to the player ped. When the flag is
                // false, control is taken away instead.
                if (SetPlayerActor_Player_Controllable)
                {
                    Game.Player.CanControlCharacter = true;
                    Game.Player.Character.Task.Wait(0);
                }
                if (!SetPlayerActor_Player_Controllable)
                {
                    Game.Player.CanControlCharacter = false;
                }
                if (SetPlayerActor_NewTask)
                {
                    // As with actors, only a running scenario is cleared before the new task.
                    if (Function.Call<bool>(Hash.IS_PED_USING_ANY_SCENARIO, Game.Player.Character))
                    {
                        Function.Call(Hash.CLEAR_PED_TASKS_IMMEDIATELY, Game.Player.Character);
                    }

                    // This is the same task table as for actors, with the player ped as the
                    // target.
                    switch (Int_Task)
                    {
                        case 0:
                            break;
                        case 1:
                            Function.Call(Hash.TASK_GUARD_CURRENT_POSITION, Game.Player.Character, Task_Guard_Range, 10f, Task_Stay_In_Range);
                            break;
                        case 2:
                            Game.Player.Character.Task.WanderAround(Game.Player.Character.Position, Task_Wander_Range);
                            break;
                        case 3:
                            Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, Game.Player.Character, Task_Scenario, -1, 0);
                            break;
                        case 4:
                            Function.Call(Hash.TASK_USE_NEAREST_SCENARIO_TO_COORD, Game.Player.Character, Game.Player.Character.Position.X, Game.Player.Character.Position.Y, Game.Player.Character.Position.Z, 1000.0f, 0);
                            break;
                        case 5:
                            if (Task_TalkingAnimation == "mic_chatter")
                            {
                                Function.Call(Hash.TASK_PLAY_ANIM, Game.Player.Character, "mp_facial", "mic_chatter", 8.0f, -8.0f, Task_Time * 1000, 32, 0.1f, 0, 0, 0);

                            }
                            if (Task_TalkingAnimation == "gesture_come_here_hard" || Task_TalkingAnimation == "gesture_come_here_soft" || Task_TalkingAnimation == "gesture_bring_it_on" || Task_TalkingAnimation == "gesture_bye_hard" || Task_TalkingAnimation ==
                            "gesture_why_left" || Task_TalkingAnimation == "gesture_easy_now" || Task_TalkingAnimation == "gesture_you_hard" || Task_TalkingAnimation == "gesture_damn" || Task_TalkingAnimation == "gesture_me" || Task_TalkingAnimation == "gesture_i_will" ||
                            Task_TalkingAnimation == "gesture_nod_no_soft" || Task_TalkingAnimation == "gesture_nod_no_hard" || Task_TalkingAnimation == "gesture_me_hard" || Task_TalkingAnimation == "gesture_hello" || Task_TalkingAnimation == "gesture_nod_yes_hard" ||
                            Task_TalkingAnimation == "gesture_you_soft" || Task_TalkingAnimation == "gesture_nod_yes_soft" || Task_TalkingAnimation == "gesture_displeased" || Task_TalkingAnimation == "getsure_its_mine" || Task_TalkingAnimation == "gesture_head_no" || Task_TalkingAnimation == "gesture_pleased" ||
                            Task_TalkingAnimation == "gesture_point" || Task_TalkingAnimation == "gesture_what_hard" || Task_TalkingAnimation == "gesture_hand_right" || Task_TalkingAnimation == "gesture_shrug_hard" || Task_TalkingAnimation == "gesture_shrug_soft" || Task_TalkingAnimation == "gesture_no_way" || Task_TalkingAnimation == "gesture_hand_left" || Task_TalkingAnimation == "gesture_what_soft" || Task_TalkingAnimation == "gesture_hand_down" || Task_TalkingAnimation == "gesture_why")
                            {
                                Function.Call(Hash.TASK_PLAY_ANIM, Game.Player.Character, "mp_facial", "mic_chatter", 8.0f, -8.0f, Task_Time * 1000, 32, 0.1f, 0, 0, 0);
                                Function.Call(Hash.TASK_PLAY_ANIM, Game.Player.Character, "gestures@m@standing@fat", Task_TalkingAnimation, 4.0f, -2.0f, Task_Time * 1000, 16, 0.0f, 0, 0, 0);

                            }
                            if (Task_TalkingAnimation == "understood" || Task_TalkingAnimation == "you_back" || Task_TalkingAnimation == "freeze" || Task_TalkingAnimation == "you_left" || Task_TalkingAnimation == "go_fwd" || Task_TalkingAnimation == "you_right" || Task_TalkingAnimation == "rally_point" || Task_TalkingAnimation == "you_fwd" || Task_TalkingAnimation == "come")
                            {
                                Function.Call(Hash.TASK_PLAY_ANIM, Game.Player.Character, "swat", Task_TalkingAnimation, 4.0f, -2.0f, Task_Time * 1000, 16, 0.0f, 0, 0, 0);
                            }
                            break;

                        case 99:
                            LoadTask(Game.Player.Character, objective.TaskList, Task_Repeat);
                            break;
                    }
                }
            }

            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);

        }
        // Cutscenes_Objective hides the radar at once, and nothing in this branch turns it back
        // on. The camera flags can be combined, and each one creates its own camera, in the order
        // below.
        if (objectiveType == "Cutscenes_Objective")
        {
            Function.Call(Hash.DISPLAY_RADAR, false);
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            // Cutscenes_Time defaults to 5 and the transition time to 0, both in seconds. The
            // follow distance defaults to 10, the height to 1 and the angle to 0.
            int cutscenes_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Time", 5);
            int cutscenes_Trans_Time = missionData.GetValue<int>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Trans_Time", 0);
            float cutscenes_FOV = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_FOV", 20.0f);
            CameraShake cutscenes_Shake = missionData.GetValue<CameraShake>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Shake", CameraShake.Hand);
            float cutscenes_Amplitude = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Amplitude", 0f);
            bool cutscenes_FadeOut = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_FadeOut", false);
            bool cutscenes_FadeIn = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_FadeIn", false);
            bool cutscenes_End = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_End", false);
            bool cutscenes_Point_At_Position = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Point_At_Position", false);
            bool cutscenes_Point_At_Player = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Point_At_Player", false);
            bool cutscenes_Point_At_Actor = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Point_At_Actor", false);
            bool cutscenes_Point_At_Vehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Point_At_Vehicle", false);
            bool cutscenes_Follow_Player = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Follow_Player", false);
            bool cutscenes_Follow_Actor = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Follow_Actor", false);
            bool cutscenes_Follow_Vehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Follow_Vehicle", false);
            float cutscenes_Follow_Distancee = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Follow_Distancee", 10.0f);
            float cutscenes_Follow_Hieght = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Follow_Hieght", 1.0f);
            float cutscenes_Follow_Angle = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Cutscenes_Follow_Angle", 0f);


            Objective objective = new Objective("Cutscenes_Objective");

            objective.Text = text;
            objective.ObjectiveStartTime = Game.GameTime;
            objective.Cutscenes_Time = cutscenes_Time;
            objective.Cutscenes_Trans_Time = cutscenes_Trans_Time;
            objective.Cutscenes_FOV = cutscenes_FOV;
            objective.Cutscenes_Shake = cutscenes_Shake;
            objective.Cutscenes_Amplitude = cutscenes_Amplitude;
            objective.Cutscenes_FadeOut = cutscenes_FadeOut;
            objective.Cutscenes_FadeIn = cutscenes_FadeIn;
            objective.Cutscenes_End = cutscenes_End;
            objective.Cutscenes_Point_At_Position = cutscenes_Point_At_Position;
            objective.Cutscenes_Point_At_Player = cutscenes_Point_At_Player;
            objective.Cutscenes_Point_At_Actor = cutscenes_Point_At_Actor;
            objective.Cutscenes_Point_At_Vehicle = cutscenes_Point_At_Vehicle;
            objective.Cutscenes_Follow_Player = cutscenes_Follow_Player;
            objective.Cutscenes_Follow_Actor = cutscenes_Follow_Actor;
            objective.Cutscenes_Follow_Vehicle = cutscenes_Follow_Vehicle;
            objective.Cutscenes_Follow_Distancee = cutscenes_Follow_Distancee;
            objective.Cutscenes_Follow_Hieght = cutscenes_Follow_Hieght;
            objective.Cutscenes_Follow_Angle = cutscenes_Follow_Angle;
            objective.ObjectivePosition = objectivePosition;


            objectives.Add(objective);

            // The fade-out is started before the fade-in, so with both flags set the fade-in is
            // started right after the fade-out begins.
            if (cutscenes_FadeOut)
            {

                Game.FadeScreenOut(1500);
            }
            if (cutscenes_FadeIn)
            {
                Game.FadeScreenIn(1500);
            }
            // Camera placement: angle = 90 - Follow_Angle in degrees, then x = X + d cos(-angle)
            // and y = Y - d sin(-angle). With Follow_Angle 0 and d 10 that gives x = X and y = Y +
            // 10; with Follow_Angle 90 it gives x = X + 10 and y = Y. The camera is raised by
            // Follow_Hieght.
            if (cutscenes_Point_At_Position)
            {


                Camera mainCamera = Function.Call<Camera>(Hash.GET_RENDERING_CAM);
                Vector3 cameraLocation = objectivePosition;
                cameraLocation.Z += cutscenes_Follow_Hieght;
                float fromDistance = cutscenes_Follow_Distancee;
                float angle = 0;
                angle += 90;
                angle -= cutscenes_Follow_Angle;

                //First , calculate the location of the camera
                float x = cameraLocation.X + fromDistance * (float)System.Math.Cos(-angle * System.Math.PI / 180);
                float y = cameraLocation.Y - fromDistance * (float)System.Math.Sin(-angle * System.Math.PI / 180);

                // The new camera starts with the rotation of the camera now rendering, then has
                // the shake applied and is pointed at the target.
                var startingCamera = World.CreateCamera(new Vector3(x, y, cameraLocation.Z), new Vector3(mainCamera.Rotation.X, mainCamera.Rotation.Y, mainCamera.Rotation.Z), cutscenes_FOV);

                startingCamera.Shake(cutscenes_Shake, cutscenes_Amplitude);

                startingCamera.PointAt(objectivePosition);

                // A transition time of 0 switches to script cameras at once. Any other value
                // interpolates from the rendering camera over Trans_Time times 1000 ms, so 2 gives
                // 2000 ms.
                if (cutscenes_Trans_Time == 0)
                {
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 0, 1, 0, 0);
                }
                if (cutscenes_Trans_Time != 0)
                {
                    Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, startingCamera, mainCamera, (cutscenes_Trans_Time * 1000), true, true);
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 1, cutscenes_Trans_Time * 1000, 1, 0, 0);
                }
            }


            // Same placement around the objective position, but this camera looks at the player
            // instead of the position. It is not attached, so it does not move with the player.
            if (cutscenes_Point_At_Player)
            {


                Camera mainCamera = Function.Call<Camera>(Hash.GET_RENDERING_CAM);
                Vector3 cameraLocation = objectivePosition;
                cameraLocation.Z += cutscenes_Follow_Hieght;
                float fromDistance = cutscenes_Follow_Distancee;
                float angle = 0;
                angle += 90;
                angle -= cutscenes_Follow_Angle;

                //First , calculate the location of the camera
                float x = cameraLocation.X + fromDistance * (float)System.Math.Cos(-angle * System.Math.PI / 180);
                float y = cameraLocation.Y - fromDistance * (float)System.Math.Sin(-angle * System.Math.PI / 180);

                var startingCamera = World.CreateCamera(new Vector3(x, y, cameraLocation.Z), new Vector3(mainCamera.Rotation.X, mainCamera.Rotation.Y, mainCamera.Rotation.Z), cutscenes_FOV);

                startingCamera.Shake(cutscenes_Shake, cutscenes_Amplitude);

                startingCamera.PointAt(Game.Player.Character);

                if (cutscenes_Trans_Time == 0)
                {
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 0, 1, 0, 0);
                }
                if (cutscenes_Trans_Time != 0)
                {
                    Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, startingCamera, mainCamera, (cutscenes_Trans_Time * 1000), true, true);
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 1, cutscenes_Trans_Time * 1000, 1, 0, 0);
                }
            }


            // Actors are found through NeededForObjectiveCutscene entries equal to this index.
            // Each match creates a camera placed around the objective position and pointed at that
            // actor, so several matches create several cameras.
            if (cutscenes_Point_At_Actor)
            {
                foreach (var ownerObjective in objectives)
                {
                    if (ownerObjective.mission_Actors.Count > 0)
                    {
                        for (int i = 0; i < ownerObjective.mission_Actors.Count; i++)
                        {
                            if (ownerObjective.mission_Actors[i].NeededForObjectiveCutscene.Count > 0)
                            {
                                for (int j = 0; j < ownerObjective.mission_Actors[i].NeededForObjectiveCutscene.Count; j++)
                                {
                                    if (ownerObjective.mission_Actors[i].NeededForObjectiveCutscene[j] == objectives.Count - 1)
                                    {
                                        Camera mainCamera = Function.Call<Camera>(Hash.GET_RENDERING_CAM);
                                        Vector3 cameraLocation = objectivePosition;
                                        cameraLocation.Z += cutscenes_Follow_Hieght;
                                        float fromDistance = cutscenes_Follow_Distancee;
                                        float angle = 0;
                                        angle += 90;
                                        angle -= cutscenes_Follow_Angle;

                                        //First , calculate the location of the camera
                                        float x = cameraLocation.X + fromDistance * (float)System.Math.Cos(-angle * System.Math.PI / 180);
                                        float y = cameraLocation.Y - fromDistance * (float)System.Math.Sin(-angle * System.Math.PI / 180);

                                        var startingCamera = World.CreateCamera(new Vector3(x, y, cameraLocation.Z), new Vector3(mainCamera.Rotation.X, mainCamera.Rotation.Y, mainCamera.Rotation.Z), cutscenes_FOV);

                                        startingCamera.Shake(cutscenes_Shake, cutscenes_Amplitude);

                                        startingCamera.PointAt(ownerObjective.mission_Actors[i].actor);

                                        if (cutscenes_Trans_Time == 0)
                                        {
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 0, 1, 0, 0);
                                        }
                                        if (cutscenes_Trans_Time != 0)
                                        {
                                            Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, startingCamera, mainCamera, (cutscenes_Trans_Time * 1000), true, true);
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 1, cutscenes_Trans_Time * 1000, 1, 0, 0);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // The same applies to vehicles linked through NeededForObjectiveCutscene.
            if (cutscenes_Point_At_Vehicle)
            {
                foreach (var ownerObjective in objectives)
                {
                    if (ownerObjective.mission_Vehicles.Count > 0)
                    {
                        for (int i = 0; i < ownerObjective.mission_Vehicles.Count; i++)
                        {
                            if (ownerObjective.mission_Vehicles[i].NeededForObjectiveCutscene.Count > 0)
                            {
                                for (int j = 0; j < ownerObjective.mission_Vehicles[i].NeededForObjectiveCutscene.Count; j++)
                                {
                                    if (ownerObjective.mission_Vehicles[i].NeededForObjectiveCutscene[j] == objectives.Count - 1)
                                    {
                                        Camera mainCamera = Function.Call<Camera>(Hash.GET_RENDERING_CAM);
                                        Vector3 cameraLocation = objectivePosition;
                                        cameraLocation.Z += cutscenes_Follow_Hieght;
                                        float fromDistance = cutscenes_Follow_Distancee;
                                        float angle = 0;
                                        angle += 90;
                                        angle -= cutscenes_Follow_Angle;

                                        //First , calculate the location of the camera
                                        float x = cameraLocation.X + fromDistance * (float)System.Math.Cos(-angle * System.Math.PI / 180);
                                        float y = cameraLocation.Y - fromDistance * (float)System.Math.Sin(-angle * System.Math.PI / 180);

                                        var startingCamera = World.CreateCamera(new Vector3(x, y, cameraLocation.Z), new Vector3(mainCamera.Rotation.X, mainCamera.Rotation.Y, mainCamera.Rotation.Z), cutscenes_FOV);

                                        startingCamera.Shake(cutscenes_Shake, cutscenes_Amplitude);

                                        startingCamera.PointAt(ownerObjective.mission_Vehicles[i].vehicle);

                                        if (cutscenes_Trans_Time == 0)
                                        {
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 0, 1, 0, 0);
                                        }
                                        if (cutscenes_Trans_Time != 0)
                                        {
                                            Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, startingCamera, mainCamera, (cutscenes_Trans_Time * 1000), true, true);
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 1, cutscenes_Trans_Time * 1000, 1, 0, 0);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // Follow mode places the camera around the player's current position rather than the
            // objective position, points it at the player, and attaches it using the difference
            // between the camera and player positions. With angle 0, distance 10 and height 1,
            // that offset is (0, 10, 1).
            if (cutscenes_Follow_Player)
            {
                Camera mainCamera = Function.Call<Camera>(Hash.GET_RENDERING_CAM);
                Vector3 cameraLocation = Game.Player.Character.Position;
                cameraLocation.Z += cutscenes_Follow_Hieght;
                float fromDistance = cutscenes_Follow_Distancee;
                float angle = 0;
                angle += 90;
                angle -= cutscenes_Follow_Angle;
                //First , calculate the location of the camera
                float x = cameraLocation.X + fromDistance * (float)System.Math.Cos(-angle * System.Math.PI / 180);
                float y = cameraLocation.Y - fromDistance * (float)System.Math.Sin(-angle * System.Math.PI / 180);

                //Then calculate the offset from the entity to init the camera at this location
                var startingCamera = World.CreateCamera(new Vector3(x, y, cameraLocation.Z), new Vector3(mainCamera.Rotation.X, mainCamera.Rotation.Y, mainCamera.Rotation.Z), cutscenes_FOV);

                startingCamera.Shake(cutscenes_Shake, cutscenes_Amplitude);

                startingCamera.PointAt(Game.Player.Character);

                Vector3 cameraOffset = new Vector3(x, y, cameraLocation.Z) - Game.Player.Character.Position;

                startingCamera.AttachTo(Game.Player.Character, 0, cameraOffset);

                if (cutscenes_Trans_Time == 0)
                {
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 0, 1, 0, 0);
                }
                if (cutscenes_Trans_Time != 0)
                {
                    Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, startingCamera, mainCamera, (cutscenes_Trans_Time * 1000), true, true);
                    Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 1, cutscenes_Trans_Time * 1000, 1, 0, 0);
                }
            }
            // The same follow placement is used around each linked actor, measured from that
            // actor's position.
            if (cutscenes_Follow_Actor)
            {
                foreach (var ownerObjective in objectives)
                {
                    if (ownerObjective.mission_Actors.Count > 0)
                    {
                        for (int i = 0; i < ownerObjective.mission_Actors.Count; i++)
                        {
                            if (ownerObjective.mission_Actors[i].NeededForObjectiveCutscene.Count > 0)
                            {
                                for (int j = 0; j < ownerObjective.mission_Actors[i].NeededForObjectiveCutscene.Count; j++)
                                {
                                    if (ownerObjective.mission_Actors[i].NeededForObjectiveCutscene[j] == objectives.Count - 1)
                                    {
                                        Camera mainCamera = Function.Call<Camera>(Hash.GET_RENDERING_CAM);
                                        Vector3 cameraLocation = ownerObjective.mission_Actors[i].actor.Position;
                                        cameraLocation.Z += cutscenes_Follow_Hieght;
                                        float fromDistance = cutscenes_Follow_Distancee;
                                        float angle = 0;
                                        angle += 90;
                                        angle -= cutscenes_Follow_Angle;
                                        //First , calculate the location of the camera
                                        float x = cameraLocation.X + fromDistance * (float)System.Math.Cos(-angle * System.Math.PI / 180);
                                        float y = cameraLocation.Y - fromDistance * (float)System.Math.Sin(-angle * System.Math.PI / 180);

                                        //Then calculate the offset from the entity to init the camera at this location
                                        var startingCamera = World.CreateCamera(new Vector3(x, y, cameraLocation.Z), new Vector3(mainCamera.Rotation.X, mainCamera.Rotation.Y, mainCamera.Rotation.Z), cutscenes_FOV);

                                        startingCamera.Shake(cutscenes_Shake, cutscenes_Amplitude);

                                        startingCamera.PointAt(ownerObjective.mission_Actors[i].actor);

                                        Vector3 cameraOffset = new Vector3(x, y, cameraLocation.Z) - ownerObjective.mission_Actors[i].actor.Position;

                                        startingCamera.AttachTo(ownerObjective.mission_Actors[i].actor, 0, cameraOffset);

                                        if (cutscenes_Trans_Time == 0)
                                        {
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 0, 1, 0, 0);
                                        }
                                        if (cutscenes_Trans_Time != 0)
                                        {
                                            Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, startingCamera, mainCamera, (cutscenes_Trans_Time * 1000), true, true);
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 1, cutscenes_Trans_Time * 1000, 1, 0, 0);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // The same follow placement is used for each linked vehicle. This attach call has no
            // bone argument, unlike the ped versions.
            if (cutscenes_Follow_Vehicle)
            {
                foreach (var ownerObjective in objectives)
                {
                    if (ownerObjective.mission_Vehicles.Count > 0)
                    {
                        for (int i = 0; i < ownerObjective.mission_Vehicles.Count; i++)
                        {
                            if (ownerObjective.mission_Vehicles[i].NeededForObjectiveCutscene.Count > 0)
                            {
                                for (int j = 0; j < ownerObjective.mission_Vehicles[i].NeededForObjectiveCutscene.Count; j++)
                                {
                                    if (ownerObjective.mission_Vehicles[i].NeededForObjectiveCutscene[j] == objectives.Count - 1)
                                    {
                                        Camera mainCamera = Function.Call<Camera>(Hash.GET_RENDERING_CAM);
                                        Vector3 cameraLocation = ownerObjective.mission_Vehicles[i].vehicle.Position;
                                        cameraLocation.Z += cutscenes_Follow_Hieght;
                                        float fromDistance = cutscenes_Follow_Distancee;
                                        float angle = 0;
                                        angle += 90;
                                        angle -= cutscenes_Follow_Angle;

                                        //First , calculate the location of the camera
                                        float x = cameraLocation.X + fromDistance * (float)System.Math.Cos(-angle * System.Math.PI / 180);
                                        float y = cameraLocation.Y - fromDistance * (float)System.Math.Sin(-angle * System.Math.PI / 180);

                                        var startingCamera = World.CreateCamera(new Vector3(x, y, cameraLocation.Z), new Vector3(mainCamera.Rotation.X, mainCamera.Rotation.Y, mainCamera.Rotation.Z), cutscenes_FOV);

                                        startingCamera.Shake(cutscenes_Shake, cutscenes_Amplitude);

                                        startingCamera.PointAt(ownerObjective.mission_Vehicles[i].vehicle);

                                        Vector3 cameraOffset = new Vector3(x, y, cameraLocation.Z) - ownerObjective.mission_Vehicles[i].vehicle.Position;

                                        startingCamera.AttachTo(ownerObjective.mission_Vehicles[i].vehicle, cameraOffset);

                                        if (cutscenes_Trans_Time == 0)
                                        {
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 0, 0, 1, 0, 0);
                                        }
                                        if (cutscenes_Trans_Time != 0)
                                        {
                                            Function.Call(Hash.SET_CAM_ACTIVE_WITH_INTERP, startingCamera, mainCamera, (cutscenes_Trans_Time * 1000), true, true);
                                            Function.Call(Hash.RENDER_SCRIPT_CAMS, 1, 1, cutscenes_Trans_Time * 1000, 1, 0, 0);
                                        }
                                    }
                                }
                            }

                        }
                    }
                }
            }
            // Ending destroys every camera, including any created earlier in this same call, and
            // returns rendering to the gameplay camera. CutsceneCam is cleared as well.
            if (cutscenes_End)
            {
                World.DestroyAllCameras();
                World.RenderingCamera = null;
                if (CutsceneCam != null)
                {
                    CutsceneCam = null;
                }
            }

            // The subtitle and spawning come after all camera work.
            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Mission_Settings_Objective applies its settings immediately, before the objective is
        // added. The start and stop flags for music, night vision and see-through all default to
        // true, and each stop runs after its start, so a step without those keys ends with music
        // stopped and both visions off.
        if (objectiveType == "Mission_Settings_Objective")
        {
            string MissionSettings_TimesOfDay = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_TimesOfDay", "Current");
            string MissionSettings_Weather = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_Weather", "Current");
            string MissionSettings_WantedLevel = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_WantedLevel", "Current");
            string MissionSettings_SetWantedLevelNow = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_SetWantedLevelNow", "Current");
            bool MissionSettings_ClearWatedLevelNow = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_ClearWatedLevelNow", false);
            string MissionSettings_Music = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_Music", "AH3B_BURNTOUT_RT");
            bool MissionSettings_StartMusic = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_StartMusic", true);
            bool MissionSettings_StopMusic = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_StopMusic", true);
            bool MissionSettings_StartNightvision = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_StartNightvision", true);
            bool MissionSettings_StopNightvision = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_StopNightvision", true);
            bool MissionSettings_StartSeethrough = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_StartSeethrough", true);
            bool MissionSettings_StopSeethrough = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "MissionSettings_StopSeethrough", true);

            Objective objective = new Objective("Mission_Settings_Objective");

            objective.MissionSettings_TimesOfDay = MissionSettings_TimesOfDay;
            objective.MissionSettings_Weather = MissionSettings_Weather;
            objective.MissionSettings_WantedLevel = MissionSettings_WantedLevel;
            objective.MissionSettings_SetWantedLevelNow = MissionSettings_SetWantedLevelNow;
            objective.MissionSettings_StartNightvision = MissionSettings_StartNightvision;
            objective.MissionSettings_StopNightvision = MissionSettings_StopNightvision;
            objective.MissionSettings_StartSeethrough = MissionSettings_StartSeethrough;
            objective.MissionSettings_StopSeethrough = MissionSettings_StopSeethrough;
            objective.MissionSettings_Music = MissionSettings_Music;
            objective.MissionSettings_StartMusic = MissionSettings_StartMusic;
            objective.MissionSettings_StopMusic = MissionSettings_StopMusic;
            // The music event named in the file, default AH3B_BURNTOUT_RT, is prepared and then
            // triggered.
            if (MissionSettings_StartMusic)
            {
                Function.Call(Hash.PREPARE_MUSIC_EVENT, MissionSettings_Music);
                Function.Call(Hash.TRIGGER_MUSIC_EVENT, MissionSettings_Music);

            }
            // Stopping uses the fixed event SOL2_STOP, which is prepared, triggered and then
            // cancelled.
            if (MissionSettings_StopMusic)
            {
                Function.Call(Hash.PREPARE_MUSIC_EVENT, "SOL2_STOP");
                Function.Call(Hash.TRIGGER_MUSIC_EVENT, "SOL2_STOP");
                Function.Call(Hash.CANCEL_MUSIC_EVENT, "SOL2_STOP");
            }
            if (MissionSettings_StartNightvision)
            {
                Function.Call(Hash.SET_NIGHTVISION, true);
            }
            if (MissionSettings_StopNightvision)
            {
                Function.Call(Hash.SET_NIGHTVISION, false);
            }
            if (MissionSettings_StartSeethrough)
            {
                Function.Call(Hash.SET_SEETHROUGH, true);
            }
            if (MissionSettings_StopSeethrough)
            {
                Function.Call(Hash.SET_SEETHROUGH, false);
            }
            // Clearing the wanted level runs before the cap and set-now switches, so a set-now
            // value still applies after a clear in the same step.
            if (MissionSettings_ClearWatedLevelNow)
            {
                Game.Player.WantedLevel = 0;
            }
            // A cap of 0 also makes police ignore the player and sets the multiplier to 0. Caps 1
            // to 5 stop police ignoring the player and set the multiplier to 1. Current, or any
            // other string, changes nothing.
            switch (MissionSettings_WantedLevel)
            {
                case ("0"):
                    MAXIMUM_WANTED_LEVEL = 0;
                    Game.MaxWantedLevel = 0;
                    Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, true);
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 0f);

                    break;
                case ("1"):
                    MAXIMUM_WANTED_LEVEL = 1;
                    Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, false);
                    Game.MaxWantedLevel = 1;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
                case ("2"):
                    Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, false);
                    MAXIMUM_WANTED_LEVEL = 2;
                    Game.MaxWantedLevel = 2;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
                case ("3"):
                    Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, false);
                    MAXIMUM_WANTED_LEVEL = 3;
                    Game.MaxWantedLevel = 3;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;
                case ("4"):
                    Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, false);
                    MAXIMUM_WANTED_LEVEL = 4;
                    Game.MaxWantedLevel = 4;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);

                    break;

                case ("5"):
                    Function.Call(Hash.SET_POLICE_IGNORE_PLAYER, Game.Player, false);
                    MAXIMUM_WANTED_LEVEL = 5;
                    Game.MaxWantedLevel = 5;
                    Function.Call(Hash.SET_WANTED_LEVEL_MULTIPLIER, 1f);
                    break;


            }
            // Set-now values 0 to 5 set the current wanted level. This runs after the cap within
            // the same call.
            switch (MissionSettings_SetWantedLevelNow)
            {
                case ("0"):
                    Game.Player.WantedLevel = 0;
                    break;
                case ("1"):
                    Game.Player.WantedLevel = 1;
                    break;
                case ("2"):
                    Game.Player.WantedLevel = 2;
                    break;
                case ("3"):
                    Game.Player.WantedLevel = 3;
                    break;
                case ("4"):
                    Game.Player.WantedLevel = 4;

                    break;
                case ("5"):
                    Game.Player.WantedLevel = 5;

                    break;
                case ("Current"):
                    break;

            }
            // These are the same weather names as in the start step. Current, or an unknown name,
            // leaves the weather as it is.
            switch (MissionSettings_Weather)
            {
                case "Christmas":
                    World.Weather = Weather.Christmas;
                    break;
                case "Clear":
                    World.Weather = Weather.Clear;
                    break;
                case "Clearing":
                    World.Weather = Weather.Clearing;
                    break;
                case "Clouds":
                    World.Weather = Weather.Clouds;
                    break;
                case "ExtraSunny":
                    World.Weather = Weather.ExtraSunny;
                    break;
                case "Foggy":
                    World.Weather = Weather.Foggy;
                    break;
                case "Neutral":
                    World.Weather = Weather.Neutral;
                    break;
                case "Overcast":
                    World.Weather = Weather.Overcast;
                    break;
                case "Raining":
                    World.Weather = Weather.Raining;
                    break;
                case "Smog":
                    World.Weather = Weather.Smog;
                    break;
                case "Snowing":
                    World.Weather = Weather.Snowing;
                    break;
                case "Snowlight":
                    World.Weather = Weather.Snowlight;
                    break;
                case "ThunderStorm":
                    World.Weather = Weather.ThunderStorm;
                    break;
                case "Halloween":
                    World.Weather = Weather.Halloween;
                    break;
                case "Current":
                    break;

            }
            // Hours 0 to 23 are passed to ADVANCE_CLOCK_TIME_TO at minute 0, whereas the start
            // step used SET_CLOCK_TIME.
            switch (MissionSettings_TimesOfDay)
            {
                case "0":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 0, 0, 0);
                    break;
                case "1":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 1, 0, 0);
                    break;
                case "2":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 2, 0, 0);
                    break;
                case "3":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 3, 0, 0);
                    break;
                case "4":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 4, 0, 0);
                    break;
                case "5":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 5, 0, 0);
                    break;
                case "6":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 6, 0, 0);
                    break;
                case "7":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 7, 0, 0);
                    break;
                case "8":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 8, 0, 0);
                    break;
                case "9":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 9, 0, 0);
                    break;
                case "10":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 10, 0, 0);
                    break;
                case "11":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 11, 0, 0);
                    break;
                case "12":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 12, 0, 0);
                    break;
                case "13":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 13, 0, 0);
                    break;
                case "14":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 14, 0, 0);
                    break;
                case "15":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 15, 0, 0);
                    break;
                case "16":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 16, 0, 0);
                    break;
                case "17":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 17, 0, 0);
                    break;
                case "18":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 18, 0, 0);
                    break;
                case "19":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 19, 0, 0);
                    break;
                case "20":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 20, 0, 0);
                    break;
                case "21":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 21, 0, 0);
                    break;
                case "22":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 22, 0, 0);
                    break;
                case "23":
                    Function.Call(Hash.ADVANCE_CLOCK_TIME_TO, 23, 0, 0);
                    break;
                case "Current":
                    break;
            }

            // The objective is added only after every setting has been applied, and spawning
            // follows.
            objectives.Add(objective);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Teleport_Objective only freezes and fades in this call. The position and rotation are
        // stored with the start time, control is taken away, the ped is paused for 1000 ms, and
        // the screen fade-out starts over 1500 ms. The player is not moved here.
        if (objectiveType == "Teleport_Objective")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            float ObjectiveRotation = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "ObjectiveRotation", 0f);

            Objective objective = new Objective("Teleport_Objective");

            objective.ObjectiveStartTime = Game.GameTime;
            objective.ObjectiveRotation = ObjectiveRotation;
            objective.ObjectivePosition = objectivePosition;


            objectives.Add(objective);
            Game.Player.CanControlCharacter = false;
            Function.Call(Hash.TASK_PAUSE, Game.Player.Character, 1000);
            Game.FadeScreenOut(1500);
            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
        }
        // Follow_Actor reads its distances with these defaults: trigger 5, minimum 10, maximum 10,
        // maximum warning 40, and a wait-for-player drive speed of 25. The warning and failure
        // texts default to empty.
        if (objectiveType == "Follow_Actor")
        {
            string text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Text", "");
            string failed_text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Failed_Text", "");
            float follow_actor_trigger_distance = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Trigger_Distance", 5.0f);
            bool follow_actor_wait_for_player = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Wait_For_Player", false);
            float follow_actor_wait_for_player_drive_speed = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Wait_For_Player_Drive_Speed", 25.0f);
            bool follow_actor_use_spookometer = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Use_SpookOMeter", false);
            string follow_actor_warning_distance_text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Min_Distance_Warning_Text", "");
            string follow_actor_failed_distance_text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Min_Distance_Failed_Text", "");
            float follow_actor_min_distance = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Min_Distance", 10.0f);
            bool follow_actor_use_max_distance = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Use_Max_Distance", false);
            string follow_actor_max_warning_distance_text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Max_Distance_Warning_Text", "");
            bool follow_actor_use_max_failed_distance = missionData.GetValue<bool>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Use_Max_Failed_Distance", false);
            string follow_actor_max_failed_distance_text = missionData.GetValue<string>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Max_Distance_Failed_Text", "");
            float follow_actor_max_distance = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Max_Distance", 10.0f);
            float follow_actor_max_warning_distance = missionData.GetValue<float>("Objectives", "Objectives[" + mission_flow + "]" + "Follow_Actor_Max_Warning_Distance", 40.0f);

            Objective objective = new Objective("Follow_Actor");

            objective.Text = text;
            objective.Failed_Text = failed_text;
            objective.Follow_Actor_Trigger_Distance = follow_actor_trigger_distance;
            // The minimum-distance timer starts at the current game time.
            objective.Follow_Actor_Min_Distance_Timer = Game.GameTime;
            objective.Follow_Actor_Wait_For_Player = follow_actor_wait_for_player;
            objective.Follow_Actor_Wait_For_Player_Drive_Speed = follow_actor_wait_for_player_drive_speed;
            objective.Follow_Actor_Use_SpookOMeter = follow_actor_use_spookometer;
            objective.Follow_Actor_Min_Distance_Warning_Text = follow_actor_warning_distance_text;
            objective.Follow_Actor_Min_Distance_Failed_Text = follow_actor_failed_distance_text;
            objective.Follow_Actor_Min_Distance = follow_actor_min_distance;
            objective.Follow_Actor_Use_Max_Distance = follow_actor_use_max_distance;
            objective.Follow_Actor_Max_Distance_Warning_Text = follow_actor_max_warning_distance_text;
            objective.Follow_Actor_Use_Max_Failed_Distance = follow_actor_use_max_failed_distance;
            objective.Follow_Actor_Max_Distance_Failed_Text = follow_actor_max_failed_distance_text;
            objective.Follow_Actor_Max_Distance = follow_actor_max_distance;
            objective.Follow_Actor_Max_Warning_Distance = follow_actor_max_warning_distance;
            objective.ObjectivePosition = objectivePosition;

            objectives.Add(objective);


            // The followed actor is any actor whose NeddedForObjectiveFollowActor list holds this
            // index. The last match is kept, and each match gets a blue blip if it has none.
            if (objectives.Count > 0)
            {
                for (int l = 0; l < objectives.Count; l++)
                {
                    if (objectives[l].mission_Actors.Count > 0)
                    {
                        for (int ii = 0; ii < objectives[l].mission_Actors.Count; ii++)
                        {
                            if (objectives[l].mission_Actors[ii].NeddedForObjectiveFollowActor.Count > 0)
                            {
                                for (int j = 0; j < objectives[l].mission_Actors[ii].NeddedForObjectiveFollowActor.Count; j++)
                                {
                                    if (objectives[l].mission_Actors[ii].NeddedForObjectiveFollowActor[j] == objectives.Count - 1)
                                    {
                                        objectives[objectives.Count - 1].Follow_Actor_Actor = objectives[l].mission_Actors[ii].actor;
                                        if (!objectives[l].mission_Actors[ii].actor.CurrentBlip.Exists())
                                        {
                                            objectives[l].mission_Actors[ii].actor.AddBlip();
                                            objectives[l].mission_Actors[ii].actor.CurrentBlip.Color = BlipColor.Blue;
                                        }
                                    }
                                }
                            }

                        }
                    }

                }
            }

            // The subtitle is shown after the actor link, and this step's spawning follows.
            UI.ShowSubtitle(text, 10000);
            AddActorsVehicles(objective, (int)mission_flow, mission_ActorsCount, mission_VehiclesCount, mission_PropsCount, mission_Pickup_Props_Count, objectiveMessagesCount);
            // Follow_Actor_Float is reset to 0 for each new follow step.
            Follow_Actor_Float = 0f;


        }
        // check is set after any branch, including when the Type matched no branch and nothing was
        // added.
        check = true;
    }
    #endregion
}
