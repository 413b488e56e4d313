/*
 * Rebuilds a saved mission in the editor from its Objectives.txt settings. It reads the objective
 * count, then for each index builds one Objective from the keys prefixed "Objectives[i]", picking
 * the branch by the stored Type string, and appends it to the shared objectives list. Most types
 * also get a map blip. Every recognised type ends by handing its per-objective counts of actors,
 * vehicles, props, pickups and messages to AddActorsVehicles. The player-start type also creates a
 * MissionPlayer, dresses its ped and copies its settings back into the editor menu items, and a
 * game loading prompt stays on screen for the whole read.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using GTA;
using GTA.Native;
using GTA.Math;
using AMLSNativeUI;


public partial class Mission_Maker11_10_20171 : GTA.Script
{
    /// <summary>
    /// Reads the mission named by TITLE and appends what it finds to objectives. Two lookups depend
    /// on list positions: the player-start code reaches the ped through objectives[0], and the door
    /// loop writes into objectives[i]. Both reach the right objective only when each list position
    /// equals the file index, which holds when the list starts empty and every earlier Type matched
    /// a branch.
    /// </summary>
    public void LoadMission()
    {
        // Both menu entries are disabled before any reading starts, so neither can be chosen while
        // the load is running. Nothing in this method enables them again, so that has to happen
        // wherever the load is followed up.
        LoadMissions.Enabled = false;
        ExitEditMode.Enabled = false;
        // CheckCulture is called before the first GetValue, ahead of every float read below
        // (positions, headings, distances, ranges). Keep it first if the method is reordered.
        CheckCulture();

        // These three native calls build and show the game's busy prompt. The text entry "STRING"
        // lets the next call supply literal text, here "Loading " followed by the mission title.
        // The prompt then stays up until _REMOVE_LOADING_PROMPT at the very end of the method.
        Function.Call(Hash._SET_LOADING_PROMPT_TEXT_ENTRY, "STRING");
        Function.Call(Hash._ADD_TEXT_COMPONENT_STRING, "Loading " + TITLE);
        Function.Call(Hash._SHOW_LOADING_PROMPT, 5);


        var missionPath = "scripts//MissionMaker//missions//" + TITLE;
        // The settings are kept in the missionData field rather than a local, so they stay
        // available after this method returns. Paths use doubled slashes; for example, a TITLE of
        // "Heist" loads scripts//MissionMaker//missions//Heist//Objectives.txt.
        missionData = ScriptSettings.Load("scripts//MissionMaker//missions//" + TITLE + "//Objectives.txt");
        // Objectivescount in the Objectives section drives the main loop. A missing key reads as
        // 0, so no objectives are built and only the author and description are applied.
        var objectivesCount = missionData.GetValue<int>("Objectives", "Objectivescount", 0);

        // Author ends up as "unknown" in two cases: when the key is absent (the GetValue default)
        // and when it is present but empty, which the next line catches.
        Author = missionData.GetValue<string>("Author", "Author", "unknown");
        if (Author == "") { Author = "unknown"; }

        // The author is shown as the button's own text, while the description is set as the
        // description attached to DescriptionButton, not as its label.
        AuthorButton.Text = "Author: " + Author;

        Description = missionData.GetValue<string>("Description", "Description", "");
        DescriptionButton.Description = Description;

        // Each pass reads keys built from the loop index; for example, with i = 4 the heading key
        // is "Objectives[4]Heading". The Type string picks the branch, and since all the type
        // names compared below differ, at most one branch runs per index. An unrecognised or empty
        // Type builds nothing for that index. From then on, each later objective sits at a list
        // position one lower than its i.
        for (var i = 0; i < objectivesCount; i++)
        {
            // Keys are matched exactly as written here, including the lower-case "positionX" next
            // to "PositionY" and "PositionZ". Any coordinate whose key is not found reads as 0.
            var objectivePosition = new Vector3(
                        missionData.GetValue<float>("Objectives", "Objectives[" + i + "]positionX", 0),
                        missionData.GetValue<float>("Objectives", "Objectives[" + i + "]PositionY", 0),
                        missionData.GetValue<float>("Objectives", "Objectives[" + i + "]PositionZ", 0));

            // Heading is read for every type, but only two branches pass it on: Player_Start uses
            // it to place the ped, and Checkpoint hands it to CheckpointPlus. Teleport_Objective
            // reads its own rotation key instead.
            var objectiveHeading = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Heading", 0);

            // An absent Type reads as an empty string. No branch matches it, so that index is
            // skipped as described at the loop head.
            var objectiveType = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Type", "");

            var colorR = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorR", 100);
            var colorG = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorG", 100);
            var colorB = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorB", 100);
            var colorA = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorA", 100);

            // These counts are read for every type and passed unchanged to AddActorsVehicles at
            // the end of whichever branch runs. Each count defaults to 0 when its key is absent.
            // The vehicle count key is "mission_Vehicles", with no Count suffix.
            var actorsCount = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]mission_ActorsCount", 0);
            var needed_Actors = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]mission_Needed_Actors", 0);
            var vehiclesCount = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]mission_Vehicles", 0);
            var propsCount = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]mission_PropsCount", 0);
            var pickup_propsCount = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]mission_Pickup_Props_Count", 0);
            var messages = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ObjectiveMessages", 0);
            // Player_Start rebuilds the ped the mission starts as. Appearance keys default to 0
            // for the twelve component slots and to -1 for the three prop slots. The model
            // defaults to "player_zero" and the variation to "Default".
            if (objectiveType == "Player_Start")
            {
                var model = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]model", "player_zero");
                var variation = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]variation", "Default");
                // Weather and time of day are kept as strings that default to "Current". Further
                // down they are matched by text against the WeatherType and TimesOfDay lists to
                // position the menu items.
                var setWeather = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]SetWeather", "Current");
                var setTimeOfDay = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]SetTime", "Current");
                // Wanted level defaults to 0 and maximum wanted level to 5, while actor and
                // vehicle population both default to 3. NoGangs and FadeInOnMissionStart default
                // to true, PoliceIgnorePlayer to false.
                var wantedLevel = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]WantedLevel", 0);
                var maxWantedLevel = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]MaxWantedLevel", 5);
                var actorPopulationLevel = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ActorPopulation", 3);
                var vehiclePopulationLevel = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]VehiclePopulation", 3);
                var noGangs = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]NoGangs", true);
                var fadeInOnMissionStart = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]FadeInOnMissionStart", true);
                var policeIsIgnorePlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]PoliceIgnorePlayer", false);
                var compFaceDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_FACE_DRAWABLE", 0);
                var compFaceTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_FACE_TEXTURE", 0);
                var compHeadDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_HEAD_DRAWABLE", 0);
                var compHeadTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_HEAD_TEXTURE", 0);
                var compHairDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_HAIR_DRAWABLE", 0);
                var compHairTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_HAIR_TEXTURE", 0);
                var compTorsoDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TORSO_DRAWABLE", 0);
                var compTorsoTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TORSO_TEXTURE", 0);
                var compLegsDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_LEGS_DRAWABLE", 0);
                var compLegsTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_LEGS_TEXTURE", 0);
                var compHandsDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_HANDS_DRAWABLE", 0);
                var compHandsTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_HANDS_TEXTURE", 0);
                var compFeetDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_FEET_DRAWABLE", 0);
                var compFeetTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_FEET_TEXTURE", 0);
                var compEyesDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_EYES_DRAWABLE", 0);
                var compEyesTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_EYES_TEXTURE", 0);
                var compAccessoriesDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_ACCESSORIES_DRAWABLE", 0);
                var compAccessoriesTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_ACCESSORIES_TEXTURE", 0);
                var compTasksDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TASKS_DRAWABLE", 0);
                var compTasksTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TASKS_TEXTURE", 0);
                var compTexturesDrawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TEXTURES_DRAWABLE", 0);
                var compTexturesTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TEXTURES_TEXTURE", 0);
                var compTorso2Drawable = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TORSO2_DRAWABLE", 0);
                var compTorso2Texture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]COMPONENT_TORSO2_TEXTURE", 0);
                // Prop slots default to -1 for both index and texture, unlike the component slots,
                // which default to 0. Those values go into the validity check further down
                // unchanged.
                var hatIndex = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]PROP_HATS_INDEX", -1);
                var hatTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]PROP_HATS_TEXTURE", -1);
                var glasseIndex = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]PROP_GLASSES_INDEX", -1);
                var glasseTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]PROP_GLASSES_TEXTURE", -1);
                var earsIndex = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]PROP_EARS_INDEX", -1);
                var earsTexture = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]PROP_EARS_TEXTURE", -1);

                // MissionPlayer exposes the created ped as its missionPlayer member. The next
                // flags make that ped untargetable, block permanent events for it, make it
                // collision-proof and mark it persistent, so the game does not remove it on its
                // own while the mission is being edited.
                var missionPlayer = new MissionPlayer(model, objectivePosition, objectiveHeading);
                missionPlayer.missionPlayer.CanBeTargetted = false;
                missionPlayer.missionPlayer.BlockPermanentEvents = true;
                missionPlayer.missionPlayer.IsCollisionProof = true;
                missionPlayer.missionPlayer.IsPersistent = true;
                // AddBlip creates CurrentBlip, which must exist before the following lines set its
                // colour, sprite and name. Reordering these lines would touch a blip that is not
                // there yet.
                missionPlayer.missionPlayer.AddBlip();
                missionPlayer.missionPlayer.CurrentBlip.Color = BlipColor.White;
                missionPlayer.missionPlayer.CurrentBlip.Sprite = (BlipSprite)304;
                missionPlayer.missionPlayer.CurrentBlip.Name = "Player";

                // The loaded settings are copied onto the MissionPlayer first and then mirrored
                // into the matching menu items by the loops below, so the editor shows the same
                // values the objective holds.
                missionPlayer.Variation = variation;
                missionPlayer.SetWeather = setWeather;
                missionPlayer.SetTime = setTimeOfDay;
                missionPlayer.WantedLevel = wantedLevel;
                missionPlayer.MaxWantedLevel = maxWantedLevel;
                missionPlayer.ActorPopulation = actorPopulationLevel;
                missionPlayer.VehiclePopulation = vehiclePopulationLevel;
                missionPlayer.NoGangs = noGangs;
                missionPlayer.FadeInOnMissionStart = fadeInOnMissionStart;
                missionPlayer.PoliceIgnorePlayer = policeIsIgnorePlayer;

                // Each of these scans compares the string form of every list entry with the stored
                // value. On a match it sets the menu item's Index to that entry's position. A
                // value not in the list leaves the index as it was, and because the loop never
                // stops early, the last of several equal entries wins.
                for (int item1 = 0; item1 < WeatherType.Count; item1++)
                {
                    if (Convert.ToString(WeatherType[item1]) == setWeather)
                    {
                        WeatherSetting.Index = item1;
                    }
                }
                // Same text match as the weather scan. A stored "Current" only moves
                // TimeOfDaySetting if TimesOfDay has an entry whose string form is "Current".
                for (int item1 = 0; item1 < TimesOfDay.Count; item1++)
                {
                    if (Convert.ToString(TimesOfDay[item1]) == setTimeOfDay)
                    {
                        TimeOfDaySetting.Index = item1;
                    }
                }
                for (int item1 = 0; item1 < WantedLevels.Count; item1++)
                {
                    if (Convert.ToString(WantedLevels[item1]) == Convert.ToString(wantedLevel))
                    {
                        WantedSetting.Index = wantedLevel;
                    }
                }
                // Numbers are compared as text here. For example, a maxWantedLevel of 5 becomes
                // "5" and matches the entry whose ToString gives "5"; MaxWantedSetting then takes
                // that entry's position.
                for (int item1 = 0; item1 < WantedLevels.Count; item1++)
                {
                    if (Convert.ToString(WantedLevels[item1]) == Convert.ToString(maxWantedLevel))
                    {
                        MaxWantedSetting.Index = item1;
                    }
                }
                // Actor and vehicle population share the PopulationLevels list but set two
                // different menu items, PopulationSetting and TrafficSetting, so one list lookup
                // serves both.
                for (int item1 = 0; item1 < PopulationLevels.Count; item1++)
                {
                    if (Convert.ToString(PopulationLevels[item1]) == Convert.ToString(actorPopulationLevel))
                    {
                        PopulationSetting.Index = item1;
                    }
                }
                for (int item1 = 0; item1 < PopulationLevels.Count; item1++)
                {
                    if (Convert.ToString(PopulationLevels[item1]) == Convert.ToString(vehiclePopulationLevel))
                    {
                        TrafficSetting.Index = item1;
                    }
                }

                // Check boxes take the loaded booleans directly, with no list lookup.
                NoGangs.Checked = noGangs;
                FadeInOnMissionStart.Checked = fadeInOnMissionStart;
                PoliceIgnorePlayer.Checked = policeIsIgnorePlayer;

                // The Objective is added before the appearance code runs, because that code
                // reaches the ped through objectives[0] rather than the local missionPlayer. Both
                // are the same ped only when this Player_Start is the first entry in the list.
                var objective = new Objective(missionPlayer);
                objectives.Add(objective);

                // Only "Default", "Random" and "Custom" change the ped's look. Any other variation
                // string leaves the ped as created and leaves every component menu item untouched.
                switch (variation)
                {
                    // Default and Random hand the whole outfit to the game, asking for the model's
                    // default or a random set. Neither case reads the saved slot numbers or
                    // touches the component menu items.
                    case "Default":
                        Function.Call(Hash.SET_PED_DEFAULT_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer);
                        break;
                    case "Random":
                        Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, true);
                        break;
                    // Custom applies component slots 0 to 11, each as a saved drawable/texture
                    // pair, and then the three prop slots. Each slot is applied only when the game
                    // reports that pair as valid for this ped's model, so a pair saved for another
                    // model is skipped rather than forced.
                    case "Custom":

                        // For each valid slot, the drawable and the texture are each looked up in
                        // PropCOMPONENT. Any match enables the slot's two menu items and marks
                        // both "~g~Available". A drawable match sets the drawable item's Index; a
                        // texture match sets the colour item's Index. For example, drawable 3 with
                        // texture 1 puts the two items at the positions of 3 and 1 in
                        // PropCOMPONENT. An invalid pair skips both the game call and the menu
                        // update, so those items keep their earlier state.
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 0, compFaceDrawable, compFaceTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 0, compFaceDrawable, compFaceTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compFaceDrawable) { PlayerCOMPONENT0VARIATIONListItem.Enabled = true; PlayerCOMPONENT0ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT0VARIATIONListItem.Index = item1; PlayerCOMPONENT0VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT0ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compFaceTexture) { PlayerCOMPONENT0VARIATIONListItem.Enabled = true; PlayerCOMPONENT0ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT0ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT0VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT0ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 1, compHeadDrawable, compHeadTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 1, compHeadDrawable, compHeadTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compHeadDrawable) { PlayerCOMPONENT1VARIATIONListItem.Enabled = true; PlayerCOMPONENT1ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT1VARIATIONListItem.Index = item1; PlayerCOMPONENT1VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT1ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compHeadTexture) { PlayerCOMPONENT1VARIATIONListItem.Enabled = true; PlayerCOMPONENT1ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT1ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT1VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT1ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 2, compHairDrawable, compHairTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 2, compHairDrawable, compHairTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compHairDrawable) { PlayerCOMPONENT2VARIATIONListItem.Enabled = true; PlayerCOMPONENT2ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT2VARIATIONListItem.Index = item1; PlayerCOMPONENT2VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT2ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compHairTexture) { PlayerCOMPONENT2VARIATIONListItem.Enabled = true; PlayerCOMPONENT2ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT2ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT2VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT2ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 3, compTorsoDrawable, compTorsoTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 3, compTorsoDrawable, compTorsoTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTorsoDrawable) { PlayerCOMPONENT3VARIATIONListItem.Enabled = true; PlayerCOMPONENT3ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT3VARIATIONListItem.Index = item1; PlayerCOMPONENT3VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT3ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTorsoTexture) { PlayerCOMPONENT3VARIATIONListItem.Enabled = true; PlayerCOMPONENT3ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT3ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT3VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT3ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 4, compLegsDrawable, compLegsTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 4, compLegsDrawable, compLegsTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compLegsDrawable) { PlayerCOMPONENT4VARIATIONListItem.Enabled = true; PlayerCOMPONENT4ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT4VARIATIONListItem.Index = item1; PlayerCOMPONENT4VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT4ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compLegsTexture) { PlayerCOMPONENT4VARIATIONListItem.Enabled = true; PlayerCOMPONENT4ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT4ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT4VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT4ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 5, compHandsDrawable, compHandsTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 5, compHandsDrawable, compHandsTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compHandsDrawable) { PlayerCOMPONENT5VARIATIONListItem.Enabled = true; PlayerCOMPONENT5ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT5VARIATIONListItem.Index = item1; PlayerCOMPONENT5VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT5ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compHandsTexture) { PlayerCOMPONENT5VARIATIONListItem.Enabled = true; PlayerCOMPONENT5ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT5ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT5VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT5ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        // Every slot repeats the same test, apply and mirror sequence on one line
                        // with its own COMPONENTn list items. The slots share no helper, so
                        // changing how one slot loads means editing that line alone.
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 6, compFeetDrawable, compFeetTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 6, compFeetDrawable, compFeetTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compFeetDrawable) { PlayerCOMPONENT6VARIATIONListItem.Enabled = true; PlayerCOMPONENT6ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT6VARIATIONListItem.Index = item1; PlayerCOMPONENT6VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT6ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compFeetTexture) { PlayerCOMPONENT6VARIATIONListItem.Enabled = true; PlayerCOMPONENT6ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT6ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT6VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT6ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 7, compEyesDrawable, compEyesTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 7, compEyesDrawable, compEyesTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compEyesDrawable) { PlayerCOMPONENT7VARIATIONListItem.Enabled = true; PlayerCOMPONENT7ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT7VARIATIONListItem.Index = item1; PlayerCOMPONENT7VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT7ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compEyesTexture) { PlayerCOMPONENT7VARIATIONListItem.Enabled = true; PlayerCOMPONENT7ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT7ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT7VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT7ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 8, compAccessoriesDrawable, compAccessoriesTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 8, compAccessoriesDrawable, compAccessoriesTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compAccessoriesDrawable) { PlayerCOMPONENT8VARIATIONListItem.Enabled = true; PlayerCOMPONENT8ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT8VARIATIONListItem.Index = item1; PlayerCOMPONENT8VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT8ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compAccessoriesTexture) { PlayerCOMPONENT8VARIATIONListItem.Enabled = true; PlayerCOMPONENT8ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT8ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT8VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT8ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 9, compTasksDrawable, compTasksTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 9, compTasksDrawable, compTasksTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTasksDrawable) { PlayerCOMPONENT9VARIATIONListItem.Enabled = true; PlayerCOMPONENT9ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT9VARIATIONListItem.Index = item1; PlayerCOMPONENT9VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT9ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTasksTexture) { PlayerCOMPONENT9VARIATIONListItem.Enabled = true; PlayerCOMPONENT9ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT9ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT9VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT9ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 10, compTexturesDrawable, compTexturesTexture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 10, compTexturesDrawable, compTexturesTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTexturesDrawable) { PlayerCOMPONENT10VARIATIONListItem.Enabled = true; PlayerCOMPONENT10ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT10VARIATIONListItem.Index = item1; PlayerCOMPONENT10VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT10ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTexturesTexture) { PlayerCOMPONENT10VARIATIONListItem.Enabled = true; PlayerCOMPONENT10ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT10ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT10VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT10ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, objectives[0].Player_Start_Ped.missionPlayer, 11, compTorso2Drawable, compTorso2Texture, 2)) { Function.Call(Hash.SET_PED_COMPONENT_VARIATION, objectives[0].Player_Start_Ped.missionPlayer, 11, compTorso2Drawable, compTorso2Texture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTorso2Drawable) { PlayerCOMPONENT11VARIATIONListItem.Enabled = true; PlayerCOMPONENT11ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT11VARIATIONListItem.Index = item1; PlayerCOMPONENT11VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT11ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == compTorso2Texture) { PlayerCOMPONENT11VARIATIONListItem.Enabled = true; PlayerCOMPONENT11ColorVARIATIONListItem.Enabled = true; PlayerCOMPONENT11ColorVARIATIONListItem.Index = item1; PlayerCOMPONENT11VARIATIONListItem.Description = "~g~Available"; PlayerCOMPONENT11ColorVARIATIONListItem.Description = "~g~Available"; } } }

                        // All props are cleared before the saved ones are applied. A prop slot
                        // whose saved pair fails the validity check therefore ends up empty
                        // instead of keeping whatever the ped had.
                        Function.Call(Hash.CLEAR_ALL_PED_PROPS, objectives[0].Player_Start_Ped.missionPlayer);

                        // Prop slots 0 to 2 follow the component pattern but use
                        // _IS_PED_PROP_VALID and SET_PED_PROP_INDEX, and mirror into the
                        // PlayerPropn list items. The saved index and texture are again both
                        // looked up in PropCOMPONENT.
                        if (Function.Call<bool>(Hash._IS_PED_PROP_VALID, objectives[0].Player_Start_Ped.missionPlayer, 0, hatIndex, hatTexture, 2)) { Function.Call(Hash.SET_PED_PROP_INDEX, objectives[0].Player_Start_Ped.missionPlayer, 0, hatIndex, hatTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == hatIndex) { PlayerProp0VARIATIONListItem.Enabled = true; PlayerProp0ColorVARIATIONListItem.Enabled = true; PlayerProp0VARIATIONListItem.Index = item1; PlayerProp0VARIATIONListItem.Description = "~g~Available"; PlayerProp0ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == hatTexture) { PlayerProp0VARIATIONListItem.Enabled = true; PlayerProp0ColorVARIATIONListItem.Enabled = true; PlayerProp0ColorVARIATIONListItem.Index = item1; PlayerProp0VARIATIONListItem.Description = "~g~Available"; PlayerProp0ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash._IS_PED_PROP_VALID, objectives[0].Player_Start_Ped.missionPlayer, 1, glasseIndex, glasseTexture, 2)) { Function.Call(Hash.SET_PED_PROP_INDEX, objectives[0].Player_Start_Ped.missionPlayer, 1, glasseIndex, glasseTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == glasseIndex) { PlayerProp1VARIATIONListItem.Enabled = true; PlayerProp1ColorVARIATIONListItem.Enabled = true; PlayerProp1VARIATIONListItem.Index = item1; PlayerProp1VARIATIONListItem.Description = "~g~Available"; PlayerProp1ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == glasseTexture) { PlayerProp1VARIATIONListItem.Enabled = true; PlayerProp1ColorVARIATIONListItem.Enabled = true; PlayerProp1ColorVARIATIONListItem.Index = item1; PlayerProp1VARIATIONListItem.Description = "~g~Available"; PlayerProp1ColorVARIATIONListItem.Description = "~g~Available"; } } }
                        if (Function.Call<bool>(Hash._IS_PED_PROP_VALID, objectives[0].Player_Start_Ped.missionPlayer, 2, earsIndex, earsTexture, 2)) { Function.Call(Hash.SET_PED_PROP_INDEX, objectives[0].Player_Start_Ped.missionPlayer, 2, earsIndex, earsTexture, 2); for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == earsIndex) { PlayerProp2VARIATIONListItem.Enabled = true; PlayerProp2ColorVARIATIONListItem.Enabled = true; PlayerProp2VARIATIONListItem.Index = item1; PlayerProp2VARIATIONListItem.Description = "~g~Available"; PlayerProp2ColorVARIATIONListItem.Description = "~g~Available"; } } for (var item1 = 0; item1 < PropCOMPONENT.Count; item1++) { if (PropCOMPONENT[item1] == earsTexture) { PlayerProp2VARIATIONListItem.Enabled = true; PlayerProp2ColorVARIATIONListItem.Enabled = true; PlayerProp2ColorVARIATIONListItem.Index = item1; PlayerProp2VARIATIONListItem.Description = "~g~Available"; PlayerProp2ColorVARIATIONListItem.Description = "~g~Available"; } } }

                        break;
                }

                // Weapons are stored as Weapon_Count followed by numbered keys. For example, a
                // count of 2 reads "Objectives[i]Weapon0" and "Objectives[i]Weapon1". A count of 0
                // or less skips the loop.
                var weaponCount = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Weapon_Count", 0);
                if (weaponCount > 0)
                {
                    for (var item1 = 0; item1 < weaponCount; item1++)
                    {
                        // Each weapon key is read as a WeaponHash value. A missing key yields
                        // Unarmed, which is then recorded and given like any other weapon.
                        var weapon = missionData.GetValue<WeaponHash>("Objectives", "Objectives[" + i + "]Weapon" + item1, WeaponHash.Unarmed);
                        // Each weapon is recorded in Weapon_Collection and also given straight to
                        // the ped with 999999 rounds. Both go through objectives[0], the same
                        // entry the appearance code uses.
                        objectives[0].Player_Start_Ped.Weapon_Collection.Add(weapon);
                        objectives[0].Player_Start_Ped.missionPlayer.Weapons.Give(weapon, 999999, true, true);
                    }
                }

                // The player-select menu is pointed at the loaded model name, so the menu matches
                // the ped's model.
                PlayerSelectButton.SetCategoryAnditem(model);

                // Like the settings scans above, this finds the variation's position in
                // Actors_VARIATION by text. PlayerVARIATIONListItem is left unchanged when nothing
                // matches.
                for (var item1 = 0; item1 < Actors_VARIATION.Count; item1++)
                {
                    if (Actors_VARIATION[item1].ToString() == variation)
                    {
                        PlayerVARIATIONListItem.Index = item1;
                    }
                }

                // Called last in the branch, after the objective is already in the list. It
                // receives the objective, its file index i and the counts read at the top of the
                // loop.
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Startpoint reads one Color, defaulting to yellow, and passes it as both colour
            // arguments of CheckpointPlus. All other constructor arguments are fixed, so only the
            // position and colour come from the file. No separate blip is created for this type.
            if (objectiveType == "Startpoint")
            {
                var color = missionData.GetValue<Color>("Objectives", "Objectives[" + i + "]Color", System.Drawing.Color.Yellow);
                var objective = new Objective(new CheckpointPlus(45, color, color, objectivePosition, 1, 1, 1, 2, 0, 0, false, false, false));
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Checkpoint reads its own marker settings. Its colour keys are the same ColorR to
            // ColorA read at the top of the loop, but read again here with a default of 255
            // instead of 100.
            if (objectiveType == "Checkpoint")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var text2 = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text2", "");
                var text3 = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text3", "");
                var failedText = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Failed_Text", "");

                var markerType = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Checkpoint_Type", 255);
                var reserved = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Reserved", 0);
                var chkpntColorR = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorR", 255);
                var chkpntColorG = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorG", 255);
                var chkpntColorB = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorB", 255);
                var chkpntColorA = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]ColorA", 255);
                var iconColorR = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]IconColorR", 255);
                var iconColorG = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]IconColorG", 255);
                var iconColorB = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]IconColorB", 255);
                var iconColorA = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]IconColorA", 255);
                // Minimum and maximum height and diameter default to 1.0, and the trigger distance
                // defaults to 2.0. PlaySound, LoseWanted and Stop_Vehicle all default to false.
                var minHight = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]minimum_hight", 1.00f);
                var maxHight = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]maximum_hight", 1.00f);
                var diameter = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Diameter", 1.00f);
                var triggerDist = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]TriggerDistance", 2.00f);
                var playSound = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]PlaySound", false);
                var loseWanted = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]LoseWanted", false);
                var stopVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Stop_Vehicle", false);
                var deliverVehicleOnly = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DeliverVehicleOnly", false);
                var deliverTrailor = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DeliverTrailor", false);
                var deliverTowTruck = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DeliverTowTruck", false);
                var deliverVehicleCargobob = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DeliverVehicleCargobob", false);
                var deliverPropCargobob = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DeliverPropCargobob", false);

                // Color.FromArgb takes alpha first, then red, green and blue. It throws
                // ArgumentException for any value outside 0 to 255, which ends the load at this
                // objective. With all defaults the result is opaque white for both the marker and
                // its icon.
                var objective = new Objective(new CheckpointPlus(markerType, Color.FromArgb(chkpntColorA, chkpntColorR, chkpntColorG, chkpntColorB), Color.FromArgb(iconColorA, iconColorR, iconColorG, iconColorB), objectivePosition, diameter, minHight, maxHight, triggerDist, objectiveHeading, reserved, playSound, loseWanted, stopVehicle));
                objective.Text = text;
                objective.Text2 = text2;
                objective.Text3 = text3;
                objective.Failed_Text = failedText;

                // The five Deliver flags are copied as read, each defaulting to false. This loader
                // does not check how many of them are set.
                objective.DeliverVehicleOnly = deliverVehicleOnly;
                objective.DeliverTrailor = deliverTrailor;
                objective.DeliverTowTruck = deliverTowTruck;
                objective.DeliverVehicleCargobob = deliverVehicleCargobob;
                objective.DeliverPropCargobob = deliverPropCargobob;

                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Kill_Actors: KillAll1, KillAll2, DropPickups and Kill_Actors_Add_Blips default to
            // true, and Kill_Actors_Add_Markers to false. The dropped pickup model defaults to
            // hei_prop_hei_cs_keyboard.
            if (objectiveType == "Kill_Actors")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var text2 = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text2", "");
                var killAll1 = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]KillAll1", true);
                var killAll2 = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]KillAll2", true);
                var dropPickups = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DropPickups", true);
                var kill_Actors_Add_Blips = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Kill_Actors_Add_Blips", true);
                var kill_Actors_Add_Markers = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Kill_Actors_Add_Markers", false);
                var dropedPickupModel = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Droped_Pickup_Model", "hei_prop_hei_cs_keyboard");

                var objective = new Objective("Kill_Actors");
                objective.Text = text;
                objective.Text2 = text2;
                objective.KillAll1 = killAll1;
                objective.KillAll2 = killAll2;
                objective.DropPickups = dropPickups;
                objective.Kill_Actors_Add_Blips = kill_Actors_Add_Blips;
                objective.Kill_Actors_Add_Markers = kill_Actors_Add_Markers;
                objective.Droped_Pickup_Model = dropedPickupModel;

                // This type is built from its name alone, so its position is kept in
                // ObjectivePosition and on a blip created here. Most of the name-built types below
                // follow this same blip-and-position pattern.
                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)12;
                newBlip.Color = BlipColor.Red;
                newBlip.Name = "Kill_Actors";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // GoTo_Actor: ChangToCompanion defaults to true, the distance to 1 and Remove_Blip to
            // false.
            if (objectiveType == "GoTo_Actor")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var changToCompanion = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]GoTo_Actor_ChangToCompanion", true);
                var actorsDistance = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]GoTo_Actor_Distance", 1);
                var removeBlip = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]GoTo_Actor_Remove_Blip", false);

                var objective = new Objective("GoTo_Actor");
                objective.Text = text;
                objective.GoTo_Actor_ChangToCompanion = changToCompanion;
                objective.GoTo_Actor_Distance = actorsDistance;
                objective.GoTo_Actor_Remove_Blip = removeBlip;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = BlipSprite.Friend;
                newBlip.Color = BlipColor.Red;
                newBlip.Name = "GoTo_Actor";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Enter_Vehicle reads its failure text from the key "FaildText" and stores it as
            // Failed_Text. As passenger, can exit and set wanted default to false, and the seat
            // index defaults to 0.
            if (objectiveType == "Enter_Vehicle")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var text2 = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]FaildText", "");
                var asPassenger = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]EnterVehicle_AsPassenger", false);
                var canExit = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]EnterVehicle_CanExit", false);
                var isWanted = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]EnterVehicle_SetIsWanted", false);
                var seatIndex = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]EnterVehicle_SeatIndex", 0);

                var objective = new Objective("Enter_Vehicle");
                objective.Text = text;
                objective.Failed_Text = text2;
                objective.EnterVehicle_AsPassenger = asPassenger;
                objective.EnterVehicle_CanExit = canExit;
                objective.EnterVehicle_SetIsWanted = isWanted;
                objective.EnterVehicle_SeatIndex = seatIndex;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)12;
                newBlip.Color = BlipColor.Blue;
                newBlip.Name = "Enter_Vehicle";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Destroy_Vehicle stores only its text, a red blip and the position.
            if (objectiveType == "Destroy_Vehicle")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");

                var objective = new Objective("Destroy_Vehicle");
                objective.Text = text;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)12;
                newBlip.Color = BlipColor.Red;
                newBlip.Name = "Destroy_Vehicle";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Leave_Area distance defaults to 5.0. Leave_Area_Use_Objective_Position defaults to
            // false.
            if (objectiveType == "Leave_Area")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var leaveArea_Distance = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Leave_Area_Distance", 5.00f);
                var usePosition = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Leave_Area_Use_Objective_Position", false);

                var objective = new Objective("Leave_Area");
                objective.Text = text;
                objective.Leave_Area_Distance = leaveArea_Distance;
                objective.Leave_Area_Use_Objective_Position = usePosition;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)161;
                newBlip.Color = BlipColor.White;
                newBlip.Name = "Leave_Area";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Timed_Section reads its failure text from "FailedText", not the "Failed_Text" key
            // Checkpoint and Follow_Actor use. The four start/add/subtract/end flags default to
            // false and Show_Time defaults to true.
            if (objectiveType == "Timed_Section")
            {
                var failedText = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]FailedText", "");
                var tsStart = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Timed_Section_Start_Timed_Section", false);
                var tsAdd = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Timed_Section_Add_Time", false);
                var tsSubtract = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Timed_Section_Subtract_Time", false);
                var tsEnd = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Timed_Section_End_Timed_Section", false);
                // Minutes and seconds are kept as two separate ints. For example, Min 2 and Sec 30
                // are stored as 2 and 30, not combined here.
                var tsMin = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Timed_Section_Min", 0);
                var tsSec = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Timed_Section_Sec", 0);
                var tsShowClock = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Timed_Section_Show_Time", true);

                var objective = new Objective("Timed_Section");
                objective.Failed_Text = failedText;
                objective.Timed_Section_Start_Timed_Section = tsStart;
                objective.Timed_Section_Add_Time = tsAdd;
                objective.Timed_Section_Show_Time = tsShowClock;
                objective.Timed_Section_Subtract_Time = tsSubtract;
                objective.Timed_Section_End_Timed_Section = tsEnd;
                objective.Timed_Section_Min = tsMin;
                objective.Timed_Section_Sec = tsSec;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)430;
                newBlip.Color = BlipColor.White;
                newBlip.Name = "Timed_Section";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Hint_Objective: time defaults to 0 and FOV to 20.0. By default the hint uses the
            // position rather than an actor or vehicle.
            if (objectiveType == "Hint_Objective")
            {
                var hintText = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var hintTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Hint_Time", 0);
                var hintFOV = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Hint_FOV", 20.00f);
                var hintUsePos = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Hint_Use_Position", true);
                var hintUseActor = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Hint_Use_Actor", false);
                var hintUseVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Hint_Use_Vehicle", false);

                var objective = new Objective("Hint_Objective");
                objective.Text = hintText;
                objective.Hint_Time = hintTime;
                objective.Hint_FOV = hintFOV;
                objective.Hint_Use_Position = hintUsePos;
                objective.Hint_Use_Actor = hintUseActor;
                objective.Hint_Use_Vehicle = hintUseVehicle;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)14;
                newBlip.Color = BlipColor.Yellow;
                newBlip.Name = "Hint_Objective";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Set_Player_Actor_Objective stores a block of player and actor settings, then builds
            // an ordered TaskList from the "Task_List[k]" keys.
            if (objectiveType == "Set_Player_Actor_Objective")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var changePlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_Use_Player", true);
                var playerControllable = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_Player_Controllable", true);
                var playerCanExitVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_Player_Can_Exit_Vehicle", false);
                var changeActor = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_Use_Actor", true);
                var changeRelGroup = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_RelationshipGroup_Change", false);
                var relGroup = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]SetPlayerActor_RelationshipGroup", "Neutral");
                var changeInvincible = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_Invincible_Change", false);
                var invincible = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_Invincible", false);
                var taskGive = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]SetPlayerActor_NewTask", true);
                var taskInt = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Int_Task", 0);
                var taskRepeat = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_Repeat", true);
                var taskTimeout = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_Timeout", false);
                var taskGuardRange = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_Guard_Range", 10.00f);
                var taskStayInRange = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_Stay_In_Range", true);
                var taskWanderRange = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_Wander_Range", 10.00f);
                // Defaults for the single-task settings are the WORLD_HUMAN_TENNIS_PLAYER
                // scenario, the mic_chatter talking animation, 10.0 for both guard and wander
                // range, and a time of 1.
                var taskScenario = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Task_Scenario", "WORLD_HUMAN_TENNIS_PLAYER");
                var taskTalkAnim = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Task_TalkingAnimation", "mic_chatter");
                var taskTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_Time", 1);

                // TaskListCount is read before the objective is created but only used after the
                // objective has been added to the list.
                int taskListCount = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]TaskListCount", 0);

                var objective = new Objective("Set_Player_Actor_Objective");
                objective.Text = text;
                objective.SetPlayerActor_Use_Player = changePlayer;
                objective.SetPlayerActor_Player_Controllable = playerControllable;
                objective.SetPlayerActor_Player_Can_Exit_Vehicle = playerCanExitVehicle;
                objective.SetPlayerActor_Use_Actor = changeActor;
                objective.SetPlayerActor_RelationshipGroup_Change = changeRelGroup;
                objective.SetPlayerActor_RelationshipGroup = relGroup;
                objective.SetPlayerActor_Invincible_Change = changeInvincible;
                objective.SetPlayerActor_Invincible = invincible;
                objective.SetPlayerActor_NewTask = taskGive;
                objective.Int_Task = taskInt;
                objective.Task_Repeat = taskRepeat;
                objective.Task_Timeout = taskTimeout;
                objective.Task_Guard_Range = taskGuardRange;
                objective.Task_Stay_In_Range = taskStayInRange;
                objective.Task_Wander_Range = taskWanderRange;
                objective.Task_Scenario = taskScenario;
                objective.Task_TalkingAnimation = taskTalkAnim;
                objective.Task_Time = taskTime;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)14;
                newBlip.Color = BlipColor.Yellow;
                newBlip.Name = "Set_Player_Actor_Objective";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                // The objective is added before its task list is filled. The EnterVehicle and
                // VehicleFollowActor searches below therefore walk a list that already contains
                // it, while AddActorsVehicles for it runs only after the task loop ends.
                objectives.Add(objective);

                // A count of zero or below skips task building, so the objective keeps whatever
                // TaskList it was created with.
                if (taskListCount > 0)
                {
                    for (var item1 = 0; item1 < taskListCount; item1++)
                    {
                        // Task keys nest the task index inside the objective key. For example,
                        // objective 2, task 0 reads "Objectives[2]Task_List[0]Type". An empty type
                        // becomes "Default", which no branch below handles, so like any unknown
                        // type it adds no segment.
                        var taskType = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Type", "Default");
                        if (taskType == "") { taskType = "Default"; }
                        // Types are tested with separate ifs, but because every name differs at
                        // most one branch runs per task. Segments are appended in file order, so
                        // TaskList keeps the order the tasks were saved in.
                        if (taskType == "Pause")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0);
                            var objectiveStartTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]time", 1);
                            objective.TaskList.Add(new TaskSegment(new PauseTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), objectiveStartTime)));
                        }
                        // Pause, UseMoblePhone and TalkingTask share one shape: a position plus a
                        // "time" value that defaults to 1. They differ only in the task object
                        // they wrap.
                        if (taskType == "UseMoblePhone")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0);
                            var objectiveStartTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]time", 1);
                            objective.TaskList.Add(new TaskSegment(new UseMoblePhoneTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), objectiveStartTime)));
                        }
                        if (taskType == "TalkingTask")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0);
                            var objectiveStartTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]time", 1);
                            objective.TaskList.Add(new TaskSegment(new TalkingTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), objectiveStartTime)));
                        }
                        // ScenarioTask adds a scenario name to the position and time. The name
                        // defaults to "NONE".
                        if (taskType == "ScenarioTask")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0);
                            var objectiveStartTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]time", 1);
                            var scenarioAnim = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Scenario", "NONE");
                            objective.TaskList.Add(new TaskSegment(new ScenarioTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), objectiveStartTime, scenarioAnim)));
                        }
                        if (taskType == "GestureAnimationTask")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0);
                            var objectiveStartTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]time", 1);
                            var animName = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]animName", "gesture_come_here_hard");
                            // An empty animation name gets the same value GetValue uses when the
                            // key is absent, so both cases play gesture_come_here_hard.
                            if (animName == "") { animName = "gesture_come_here_hard"; }

                            objective.TaskList.Add(new TaskSegment(new GestureAnimationTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), objectiveStartTime, animName)));
                        }
                        // BlockNonTemporaryEvents reads no time. It reads only a position and a
                        // Block flag that defaults to true.
                        if (taskType == "BlockNonTemporaryEvents")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0);
                            var blocked = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Block", true);

                            objective.TaskList.Add(new TaskSegment(new BlockEventsTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), blocked)));
                        }
                        // HandsUp reads the "time" key into a value named for milliseconds,
                        // defaulting to 1. FacePlayer defaults to true.
                        if (taskType == "HandsUp")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0);
                            var objectiveTimeMS = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]time", 1);
                            var facePlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]FacePlayer", true);

                            objective.TaskList.Add(new TaskSegment(new HandsUpTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), objectiveTimeMS, facePlayer)));
                        }
                        // AchieveHeading stores a position and the target heading, both defaulting
                        // to 0.
                        if (taskType == "AchieveHeading")
                        {
                            var objectiveTaskPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var objectiveTaskPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var objectiveTaskPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);
                            var desiredHeding = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]heading", 0.00f);

                            objective.TaskList.Add(new TaskSegment(new AchieveHeadingTask(new Vector3(objectiveTaskPositionX, objectiveTaskPositionY, objectiveTaskPositionZ), desiredHeding)));
                        }
                        // WalkTo reads its target from the Destination keys, not the Position keys
                        // the other tasks use. Speed and rotation default to 0 and GoStraitToCoord
                        // to false.
                        if (taskType == "WalkTo")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]DestinationX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]DestinationY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]DestinationZ", 0.00f);
                            var targetRotation = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Rotation", 0.00f);
                            var speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Speed", 0.00f);
                            var gotoStraitToCoord = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]GoStraitToCoord", false);

                            objective.TaskList.Add(new TaskSegment(new WalkToTask(new Vector3(targetPositionX, targetPositionY, targetPositionZ), targetRotation, speed, gotoStraitToCoord)));
                        }
                        // EnterVehicle does not store a vehicle in the file. It reads a TaskIndex,
                        // default -1, and looks for a mission vehicle whose
                        // NeededForSetPlayerActor list names both this objective index i and that
                        // task index.
                        if (taskType == "EnterVehicle")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);
                            var speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Speed", 0.00f);
                            var seatIndex = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]SeatIndex", -1);
                            var taskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]TaskIndex", -1);
                            var warp = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Warp", false);

                            // The search walks every objective now in the list, each of its
                            // mission_Vehicles, and each vehicle's NeededForSetPlayerActor
                            // entries. Every matching entry appends one segment, so two matches
                            // add two EnterVehicle segments. No match adds nothing, and the task
                            // is dropped without notice.
                            if (objectives.Count > 0)
                            {
                                for (var item2 = 0; item2 < objectives.Count; item2++)
                                {
                                    if (objectives[item2].mission_Vehicles.Count > 0)
                                    {
                                        for (var item3 = 0; item3 < objectives[item2].mission_Vehicles.Count; item3++)
                                        {
                                            if (objectives[item2].mission_Vehicles[item3].NeededForSetPlayerActor.Count > 0)
                                            {
                                                for (var item4 = 0; item4 < objectives[item2].mission_Vehicles[item3].NeededForSetPlayerActor.Count; item4++)
                                                {
                                                    // Both numbers must match. For example, with i = 5
                                                    // and TaskIndex 2, only an entry holding
                                                    // ObjectiveNumber 5 and TaskIndex 2 qualifies.
                                                    if (objectives[item2].mission_Vehicles[item3].NeededForSetPlayerActor[item4].TaskIndex == taskIndex && objectives[item2].mission_Vehicles[item3].NeededForSetPlayerActor[item4].ObjectiveNumber == i)
                                                    {
                                                        // The segment keeps the matching vehicle object
                                                        // itself, together with speed, seat index, task
                                                        // index and the warp flag, which defaults to false.
                                                        objective.TaskList.Add(new TaskSegment(new EnterVehicle(new Vector3(targetPositionX, targetPositionY, targetPositionZ), objectives[item2].mission_Vehicles[item3], speed, seatIndex, taskIndex, warp)));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Drive reads a target, a speed and fourteen driving flags that all
                        // default to false. The constructor takes stopActors before evadeVehicle,
                        // which differs from the read order, so adding or moving a flag must
                        // follow the Drive parameter list.
                        if (taskType == "Drive")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);
                            var speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Speed", 0.00f);
                            var stopVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]StopBeforeVehicles", false);
                            var evadeVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AvoidVehicles", false);
                            var stopActors = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]StopBeforeActors", false);
                            var avoidEmptyVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AvoidEmptyVehicles", false);
                            var avoidActors = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AvoidActors", false);
                            var avoidObjects = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AvoidObjects", false);
                            var stopAtLights = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]StopAtLights", false);
                            var useBlinkers = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]UseBlinkers", false);
                            var allowGoingWrongWay = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AllowGoingWrongWay", false);
                            var reverse = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Reverse", false);
                            var shortestPath = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]TakeShortestPath", false);
                            var ignoreRoads = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]IgnoreRoads", false);
                            var avoidPath = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]IgnoreAllPathing", false);
                            var avoidHighWays = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AvoidHighWays", false);

                            objective.TaskList.Add(new TaskSegment(new Drive(new Vector3(targetPositionX, targetPositionY, targetPositionZ), speed, stopVehicles, stopActors, evadeVehicle, avoidEmptyVehicles, avoidActors, avoidObjects, stopAtLights, useBlinkers, allowGoingWrongWay, reverse, shortestPath, ignoreRoads, avoidPath, avoidHighWays)));
                        }
                        // VehicleFollowActor links to a mission actor the way EnterVehicle links
                        // to a vehicle, through each actor's NeededForSetPlayerActorTask entries.
                        // Its TaskIndex defaults to 0, minDistance to 10 and speed to 20.0.
                        if (taskType == "VehicleFollowActor")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);
                            var minDistance = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]minDistance", 10);
                            var taskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]TaskIndex", 0);
                            var speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Speed", 20.00f);

                            if (objectives.Count > 0)
                            {
                                for (var item2 = 0; item2 < objectives.Count; item2++)
                                {
                                    if (objectives[item2].mission_Actors.Count > 0)
                                    {
                                        for (var item3 = 0; item3 < objectives[item2].mission_Actors.Count; item3++)
                                        {
                                            if (objectives[item2].mission_Actors[item3].NeededForSetPlayerActorTask.Count > 0)
                                            {
                                                for (var item4 = 0; item4 < objectives[item2].mission_Actors[item3].NeededForSetPlayerActorTask.Count; item4++)
                                                {
                                                    // As with EnterVehicle, every entry matching both
                                                    // this objective index and the task index adds one
                                                    // segment holding that actor. With no match the task
                                                    // is not added.
                                                    if (objectives[item2].mission_Actors[item3].NeededForSetPlayerActorTask[item4].TaskIndex == taskIndex && objectives[item2].mission_Actors[item3].NeededForSetPlayerActorTask[item4].ObjectiveNumber == i)
                                                    {
                                                        var t1 = new TaskSegment(new VehicleFollowActor(new Vector3(targetPositionX, targetPositionY, targetPositionZ), objectives[item2].mission_Actors[item3],
                                                                  minDistance, taskIndex, speed));
                                                        objective.TaskList.Add(t1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // VehicleSubTaskAttackPlayerTask carries only a position.
                        if (taskType == "VehicleSubTaskAttackPlayerTask")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);

                            objective.TaskList.Add(new TaskSegment(new VehicleSubTaskAttackPlayerTask(new Vector3(targetPositionX, targetPositionY, targetPositionZ))));
                        }
                        // The type string includes "(Player)" and must match exactly. Its speed
                        // key is lower-case "speed", unlike "Speed" in WalkTo, EnterVehicle and
                        // Drive. Speed defaults to 0 and minDistance to 10.
                        if (taskType == "VehicleFollow(Player)")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);
                            var speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]speed", 0.00f);
                            var minDistance = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]minDistance", 10);

                            objective.TaskList.Add(new TaskSegment(new VehicleFollowTask(new Vector3(targetPositionX, targetPositionY, targetPositionZ), speed, minDistance)));
                        }
                        // VehicleHeliTask reads its height from the key "Hight", defaulting to 10.
                        // Follow, attack and land all default to false.
                        if (taskType == "VehicleHeliTask")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);
                            var speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]speed", 0.00f);
                            var hight = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Hight", 10);
                            var followPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]FollowPlayer", false);
                            var attackPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AttackPlayer", false);
                            var land = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Land", false);

                            objective.TaskList.Add(new TaskSegment(new VehicleHeliTask(new Vector3(targetPositionX, targetPositionY, targetPositionZ), speed, hight, followPlayer, attackPlayer, land)));
                        }
                        // VehiclePlaneTask has the same fields as the heli task but takes separate
                        // landing flags for the start and the end.
                        if (taskType == "VehiclePlaneTask")
                        {
                            var targetPositionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionX", 0.00f);
                            var targetPositionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionY", 0.00f);
                            var targetPositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]PositionZ", 0.00f);
                            var speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]speed", 0.00f);
                            var hight = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]Hight", 10);
                            var followPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]FollowPlayer", false);
                            var attackPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]AttackPlayer", false);
                            var landStart = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]LandStart", false);
                            var landEnd = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Task_List[" + item1 + "]LandEnd", false);

                            objective.TaskList.Add(new TaskSegment(new VehiclePlaneTask(new Vector3(targetPositionX, targetPositionY, targetPositionZ), speed, hight, followPlayer, attackPlayer, landStart, landEnd)));
                        }
                    }
                }
                // AddActorsVehicles runs after the task list is complete, so this objective's
                // actors and vehicles are attached only after the linking searches above have
                // finished.
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Cutscenes_Objective: duration defaults to 5 and transition time to 0, with FOV 20.0.
            // Every fade, end, point-at and follow flag defaults to false.
            if (objectiveType == "Cutscenes_Objective")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var time = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Cutscenes_Time", 5);
                var transitionTime = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Cutscenes_Trans_Time", 0);
                var fov = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Cutscenes_FOV", 20.00f);
                // The shake is read as a CameraShake value, defaulting to Hand with an amplitude
                // of 0.
                var shake = missionData.GetValue<CameraShake>("Objectives", "Objectives[" + i + "]Cutscenes_Shake", CameraShake.Hand);
                var amplitude = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Cutscenes_Amplitude", 0.00f);
                var fadeOut = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_FadeOut", false);
                var fadeIn = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_FadeIn", false);
                var csEnd = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_End", false);
                var pointAtPosition = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_Point_At_Position", false);
                var pointAtPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_Point_At_Player", false);
                var pointAtActor = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_Point_At_Actor", false);
                var pointAtVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_Point_At_Vehicle", false);
                var attachToPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_Follow_Player", false);
                var attachToActor = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_Follow_Actor", false);
                var attachToVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Cutscenes_Follow_Vehicle", false);
                // Follow distance, height and angle default to 10.0, 1.0 and 0.0. Stored values
                // are only found under keys spelled exactly "Cutscenes_Follow_Distancee" and
                // "Cutscenes_Follow_Hieght".
                var followDistance = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Cutscenes_Follow_Distancee", 10.00f);
                var followHight = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Cutscenes_Follow_Hieght", 1.00f);
                var followAngle = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Cutscenes_Follow_Angle", 0.00f);

                var objective = new Objective("Cutscenes_Objective");
                objective.Text = text;
                objective.Cutscenes_Time = time;
                objective.Cutscenes_Trans_Time = transitionTime;
                objective.Cutscenes_FOV = fov;
                objective.Cutscenes_Shake = shake;
                objective.Cutscenes_Amplitude = amplitude;
                objective.Cutscenes_FadeOut = fadeOut;
                objective.Cutscenes_FadeIn = fadeIn;
                objective.Cutscenes_End = csEnd;
                objective.Cutscenes_Point_At_Position = pointAtPosition;
                objective.Cutscenes_Point_At_Player = pointAtPlayer;
                objective.Cutscenes_Point_At_Actor = pointAtActor;
                objective.Cutscenes_Point_At_Vehicle = pointAtVehicle;
                objective.Cutscenes_Follow_Player = attachToPlayer;
                objective.Cutscenes_Follow_Actor = attachToActor;
                objective.Cutscenes_Follow_Vehicle = attachToVehicle;
                objective.Cutscenes_Follow_Distancee = followDistance;
                objective.Cutscenes_Follow_Hieght = followHight;
                objective.Cutscenes_Follow_Angle = followAngle;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)184;
                newBlip.Color = BlipColor.White;
                newBlip.Name = "Cutscenes_Objective";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Mission_Settings_Objective keeps time, weather and both wanted-level choices as
            // strings, with "Current" as the default. Clearing the wanted level is a separate
            // flag, default false, read from the key "MissionSettings_ClearWatedLevelNow".
            if (objectiveType == "Mission_Settings_Objective")
            {
                var timeOfDay = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]MissionSettings_TimesOfDay", "Current");
                var weather = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]MissionSettings_Weather", "Current");
                var wantedLevel = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]MissionSettings_WantedLevel", "Current");
                var sWL = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]MissionSettings_SetWantedLevelNow", "Current");
                var cWL = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]MissionSettings_ClearWatedLevelNow", false);
                // Music defaults to AH3B_BURNTOUT_RT. The six start and stop flags for music,
                // night vision and see-through all default to true.
                var music = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]MissionSettings_Music", "AH3B_BURNTOUT_RT");
                var startMusic = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]MissionSettings_StartMusic", true);
                var stopMusic = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]MissionSettings_StopMusic", true);
                var startNightvision = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]MissionSettings_StartNightvision", true);
                var stopNightvision = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]MissionSettings_StopNightvision", true);
                var startSeethrough = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]MissionSettings_StartSeethrough", true);
                var stopSeethrough = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]MissionSettings_StopSeethrough", true);

                var objective = new Objective("Mission_Settings_Objective");
                objective.MissionSettings_TimesOfDay = timeOfDay;
                objective.MissionSettings_Weather = weather;
                objective.MissionSettings_WantedLevel = wantedLevel;
                objective.MissionSettings_SetWantedLevelNow = sWL;
                objective.MissionSettings_ClearWatedLevelNow = cWL;
                objective.MissionSettings_StartNightvision = startNightvision;
                objective.MissionSettings_StopNightvision = stopNightvision;
                objective.MissionSettings_StartSeethrough = startSeethrough;
                objective.MissionSettings_StopSeethrough = stopSeethrough;
                objective.MissionSettings_Music = music;
                objective.MissionSettings_StartMusic = startMusic;
                objective.MissionSettings_StopMusic = stopMusic;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)14;
                newBlip.Color = BlipColor.Yellow;
                newBlip.Name = "Mission_Settings_Objective";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Teleport_Objective reads its rotation from "ObjectiveRotation", default 0, instead
            // of the shared Heading key. It also keeps the objective position.
            if (objectiveType == "Teleport_Objective")
            {
                var message = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var rotation = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]ObjectiveRotation", 0);

                var objective = new Objective("Teleport_Objective");
                objective.Text = message;

                // The teleport blip is placed at Spawn_loc, while objectivePosition is stored
                // separately as ObjectivePosition.
                Blip newBlip = World.CreateBlip(Spawn_loc);
                newBlip.Sprite = (BlipSprite)13;
                newBlip.Color = BlipColor.Green;
                newBlip.Name = "Teleport_Objective";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectiveRotation = rotation;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Follow_Actor thresholds default to a trigger distance of 5.0, a minimum of 10.0, a
            // maximum of 50.0 and a wait-for-player drive speed of 25.0. Warning and failure texts
            // default to empty, and every flag defaults to false.
            if (objectiveType == "Follow_Actor")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var failedText = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Failed_Text", "");
                var follow_actor_wait_for_player = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Follow_Actor_Wait_For_Player", false);
                var follow_actor_wait_for_player_drive_speed = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Follow_Actor_Wait_For_Player_Drive_Speed", 25.00f);
                var triggerDist = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Follow_Actor_Trigger_Distance", 5.00f);
                var use_spookOMeter = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Follow_Actor_Use_SpookOMeter", false);
                var follow_actor_min_distance = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Follow_Actor_Min_Distance", 10.00f);
                var follow_actor_min_distance_warning_text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Follow_Actor_Min_Distance_Warning_Text", "");
                var follow_actor_min_distance_faileded_text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Follow_Actor_Min_Distance_Failed_Text", "");
                var follow_actor_use_max_distance = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Follow_Actor_Use_Max_Distance", false);
                var follow_actor_max_distance = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Follow_Actor_Max_Distance", 50.00f);
                var follow_actor_max_distance_warning_text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Follow_Actor_Max_Distance_Warning_Text", "");
                var follow_actor_use_max_failed_distance = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Follow_Actor_Use_Max_Failed_Distance", false);
                var follow_actor_max_distance_faileded_text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Follow_Actor_Max_Distance_Failed_Text", "");
                // A float distance, defaulting to 40, stored as
                // Follow_Actor_Max_Warning_Distance.
                var follow_actor_max_warning_distance = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Follow_Actor_Max_Warning_Distance", 40.00f);

                var objective = new Objective("Follow_Actor");
                objective.Text = text;
                objective.Failed_Text = failedText;
                objective.Follow_Actor_Trigger_Distance = triggerDist;
                objective.Follow_Actor_Wait_For_Player = follow_actor_wait_for_player;
                objective.Follow_Actor_Wait_For_Player_Drive_Speed = follow_actor_wait_for_player_drive_speed;
                objective.Follow_Actor_Use_SpookOMeter = use_spookOMeter;
                objective.Follow_Actor_Min_Distance_Warning_Text = follow_actor_min_distance_warning_text;
                objective.Follow_Actor_Min_Distance_Failed_Text = follow_actor_min_distance_faileded_text;
                objective.Follow_Actor_Min_Distance = follow_actor_min_distance;
                objective.Follow_Actor_Use_Max_Distance = follow_actor_use_max_distance;
                objective.Follow_Actor_Max_Distance_Warning_Text = follow_actor_max_distance_warning_text;
                objective.Follow_Actor_Use_Max_Failed_Distance = follow_actor_use_max_failed_distance;
                objective.Follow_Actor_Max_Distance_Failed_Text = follow_actor_max_distance_faileded_text;
                objective.Follow_Actor_Max_Distance = follow_actor_max_distance;
                objective.Follow_Actor_Max_Warning_Distance = follow_actor_max_warning_distance;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = BlipSprite.Friend;
                newBlip.Color = BlipColor.Blue;
                newBlip.Name = "Follow_Actor";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Door_Control adds its objective first, on the same line as the DoorCount read,
            // because the door loop writes into objectives[i] rather than into the local
            // objective. Both are the same object only when the list position equals i.
            if (objectiveType == "Door_Control")
            {
                var objective = new Objective("Door_Control");
                objective.ObjectivePosition = objectivePosition;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)357;
                newBlip.Color = BlipColor.White;
                newBlip.Name = "Door_Control";
                objective.ObjectiveBlip = newBlip;

                objectives.Add(objective); var door_Count = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]DoorCount", 0);
                if (door_Count > 0)
                {
                    for (var item1 = 0; item1 < door_Count; item1++)
                    {
                        // Door keys put the door index after the field name, for example
                        // "Objectives[3]DoorModel[0]". A missing door reads as model
                        // prop_ch1_07_door_01l, unlocked, with heading and position 0.
                        var model = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]DoorModel[" + item1 + "]", "prop_ch1_07_door_01l");
                        var locked = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DoorLocked[" + item1 + "]", false);
                        var heading = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]DoorHeading[" + item1 + "]", 0);
                        var positionX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]DoorpositionX[" + item1 + "]", 0);
                        var positionY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]DoorpositionY[" + item1 + "]", 0);
                        var positionZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]DoorpositionZ[" + item1 + "]", 0);

                        Vector3 position = new Vector3(positionX, positionY, positionZ);

                        // Each door becomes a DoorControl holding position, model name, lock state
                        // and heading, appended to Door_Settings in file order.
                        var control = new DoorControl();
                        control.Position = position;
                        control.Model = model;
                        control.Locked = locked;
                        control.Heading = heading;
                        objectives[i].Door_Settings.Add(control);
                    }
                }
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Hack_Objective keeps a prop position separate from the objective position used for
            // the blip. The animation name defaults to "Keypad" and Hack_Both to true.
            if (objectiveType == "Hack_Objective")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var hackPropX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Hack_Prop_PositionX", 0);
                var hackPropY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Hack_Prop_PositionY", 0);
                var hackPropZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Hack_Prop_PositionZ", 0);
                var animation = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Hack_Anim", "Keypad");
                var bothAnimations = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Hack_Both", true);

                var objective = new Objective("Hack_Objective");

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)428;
                newBlip.Color = BlipColor.Yellow;
                newBlip.Name = "Hacking";
                objective.Text = text;
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;

                objective.Hack_Prop_Position = new Vector3(hackPropX, hackPropY, hackPropZ);
                objective.Hack_Anim = animation;
                objective.Hack_Both = bothAnimations;

                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Safe_Cracking_Objective also keeps its prop position apart from the blip position.
            // The prop model defaults to prop_money_bag_01.
            if (objectiveType == "Safe_Cracking_Objective")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var safeCrackPropX = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]SafeCracking_Prop_PositionX", 0);
                var safeCrackPropY = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]SafeCracking_Prop_PositionY", 0);
                var safeCrackPropZ = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]SafeCracking_Prop_PositionZ", 0);
                var safeCrackPropModel = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]SafeCracking_Prop_Model", "prop_money_bag_01");

                var objective = new Objective("Safe_Cracking_Objective");

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)120;
                newBlip.Color = BlipColor.Green;
                newBlip.Name = "Safe Cracking";
                objective.Text = text;
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objective.SafeCracking_Prop_Position = new Vector3(safeCrackPropX, safeCrackPropY, safeCrackPropZ);
                objective.SafeCracking_Prop_Model = safeCrackPropModel;

                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Random_Spawn_Objective stores the settings for its random spawns. Defaults are actor
            // model g_m_y_strpunk_02, vehicle blista, PureWhite for both colours, a Pistol, and 3
            // for both maximum count and respawns. All eight of its flags default to true.
            if (objectiveType == "Random_Spawn_Objective")
            {
                var rAActorModel = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Random_Actors_Actor_Model_Name", "g_m_y_strpunk_02");
                var rAVehicleModel = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Random_Actors_Vehicle_Model_Name", "blista");
                var rAPrimaryColor = missionData.GetValue<VehicleColor>("Objectives", "Objectives[" + i + "]Random_Actors_Vehicle_Primary_Color", VehicleColor.PureWhite);
                var rASecondaryColor = missionData.GetValue<VehicleColor>("Objectives", "Objectives[" + i + "]Random_Actors_Vehicle_Secondary_Color", VehicleColor.PureWhite);
                var rAWeaponModel = missionData.GetValue<WeaponHash>("Objectives", "Objectives[" + i + "]Random_Actors_Weapon_Model_Name", WeaponHash.Pistol);
                var rAPassenger = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Passenger", true);
                var rAOccupants = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Fill_With_Occupants", true);
                var rAMaxCount = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Random_Actors_Max_Count", 3);
                var rAMaxRespawn = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Random_Actors_Max_ReSpawn", 3);
                var rASpawnEnd = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Spawn_End", true);
                var rASpawnAsActorsOnly = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Spawn_Actors_Only", true);
                var rASpawnAsActorsInVehicleLand = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Spawn_Actors_In_Vehicle_Land", true);
                var rASpawnAsActorsInVehicleWater = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Spawn_Actors_In_Vehicle_Water", true);
                var rASpawnAsActorsInVehicleHeli = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Spawn_Actors_In_Vehicle_Heli", true);
                var rASpawnAsActorsInVehiclePlane = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Random_Actors_Spawn_Actors_In_Vehicle_Plane", true);

                var objective = new Objective("Random_Spawn_Objective");
                // No sprite is set for this blip, so it keeps the sprite CreateBlip gives it; only
                // the colour and name are changed.
                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Color = BlipColor.Red;
                newBlip.Name = "Random Spawn";

                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objective.Random_Actors_Actor_Model_Name = rAActorModel;
                objective.Random_Actors_Vehicle_Model_Name = rAVehicleModel;
                objective.Random_Actors_Vehicle_Primary_Color = rAPrimaryColor;
                objective.Random_Actors_Vehicle_Secondary_Color = rASecondaryColor;
                objective.Random_Actors_Weapon_Model_Name = rAWeaponModel;
                objective.Random_Actors_Passenger = rAPassenger;
                objective.Random_Actors_Fill_With_Occupants = rAOccupants;
                objective.Random_Actors_Max_Count = rAMaxCount;
                objective.Random_Actors_Max_ReSpawn = rAMaxRespawn;
                objective.Random_Actors_Spawn_End = rASpawnEnd;
                objective.Random_Actors_Spawn_Actors_Only = rASpawnAsActorsOnly;
                objective.Random_Actors_Spawn_Actors_In_Vehicle_Land = rASpawnAsActorsInVehicleLand;
                objective.Random_Actors_Spawn_Actors_In_Vehicle_Water = rASpawnAsActorsInVehicleWater;
                objective.Random_Actors_Spawn_Actors_In_Vehicle_Heli = rASpawnAsActorsInVehicleHeli;
                objective.Random_Actors_Spawn_Actors_In_Vehicle_Plane = rASpawnAsActorsInVehiclePlane;

                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Prop_Objective defaults all its flags to false. A missing or empty dropped-pickup
            // model becomes prop_drug_package.
            if (objectiveType == "Prop_Objective")
            {
                var objective = new Objective("Prop_Objective");
                objective.ObjectivePosition = objectivePosition;
                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)306;
                newBlip.Color = BlipColor.Blue;
                newBlip.Name = "Prop_Objective";
                objective.ObjectiveBlip = newBlip;

                var message = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var message2 = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text2", "");
                var dropPickups = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]DropPickups", false);
                var all_Props = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]All_Props", false);
                var prop_Damage = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Prop_Damage", false);
                var prop_Kill = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Prop_Kill", false);
                var prop_Break = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Prop_Break", false);
                var prop_ShowBlip = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Prop_ShowBlip", false);
                var dropPickupModel = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Droped_Pickup_Model", "prop_drug_package");
                if (dropPickupModel == "") { dropPickupModel = "prop_drug_package"; }

                objective.Text = message;
                objective.Text2 = message2;
                objective.DropPickups = dropPickups;
                objective.All_Props = all_Props;
                objective.Prop_Damage = prop_Damage;
                objective.Prop_Kill = prop_Kill;
                objective.Prop_Break = prop_Break;
                objective.Prop_ShowBlip = prop_ShowBlip;
                objective.Droped_Pickup_Model = dropPickupModel;

                objectives.Add(objective);

                // Per-prop entries use keys such as "Objectives[i]Shoot[k]" and
                // "Objectives[i]Prop_Objective_PositionX[k]". Shoot, Touch and Destroy default to
                // true and positions to 0. A count of 0 skips the loop.
                var prop_Objective_Count = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Prop_Objective_Count", 0);
                if (prop_Objective_Count > 0)
                {
                    for (var item1 = 0; item1 < prop_Objective_Count; item1++)
                    {
                        var shoot = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Shoot[" + item1 + "]", true);
                        var touch = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Touch[" + item1 + "]", true);
                        var destroy = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]Destroy[" + item1 + "]", true);
                        var prop_Objective_Position_X = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Prop_Objective_PositionX[" + item1 + "]", 0.00f);
                        var prop_Objective_Position_Y = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Prop_Objective_PositionY[" + item1 + "]", 0.00f);
                        var prop_Objective_Position_Z = missionData.GetValue<float>("Objectives", "Objectives[" + i + "]Prop_Objective_PositionZ[" + item1 + "]", 0.00f);
                    }
                }
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Collect_Pickup stores two texts and whether pickups get blips, which defaults to
            // false.
            if (objectiveType == "Collect_Pickup")
            {
                var objective = new Objective("Collect_Pickup");
                objective.ObjectivePosition = objectivePosition;
                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)365;
                newBlip.Color = BlipColor.Blue;
                newBlip.Name = "Collect_Pickup";
                objective.ObjectiveBlip = newBlip;

                var message = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var message2 = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text2", "");
                var cPsB = missionData.GetValue<bool>("Objectives", "Objectives[" + i + "]CollectPickupsAddBlips", false);

                objective.CollectPickupsAddBlips = cPsB;
                objective.Text = message;
                objective.Text2 = message2;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
            // Timeout_Objective keeps minutes and seconds as two ints, each 0 by default. For
            // example, Min 1 and Sec 15 are stored as 1 and 15, not as 75 seconds.
            if (objectiveType == "Timeout_Objective")
            {
                var text = missionData.GetValue<string>("Objectives", "Objectives[" + i + "]Text", "");
                var min = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Timeout_Min", 0);
                var sec = missionData.GetValue<int>("Objectives", "Objectives[" + i + "]Timeout_Sec", 0);

                var objective = new Objective("Timeout_Objective");
                objective.Text = text;
                objective.Timeout_Min = min;
                objective.Timeout_Sec = sec;

                Blip newBlip = World.CreateBlip(objectivePosition);
                newBlip.Sprite = (BlipSprite)430;
                newBlip.Color = BlipColor.Red;
                newBlip.Name = "Timeout_Objective";
                objective.ObjectiveBlip = newBlip;
                objective.ObjectivePosition = objectivePosition;
                objectives.Add(objective);
                AddActorsVehicles(objective, i, actorsCount, vehiclesCount, propsCount, pickup_propsCount, messages);
            }
        }
        // The prompt shown at the start is removed only here, after every objective index has been
        // processed.
        Function.Call(Hash._REMOVE_LOADING_PROMPT);
    }
}
