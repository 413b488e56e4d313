using System;
using System.Linq;
using System.Threading.Tasks;
using GTA;
using GTA.Native;
using GTA.Math;
using System.ComponentModel;

public partial class Mission_Maker11_10_20171 : Script

{

    /// <summary>
    /// Writes the whole mission to "Objectives.txt" as "key = value" lines, one section per
    /// objective. Keys repeat the objective index, such as "Objectives[3]positionX", so each line
    /// stands on its own, and the reader must expect exactly these key spellings.
    /// </summary>
    public void SaveMission() 
    {
        // An empty title would make the path end at the missions folder itself, so saving stops
        // here with a notice and an error sound, and nothing is written.
        if (TITLE == "")
        {
            GTA.UI.Notify("No Title Found");
            // The error sound plays alongside the notice so the failure is noticed even if the
            // notification is missed.
            Function.Call(Hash.PLAY_SOUND_FRONTEND, -1, "ERROR", "HUD_FRONTEND_DEFAULT_SOUNDSET", 1);
            // Returning here comes before any folder is created, so a save without a title leaves
            // the disk untouched.
            return;
        }

        // The mission title becomes a folder name as typed. Each title has its own folder, so
        // saving the same title again overwrites that mission's file.
        var path = "scripts//MissionMaker//missions//" + TITLE;
        // The file name is fixed, so each mission folder holds exactly one Objectives.txt, and the
        // folder name is what tells missions apart.
        var fileName = "Objectives";

        // CreateDirectory also creates any missing parent folders, so a fresh install without
        // "missions" still saves.
        if (!System.IO.Directory.Exists(path))
        {
            System.IO.Directory.CreateDirectory(path);

        }

        // The file is truncated and rewritten on every save, with nothing appended. The writer is
        // closed only at the very end of the method, so an exception partway through leaves a
        // partly written file.
        System.IO.StreamWriter saveMission = new System.IO.StreamWriter(path + "/" + fileName + ".txt");
        // Every value in this file is written raw, with no quoting or escaping. A text value is
        // expected to stay on one line, because a line break inside it would start a new line in
        // the file.
        saveMission.WriteLine("[Author]");
        // Concatenating a null string in C# produces an empty string, so a null Author writes
        // "Author = " with nothing after the equals sign.
        saveMission.WriteLine("Author = " + Author);

        saveMission.WriteLine("[Description]");
        saveMission.WriteLine("Description = " + Description);

        // The header and count come before any objective, so a reader can size its list before it
        // parses the per-objective keys.
        saveMission.WriteLine("[Objectives]");
        // With no objectives, this count is 0 and the loop below writes nothing. The file then
        // ends after the header and a single blank line.
        saveMission.WriteLine("Objectivescount = " + objectives.Count);
        // A blank line separates the header from the objectives, and another follows each
        // objective. They are for readability only, because every key carries its own index.
        saveMission.WriteLine("");

        // Objectives are saved in list order, and the index written into every key is their
        // position here. Cross-references saved further down, such as the NeededFor lists, hold
        // these same numbers, so reordering the list changes what they point at.
        for (int objectiveNumber = 0; objectiveNumber < objectives.Count; objectiveNumber++)
        {

            // Each type block writes only the fields that type uses. Type strings are compared
            // exactly, so an objective whose Type matches none of them still gets its shared
            // sections below but no Type line at all.
            if (objectives[objectiveNumber].Type == "Player_Start")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                // The culture is stored beside the numbers because floats are concatenated with
                // the current thread culture. A comma decimal separator in one culture would
                // misread as a dot in another.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Culture = " + culture);

                // The start position and heading come from the live player ped, not from a stored
                // value, so the save records wherever the ped stands at the moment of saving.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].Player_Start_Ped.missionPlayer.Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].Player_Start_Ped.missionPlayer.Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].Player_Start_Ped.missionPlayer.Position.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Heading = " + objectives[objectiveNumber].Player_Start_Ped.missionPlayer.Heading);

                saveMission.WriteLine("Objectives[" + objectiveNumber + "]model = " + objectives[objectiveNumber].Player_Start_Ped.model);
                // These settings are read from objectives[0] while the keys use the current index.
                // The values therefore come from the first objective's start ped, whatever
                // objectiveNumber is.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]variation = " + objectives[0].Player_Start_Ped.Variation);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetWeather = " + objectives[0].Player_Start_Ped.SetWeather);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetTime = " + objectives[0].Player_Start_Ped.SetTime);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]WantedLevel = " + objectives[0].Player_Start_Ped.WantedLevel);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MaxWantedLevel = " + objectives[0].Player_Start_Ped.MaxWantedLevel);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ActorPopulation = " + objectives[0].Player_Start_Ped.ActorPopulation);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]VehiclePopulation = " + objectives[0].Player_Start_Ped.VehiclePopulation);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]NoGangs = " + objectives[0].Player_Start_Ped.NoGangs);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]FadeInOnMissionStart = " + objectives[0].Player_Start_Ped.FadeInOnMissionStart);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PoliceIgnorePlayer = " + objectives[0].Player_Start_Ped.PoliceIgnorePlayer);

                // Components 0 through 11 are read as drawable and texture pairs straight from the
                // game. This captures the clothing the ped is actually wearing, including changes
                // made in the editor since it spawned.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_FACE_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 0));
                // Each texture line uses the same component index as the drawable line before it.
                // A reader pairs them by the shared name part, such as COMPONENT_FACE.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_FACE_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 0));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_HEAD_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 1));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_HEAD_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 1));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_HAIR_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 2));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_HAIR_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 2));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TORSO_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 3));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TORSO_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 3));
                // Component indices follow the key names in order: FACE 0, HEAD 1, HAIR 2, TORSO
                // 3, LEGS 4, HANDS 5, FEET 6, EYES 7, ACCESSORIES 8, TASKS 9, TEXTURES 10 and
                // TORSO2 11. So the COMPONENT_LEGS pair is read with index 4.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_LEGS_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 4));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_LEGS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 4));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_HANDS_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 5));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_HANDS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 5));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_FEET_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 6));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_FEET_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 6));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_EYES_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 7));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_EYES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 7));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_ACCESSORIES_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 8));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_ACCESSORIES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 8));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TASKS_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 9));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TASKS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 9));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TEXTURES_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 10));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TEXTURES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 10));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TORSO2_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 11));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]COMPONENT_TORSO2_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 11));
                // Props use a separate native from components. Prop slots 0, 1 and 2 are stored as
                // index and texture pairs.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PROP_HATS_INDEX = " + Function.Call<int>(Hash.GET_PED_PROP_INDEX, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 0));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PROP_HATS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 0));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PROP_GLASSES_INDEX = " + Function.Call<int>(Hash.GET_PED_PROP_INDEX, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 1));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PROP_GLASSES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 1));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PROP_EARS_INDEX = " + Function.Call<int>(Hash.GET_PED_PROP_INDEX, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 2));
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PROP_EARS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, objectives[objectiveNumber].Player_Start_Ped.missionPlayer, 2));
                // Weapon_Count is always written, even when it is zero, so the reader can rely on
                // the key being present. The per-weapon lines below appear only when the count is
                // positive.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Name = " + objectives[objectiveNumber].Player_Start_Ped.Name);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Weapon_Count = " + objectives[objectiveNumber].Player_Start_Ped.Weapon_Collection.Count);
                if (objectives[objectiveNumber].Player_Start_Ped.Weapon_Collection.Count > 0)
                {
                    // Each weapon gets its own numbered key, Weapon0, Weapon1 and so on, matching
                    // the count above. For example, a count of 2 produces Weapon0 and Weapon1.
                    for (int weaponNumber = 0; weaponNumber < objectives[objectiveNumber].Player_Start_Ped.Weapon_Collection.Count; weaponNumber++)
                    { saveMission.WriteLine("Objectives[" + objectiveNumber + "]Weapon" + weaponNumber + " = " + objectives[objectiveNumber].Player_Start_Ped.Weapon_Collection[weaponNumber]); }

                }
            }

            // The checkpoint block writes its texts before Type, so the Type line is not the first
            // key of every objective. A reader must look keys up by name and not by order.
            if (objectives[objectiveNumber].Type == "Checkpoint")
            {
                // Text3 is written only by the checkpoint block. No other objective type saves a
                // third text.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text2 = " + objectives[objectiveNumber].Text2);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text3 = " + objectives[objectiveNumber].Text3);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Failed_Text = " + objectives[objectiveNumber].Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                // Checkpoint_Type is the checkpoint's own type, separate from the objective Type
                // line just above.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Checkpoint_Type = " + objectives[objectiveNumber].mission_Checkpoint.Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Reserved = " + objectives[objectiveNumber].mission_Checkpoint.Reserved);
                // Both colours are split into R, G, B and A lines, each a byte from 0 to 255.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ColorR = " + objectives[objectiveNumber].mission_Checkpoint.color.R);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ColorG = " + objectives[objectiveNumber].mission_Checkpoint.color.G);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ColorB = " + objectives[objectiveNumber].mission_Checkpoint.color.B);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ColorA = " + objectives[objectiveNumber].mission_Checkpoint.color.A);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]IconColorR = " + objectives[objectiveNumber].mission_Checkpoint.IconColor.R);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]IconColorG = " + objectives[objectiveNumber].mission_Checkpoint.IconColor.G);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]IconColorB = " + objectives[objectiveNumber].mission_Checkpoint.IconColor.B);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]IconColorA = " + objectives[objectiveNumber].mission_Checkpoint.IconColor.A);
                // Checkpoints save mission_Checkpoint.position under the same positionX, positionY
                // and positionZ keys that other types use for ObjectivePosition. A reader gets the
                // position from these keys without knowing which source filled them.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].mission_Checkpoint.position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].mission_Checkpoint.position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].mission_Checkpoint.position.Z);
                // The field is the lowercase heading, saved under "Heading", the same key that
                // Player_Start uses for the ped's heading.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Heading = " + objectives[objectiveNumber].mission_Checkpoint.heading);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Diameter = " + objectives[objectiveNumber].mission_Checkpoint.Diameter);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]minimum_hight = " + objectives[objectiveNumber].mission_Checkpoint.minimum_hight);
                // The key is spelled "maximum_hight" while the field is maxhight. The reader has
                // to use the key spelling.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]maximum_hight = " + objectives[objectiveNumber].mission_Checkpoint.maxhight);
                // The key is capitalised, "TriggerDistance", while the field is triggerDistance.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]TriggerDistance = " + objectives[objectiveNumber].mission_Checkpoint.triggerDistance);

                saveMission.WriteLine("Objectives[" + objectiveNumber + "]PlaySound = " + objectives[objectiveNumber].mission_Checkpoint.PlaySound);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]LoseWanted = " + objectives[objectiveNumber].mission_Checkpoint.LoseWanted);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Stop_Vehicle = " + objectives[objectiveNumber].mission_Checkpoint.Stop_Vehicle);
                // These delivery flags belong to the objective, not to mission_Checkpoint, and are
                // saved here only for checkpoint objectives.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]DeliverVehicleOnly = " + objectives[objectiveNumber].DeliverVehicleOnly);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]DeliverTrailor = " + objectives[objectiveNumber].DeliverTrailor);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]DeliverTowTruck = " + objectives[objectiveNumber].DeliverTowTruck);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]DeliverVehicleCargobob = " + objectives[objectiveNumber].DeliverVehicleCargobob);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]DeliverPropCargobob = " + objectives[objectiveNumber].DeliverPropCargobob);
            }

            // Kill_Actors stores flags and a dropped pickup model. The actors themselves are saved
            // in the shared mission_Actors section below.
            if (objectives[objectiveNumber].Type == "Kill_Actors")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text2 = " + objectives[objectiveNumber].Text2);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                // The Culture key is written only inside the Player_Start block. Objectives of
                // this and other types have no Culture key of their own, although their floats are
                // formatted the same way.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]KillAll1 = " + objectives[objectiveNumber].KillAll1);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]KillAll2 = " + objectives[objectiveNumber].KillAll2);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Kill_Actors_Add_Blips = " + objectives[objectiveNumber].Kill_Actors_Add_Blips);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Kill_Actors_Add_Markers = " + objectives[objectiveNumber].Kill_Actors_Add_Markers);
                // Prop_Objective writes the same two keys, DropPickups and Droped_Pickup_Model,
                // with the same spelling. A reader can share one lookup between the two types.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]DropPickups = " + objectives[objectiveNumber].DropPickups);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Droped_Pickup_Model = " + objectives[objectiveNumber].Droped_Pickup_Model);

            }

            // GoTo_Actor writes Type first. The key order differs from block to block, which
            // matters only to a reader that scans sequentially.
            if (objectives[objectiveNumber].Type == "GoTo_Actor")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // The key keeps the field's spelling, "GoTo_Actor_ChangToCompanion".
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]GoTo_Actor_ChangToCompanion = " + objectives[objectiveNumber].GoTo_Actor_ChangToCompanion);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]GoTo_Actor_Distance = " + objectives[objectiveNumber].GoTo_Actor_Distance);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]GoTo_Actor_Remove_Blip = " + objectives[objectiveNumber].GoTo_Actor_Remove_Blip);
            }

            if (objectives[objectiveNumber].Type == "Enter_Vehicle")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                // The key is "FaildText" here and in Collect_Pickup, but "Failed_Text" for
                // checkpoints and Follow_Actor and "FailedText" for timed sections. The same field
                // is saved under different keys depending on the type.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]FaildText = " + objectives[objectiveNumber].Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]EnterVehicle_AsPassenger = " + objectives[objectiveNumber].EnterVehicle_AsPassenger);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]EnterVehicle_CanExit = " + objectives[objectiveNumber].EnterVehicle_CanExit);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]EnterVehicle_SetIsWanted = " + objectives[objectiveNumber].EnterVehicle_SetIsWanted);
                // The seat index is written as a number.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]EnterVehicle_SeatIndex = " + objectives[objectiveNumber].EnterVehicle_SeatIndex);
            }

            // Only the text and position are saved. The target vehicle comes from the shared
            // mission_Vehicles section of the same objective.
            if (objectives[objectiveNumber].Type == "Destroy_Vehicle")
            {
                // Destroy_Vehicle saves no failure text and no flags of its own.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);

            }

            if (objectives[objectiveNumber].Type == "Leave_Area")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // Leave_Area_Use_Objective_Position is stored beside the distance, so the reader
                // gets both the radius and the centre choice.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Leave_Area_Distance = " + objectives[objectiveNumber].Leave_Area_Distance);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Leave_Area_Use_Objective_Position = " + objectives[objectiveNumber].Leave_Area_Use_Objective_Position);
            }

            // Timed sections have no Text key. Their only text is the failure text.
            if (objectives[objectiveNumber].Type == "Timed_Section")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]FailedText = " + objectives[objectiveNumber].Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // Start, Add, Show, Subtract and End are saved as separate keys. The minutes and
                // seconds below are written whichever of these is set.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timed_Section_Start_Timed_Section = " + objectives[objectiveNumber].Timed_Section_Start_Timed_Section);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timed_Section_Add_Time = " + objectives[objectiveNumber].Timed_Section_Add_Time);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timed_Section_Show_Time = " + objectives[objectiveNumber].Timed_Section_Show_Time);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timed_Section_Subtract_Time = " + objectives[objectiveNumber].Timed_Section_Subtract_Time);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timed_Section_End_Timed_Section = " + objectives[objectiveNumber].Timed_Section_End_Timed_Section);
                // Minutes and seconds are stored separately, not as a total. For example, 1 and 30
                // mean 90 seconds.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timed_Section_Min = " + objectives[objectiveNumber].Timed_Section_Min);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timed_Section_Sec = " + objectives[objectiveNumber].Timed_Section_Sec);
            }

            if (objectives[objectiveNumber].Type == "Hint_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hint_Time = " + objectives[objectiveNumber].Hint_Time);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hint_FOV = " + objectives[objectiveNumber].Hint_FOV);
                // All four Hint_Use flags are saved side by side, even when only one is set. The
                // reader decides which applies.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hint_Use_Position = " + objectives[objectiveNumber].Hint_Use_Position);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hint_Use_Player = " + objectives[objectiveNumber].Hint_Use_Player);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hint_Use_Actor = " + objectives[objectiveNumber].Hint_Use_Actor);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hint_Use_Vehicle = " + objectives[objectiveNumber].Hint_Use_Vehicle);
            }

            // The Cutscenes block stores every camera mode flag. The reader decides which one
            // applies.
            if (objectives[objectiveNumber].Type == "Cutscenes_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // Cutscenes_Time and Cutscenes_Trans_Time are written as their raw values. No unit
                // conversion is applied here.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Time = " + objectives[objectiveNumber].Cutscenes_Time);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Trans_Time = " + objectives[objectiveNumber].Cutscenes_Trans_Time);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_FOV = " + objectives[objectiveNumber].Cutscenes_FOV);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Shake = " + objectives[objectiveNumber].Cutscenes_Shake);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Amplitude = " + objectives[objectiveNumber].Cutscenes_Amplitude);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_FadeOut = " + objectives[objectiveNumber].Cutscenes_FadeOut);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_FadeIn = " + objectives[objectiveNumber].Cutscenes_FadeIn);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_End = " + objectives[objectiveNumber].Cutscenes_End);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Point_At_Position = " + objectives[objectiveNumber].Cutscenes_Point_At_Position);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Point_At_Player = " + objectives[objectiveNumber].Cutscenes_Point_At_Player);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Point_At_Actor = " + objectives[objectiveNumber].Cutscenes_Point_At_Actor);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Point_At_Vehicle = " + objectives[objectiveNumber].Cutscenes_Point_At_Vehicle);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Follow_Player = " + objectives[objectiveNumber].Cutscenes_Follow_Player);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Follow_Actor = " + objectives[objectiveNumber].Cutscenes_Follow_Actor);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Follow_Vehicle = " + objectives[objectiveNumber].Cutscenes_Follow_Vehicle);
                // The key spellings "Distancee" and "Hieght" follow the field names and must match
                // on load.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Follow_Distancee = " + objectives[objectiveNumber].Cutscenes_Follow_Distancee);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Follow_Hieght = " + objectives[objectiveNumber].Cutscenes_Follow_Hieght);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Cutscenes_Follow_Angle = " + objectives[objectiveNumber].Cutscenes_Follow_Angle);
            }

            // Mission settings have no Text key, only a position and the settings values.
            if (objectives[objectiveNumber].Type == "Mission_Settings_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_TimesOfDay = " + objectives[objectiveNumber].MissionSettings_TimesOfDay);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_Weather = " + objectives[objectiveNumber].MissionSettings_Weather);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_WantedLevel = " + objectives[objectiveNumber].MissionSettings_WantedLevel);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_SetWantedLevelNow = " + objectives[objectiveNumber].MissionSettings_SetWantedLevelNow);
                // The key keeps the spelling "ClearWatedLevelNow" from the field. A reader looking
                // for "Wanted" will not find it.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_ClearWatedLevelNow = " + objectives[objectiveNumber].MissionSettings_ClearWatedLevelNow);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_StartNightvision = " + objectives[objectiveNumber].MissionSettings_StartNightvision);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_StopNightvision = " + objectives[objectiveNumber].MissionSettings_StopNightvision);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_StartSeethrough = " + objectives[objectiveNumber].MissionSettings_StartSeethrough);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_StopSeethrough = " + objectives[objectiveNumber].MissionSettings_StopSeethrough);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_StartMusic = " + objectives[objectiveNumber].MissionSettings_StartMusic);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_StopMusic = " + objectives[objectiveNumber].MissionSettings_StopMusic);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]MissionSettings_Music = " + objectives[objectiveNumber].MissionSettings_Music);
            }

            // Set_Player_Actor saves its single-task fields and then, optionally, a full task list
            // for the player.
            if (objectives[objectiveNumber].Type == "Set_Player_Actor_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // Use_Player and Use_Actor are both saved. Their settings follow in the same
                // block, so a reader gets every value whichever flag is set.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_Use_Player = " + objectives[objectiveNumber].SetPlayerActor_Use_Player);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_Player_Controllable = " + objectives[objectiveNumber].SetPlayerActor_Player_Controllable);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_Player_Can_Exit_Vehicle = " + objectives[objectiveNumber].SetPlayerActor_Player_Can_Exit_Vehicle);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_Use_Actor = " + objectives[objectiveNumber].SetPlayerActor_Use_Actor);
                // Each Change flag is written just before its value. The value is present even
                // when its Change flag is false.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_RelationshipGroup_Change = " + objectives[objectiveNumber].SetPlayerActor_RelationshipGroup_Change);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_RelationshipGroup = " + objectives[objectiveNumber].SetPlayerActor_RelationshipGroup);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_Invincible_Change = " + objectives[objectiveNumber].SetPlayerActor_Invincible_Change);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_Invincible = " + objectives[objectiveNumber].SetPlayerActor_Invincible);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SetPlayerActor_NewTask = " + objectives[objectiveNumber].SetPlayerActor_NewTask);
                // Here the key is "Int_Task", the same as the field. For mission actors the same
                // kind of value is saved under the key "Task", so one lookup cannot serve both.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Int_Task = " + objectives[objectiveNumber].Int_Task);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_Repeat = " + objectives[objectiveNumber].Task_Repeat);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_Timeout = " + objectives[objectiveNumber].Task_Timeout);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_Guard_Range = " + objectives[objectiveNumber].Task_Guard_Range);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_Stay_In_Range = " + objectives[objectiveNumber].Task_Stay_In_Range);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_Wander_Range = " + objectives[objectiveNumber].Task_Wander_Range);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_Scenario = " + objectives[objectiveNumber].Task_Scenario);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_TalkingAnimation = " + objectives[objectiveNumber].Task_TalkingAnimation);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_Time = " + objectives[objectiveNumber].Task_Time);

                
                // TaskListCount is written only when the list is non-empty. A reader must treat a
                // missing key as zero tasks and not fail on it.
                if (objectives[objectiveNumber].TaskList.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]TaskListCount = " + objectives[objectiveNumber].TaskList.Count);

                    // Every task writes its Type line first and then the fields of that type, all
                    // under the same Task_List[n] prefix.
                    for (int taskIndex = 0; taskIndex < objectives[objectiveNumber].TaskList.Count; taskIndex++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Type = " + objectives[objectiveNumber].TaskList[taskIndex].Type);

                        // A task type not listed in this switch writes only its Type line, with no
                        // data.
                        switch (objectives[objectiveNumber].TaskList[taskIndex].Type)
                        {

                            // Pause, UseMoblePhone, TalkingTask and HandsUp share the same four
                            // keys: positionX, positionY, positionZ and time.
                            case "Pause":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].PauseTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].PauseTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].PauseTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].TaskList[taskIndex].PauseTask.time);
                                }
                                break;


                            case "UseMoblePhone":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].UseMoblePhoneTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].UseMoblePhoneTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].UseMoblePhoneTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].TaskList[taskIndex].UseMoblePhoneTask.time);
                                }
                                break;

                            // ScenarioTask is the only player task with a Scenario key. There is
                            // no matching case in the actor task switch below.
                            case "ScenarioTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].ScenarioTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].ScenarioTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].ScenarioTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].TaskList[taskIndex].ScenarioTask.time);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Scenario = " + objectives[objectiveNumber].TaskList[taskIndex].ScenarioTask.Scenario);
                                }
                                break;

                            case "TalkingTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].TalkingTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].TalkingTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].TalkingTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].TaskList[taskIndex].TalkingTask.time);
                                }
                                break;

                            case "GestureAnimationTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].GestureAnimationTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].GestureAnimationTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].GestureAnimationTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].TaskList[taskIndex].GestureAnimationTask.time);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]animName = " + objectives[objectiveNumber].TaskList[taskIndex].GestureAnimationTask.animName);
                                }
                                break;

                            // The type string is "BlockNonTemporaryEvents", but the data comes
                            // from the BlockEventsTask field. This type saves Block in place of a
                            // time value.
                            case "BlockNonTemporaryEvents":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].BlockEventsTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].BlockEventsTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].BlockEventsTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Block = " + objectives[objectiveNumber].TaskList[taskIndex].BlockEventsTask.Block);
                                }
                                break;

                            // AchieveHeading saves a lowercase "heading" key and no time. The
                            // Heading keys elsewhere in the file are capitalised.
                            case "AchieveHeading":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].AchieveHeadingTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].AchieveHeadingTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].AchieveHeadingTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]heading = " + objectives[objectiveNumber].TaskList[taskIndex].AchieveHeadingTask.heading);
                                }
                                break;

                            case "HandsUp":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].HandsUpTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].HandsUpTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].HandsUpTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].TaskList[taskIndex].HandsUpTask.time);
                                }
                                break;

                            case "WalkTo":
                                {
                                    // WalkTo stores a Destination, not a position, so its keys are
                                    // DestinationX, DestinationY and DestinationZ.
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]DestinationX = " + objectives[objectiveNumber].TaskList[taskIndex].walkToTask.Destination.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]DestinationY = " + objectives[objectiveNumber].TaskList[taskIndex].walkToTask.Destination.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]DestinationZ = " + objectives[objectiveNumber].TaskList[taskIndex].walkToTask.Destination.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Rotation = " + objectives[objectiveNumber].TaskList[taskIndex].walkToTask.Rotation);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Speed = " + objectives[objectiveNumber].TaskList[taskIndex].walkToTask.Speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]GoStraitToCoord = " + objectives[objectiveNumber].TaskList[taskIndex].walkToTask.GoStraitToCoord);
                                }
                                break;

                            // EnterVehicle and Drive use a capitalised "PositionX" here, while the
                            // other player tasks use "positionX". Key matching is case-sensitive
                            // unless the reader ignores case.
                            case "EnterVehicle":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].TaskList[taskIndex].EnterVehicle.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].TaskList[taskIndex].EnterVehicle.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].TaskList[taskIndex].EnterVehicle.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Speed = " + objectives[objectiveNumber].TaskList[taskIndex].EnterVehicle.Speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]SeatIndex = " + objectives[objectiveNumber].TaskList[taskIndex].EnterVehicle.SeatIndex);
                                    // The TaskIndex inside EnterVehicle is a separate field from
                                    // the list index in the key prefix.
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]TaskIndex = " + objectives[objectiveNumber].TaskList[taskIndex].EnterVehicle.TaskIndex);
                                    // Warp is saved for player tasks only. The actor EnterVehicle
                                    // case below has no Warp key.
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Warp = " + objectives[objectiveNumber].TaskList[taskIndex].EnterVehicle.Warp);
                                }
                                break;

                            // Drive saves each driving-style flag as its own key, not as a
                            // combined bitmask.
                            case "Drive":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Speed = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.Speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]StopBeforeVehicles = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.StopBeforeVehicles);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]StopBeforeActors = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.StopBeforeActors);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AvoidVehicles = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.AvoidVehicles);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AvoidEmptyVehicles = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.AvoidEmptyVehicles);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AvoidActors = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.AvoidActors);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AvoidObjects = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.AvoidObjects);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]StopAtLights = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.StopAtLights);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]UseBlinkers = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.UseBlinkers);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AllowGoingWrongWay = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.AllowGoingWrongWay);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Reverse = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.Reverse);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]TakeShortestPath = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.TakeShortestPath);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]IgnoreRoads = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.IgnoreRoads);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]IgnoreAllPathing = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.IgnoreAllPathing);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AvoidHighWays = " + objectives[objectiveNumber].TaskList[taskIndex].Drive.AvoidHighWays);
                                }
                                break;

                            // VehicleFollowActor appears only in the player task list. The actor
                            // task switch has no case for it.
                            case "VehicleFollowActor":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowActor.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowActor.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowActor.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]minDistance = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowActor.minDistance);
                                    // This TaskIndex is a field of VehicleFollowActor. It is not
                                    // the list index in the key prefix.
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]TaskIndex = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowActor.TaskIndex);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Speed = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowActor.Speed);
                                }
                                break;

                            // This task saves only a position. No speed or target keys exist for
                            // it.
                            case "VehicleSubTaskAttackPlayerTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleSubTaskAttackPlayerTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleSubTaskAttackPlayerTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleSubTaskAttackPlayerTask.position.Z);
                                }
                                break;

                            // The parentheses are part of the type string and must match exactly.
                            case "VehicleFollow(Player)":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowTask.position.Z);
                                    // VehicleFollow(Player), VehicleHeliTask and VehiclePlaneTask
                                    // use a lowercase "speed" key. WalkTo, EnterVehicle, Drive and
                                    // VehicleFollowActor use "Speed". The reader must use the
                                    // spelling of each type.
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]speed = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowTask.speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]minDistance = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleFollowTask.minDistance);
                                }
                                break;

                            case "VehicleHeliTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]speed = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.speed);
                                    // "Hight" is the key spelling for both heli and plane tasks,
                                    // for players and for actors.
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Hight = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.Hight);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]FollowPlayer = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.FollowPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AttackPlayer = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.AttackPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Land = " + objectives[objectiveNumber].TaskList[taskIndex].VehicleHeliTask.Land);
                                }
                                break;

                            // A plane task stores both a landing start and a landing end, where a
                            // heli task stores a single Land value.
                            case "VehiclePlaneTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionX = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionY = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]positionZ = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]speed = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]Hight = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.Hight);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]FollowPlayer = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.FollowPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]AttackPlayer = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.AttackPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]LandStart = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.LandStart);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]Task_List[" + taskIndex + "]LandEnd = " + objectives[objectiveNumber].TaskList[taskIndex].VehiclePlaneTask.LandEnd);
                                }
                                break;
                        }
                    }
                }
            }

            // The teleport stores a rotation beside the position, so the player is placed facing a
            // set way.
            if (objectives[objectiveNumber].Type == "Teleport_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // ObjectiveRotation is written as a single key. It is not split into X, Y and Z
                // parts as prop rotations are.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveRotation = " + objectives[objectiveNumber].ObjectiveRotation);

            }

            // Follow_Actor writes its trigger distance before the position. Key order is not
            // uniform, so lookups must go by name.
            if (objectives[objectiveNumber].Type == "Follow_Actor")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Failed_Text = " + objectives[objectiveNumber].Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Trigger_Distance = " + objectives[objectiveNumber].Follow_Actor_Trigger_Distance);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Wait_For_Player = " + objectives[objectiveNumber].Follow_Actor_Wait_For_Player);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Wait_For_Player_Drive_Speed = " + objectives[objectiveNumber].Follow_Actor_Wait_For_Player_Drive_Speed);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Min_Distance = " + objectives[objectiveNumber].Follow_Actor_Min_Distance);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Use_SpookOMeter = " + objectives[objectiveNumber].Follow_Actor_Use_SpookOMeter);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Min_Distance_Warning_Text = " + objectives[objectiveNumber].Follow_Actor_Min_Distance_Warning_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Min_Distance_Failed_Text = " + objectives[objectiveNumber].Follow_Actor_Min_Distance_Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Use_Max_Distance = " + objectives[objectiveNumber].Follow_Actor_Use_Max_Distance);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Max_Distance_Warning_Text = " + objectives[objectiveNumber].Follow_Actor_Max_Distance_Warning_Text);
                // This block writes each Max Failed key before the value it goes with. The warning
                // distance comes last.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Use_Max_Failed_Distance = " + objectives[objectiveNumber].Follow_Actor_Use_Max_Failed_Distance);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Max_Distance_Failed_Text = " + objectives[objectiveNumber].Follow_Actor_Max_Distance_Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Max_Distance = " + objectives[objectiveNumber].Follow_Actor_Max_Distance);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Follow_Actor_Max_Warning_Distance = " + objectives[objectiveNumber].Follow_Actor_Max_Warning_Distance);
            }

            if (objectives[objectiveNumber].Type == "Door_Control")
            {
                // Door_Control saves no Text key. Its data is the position plus the optional door
                // list below.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);

                // DoorCount is written only when doors exist. A missing count means no doors.
                if (objectives[objectiveNumber].Door_Settings.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]DoorCount = " + objectives[objectiveNumber].Door_Settings.Count);

                    for (int doorNumber = 0; doorNumber < objectives[objectiveNumber].Door_Settings.Count; doorNumber++)
                    {
                        // Door keys put the index after the name, as in "DoorModel[0]", which is a
                        // different pattern from the Task_List[n]Type style.
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]DoorModel[" + doorNumber + "] = " + objectives[objectiveNumber].Door_Settings[doorNumber].Model);
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]DoorLocked[" + doorNumber + "] = " + objectives[objectiveNumber].Door_Settings[doorNumber].Locked);
                        // Door headings get default float formatting. Only the three door position
                        // values below are fixed to three decimals.
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]DoorHeading[" + doorNumber + "] = " + objectives[objectiveNumber].Door_Settings[doorNumber].Heading);
                        // Door positions are fixed at three decimals. For example, 12.34567 is
                        // written as "12.346".
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]DoorpositionX[" + doorNumber + "] = " + objectives[objectiveNumber].Door_Settings[doorNumber].Position.X.ToString("F3"));
                        // ToString("F3") still formats with the current culture. In a culture that
                        // uses a comma, 12.34567 is written as "12,346" and not "12.346". The
                        // Culture key saved with the Player_Start objective is what lets a reader
                        // parse these values back.
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]DoorpositionY[" + doorNumber + "] = " + objectives[objectiveNumber].Door_Settings[doorNumber].Position.Y.ToString("F3"));
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]DoorpositionZ[" + doorNumber + "] = " + objectives[objectiveNumber].Door_Settings[doorNumber].Position.Z.ToString("F3"));
                    }
                }
            }

            // Hack objectives store a separate prop position apart from the objective position.
            if (objectives[objectiveNumber].Type == "Hack_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hack_Anim = " + objectives[objectiveNumber].Hack_Anim);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hack_Both = " + objectives[objectiveNumber].Hack_Both);
                // The hack prop keys use a capital P, "Hack_Prop_PositionX", while the objective's
                // own keys in this block use a lowercase "positionX".
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hack_Prop_PositionX = " + objectives[objectiveNumber].Hack_Prop_Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hack_Prop_PositionY = " + objectives[objectiveNumber].Hack_Prop_Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Hack_Prop_PositionZ = " + objectives[objectiveNumber].Hack_Prop_Position.Z);
            }

            // The safe prop model and its position are saved so the safe can be recreated at load.
            if (objectives[objectiveNumber].Type == "Safe_Cracking_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SafeCracking_Prop_Model = " + objectives[objectiveNumber].SafeCracking_Prop_Model);
                // The safe prop model is saved before its position. The position keys use a
                // capital P, as the hack prop keys do.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SafeCracking_Prop_PositionX = " + objectives[objectiveNumber].SafeCracking_Prop_Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SafeCracking_Prop_PositionY = " + objectives[objectiveNumber].SafeCracking_Prop_Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]SafeCracking_Prop_PositionZ = " + objectives[objectiveNumber].SafeCracking_Prop_Position.Z);
            }

            // Random spawns store model names and limits. The actors spawned at run time are not
            // saved.
            if (objectives[objectiveNumber].Type == "Random_Spawn_Objective")
            {
                // Random_Spawn_Objective saves no Text key. The model names are saved as plain
                // strings.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Actor_Model_Name = " + objectives[objectiveNumber].Random_Actors_Actor_Model_Name);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Vehicle_Model_Name = " + objectives[objectiveNumber].Random_Actors_Vehicle_Model_Name);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Vehicle_Primary_Color = " + objectives[objectiveNumber].Random_Actors_Vehicle_Primary_Color);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Vehicle_Secondary_Color = " + objectives[objectiveNumber].Random_Actors_Vehicle_Secondary_Color);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Weapon_Model_Name = " + objectives[objectiveNumber].Random_Actors_Weapon_Model_Name);
                // The flags below decide which kinds of spawn are used. For example,
                // Spawn_Actors_Only or the Land, Water, Heli and Plane vehicle options.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Passenger = " + objectives[objectiveNumber].Random_Actors_Passenger);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Fill_With_Occupants = " + objectives[objectiveNumber].Random_Actors_Fill_With_Occupants);
                // Max_Count and Max_ReSpawn are written as they stand, with no bounds check here.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Max_Count = " + objectives[objectiveNumber].Random_Actors_Max_Count);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Max_ReSpawn = " + objectives[objectiveNumber].Random_Actors_Max_ReSpawn);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Spawn_End = " + objectives[objectiveNumber].Random_Actors_Spawn_End);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Spawn_Actors_Only = " + objectives[objectiveNumber].Random_Actors_Spawn_Actors_Only);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Spawn_Actors_In_Vehicle_Land = " + objectives[objectiveNumber].Random_Actors_Spawn_Actors_In_Vehicle_Land);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Spawn_Actors_In_Vehicle_Water = " + objectives[objectiveNumber].Random_Actors_Spawn_Actors_In_Vehicle_Water);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Spawn_Actors_In_Vehicle_Heli = " + objectives[objectiveNumber].Random_Actors_Spawn_Actors_In_Vehicle_Heli);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Random_Actors_Spawn_Actors_In_Vehicle_Plane = " + objectives[objectiveNumber].Random_Actors_Spawn_Actors_In_Vehicle_Plane);
            }

            // Prop objectives save their flags here. The props themselves are saved in the shared
            // mission_Props section.
            if (objectives[objectiveNumber].Type == "Prop_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text2 = " + objectives[objectiveNumber].Text2);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // All_Props and the damage, kill and break flags are written side by side. The
                // reader decides how they combine.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]All_Props = " + objectives[objectiveNumber].All_Props);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Prop_ShowBlip = " + objectives[objectiveNumber].Prop_ShowBlip);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]DropPickups = " + objectives[objectiveNumber].DropPickups);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Prop_Damage = " + objectives[objectiveNumber].Prop_Damage);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Prop_Kill = " + objectives[objectiveNumber].Prop_Kill);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Prop_Break = " + objectives[objectiveNumber].Prop_Break);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Droped_Pickup_Model = " + objectives[objectiveNumber].Droped_Pickup_Model);
            }

            // The Type line is third in this block.
            if (objectives[objectiveNumber].Type == "Collect_Pickup")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                // Collect_Pickup writes CollectPickupsAddBlips between Text and FaildText. Its
                // Type line therefore comes third.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]CollectPickupsAddBlips = " + objectives[objectiveNumber].CollectPickupsAddBlips);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]FaildText = " + objectives[objectiveNumber].Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
            }

            // Timeout minutes and seconds are separate, as in the timed section. For example, 2
            // and 0 mean 120 seconds.
            if (objectives[objectiveNumber].Type == "Timeout_Objective")
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Text = " + objectives[objectiveNumber].Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Type = " + objectives[objectiveNumber].Type);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionX = " + objectives[objectiveNumber].ObjectivePosition.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionY = " + objectives[objectiveNumber].ObjectivePosition.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]positionZ = " + objectives[objectiveNumber].ObjectivePosition.Z);
                // These are the Timeout_Min and Timeout_Sec keys, separate from the
                // Timed_Section_Min and Timed_Section_Sec keys used by timed sections.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timeout_Min = " + objectives[objectiveNumber].Timeout_Min);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Timeout_Sec = " + objectives[objectiveNumber].Timeout_Sec);
            }



            #region "mission_Actors"
            // From here on, every objective writes the same shared sections, whatever its type:
            // actors, vehicles, needed vehicles, props, pickups and messages. Their count lines
            // are always present, even when they are zero.
            saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_ActorsCount = " + objectives[objectiveNumber].mission_Actors.Count);

            for (int Actornumber = 0; Actornumber < objectives[objectiveNumber].mission_Actors.Count; Actornumber++)
            {
                // SpawnInVehicle and SeatIndex are written only for actors sitting in a vehicle.
                // Their absence means the actor spawns on foot.
                if (objectives[objectiveNumber].mission_Actors[Actornumber].actor.IsInVehicle())
                {
                    // This line sits inside the IsInVehicle branch, so it writes "True". C# turns
                    // a bool into "True" or "False" with a capital first letter, so a reader
                    // comparing against lowercase text has to ignore case.
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]SpawnInVehicle = " + objectives[objectiveNumber].mission_Actors[Actornumber].actor.IsInVehicle());

                    // The vehicle handle is read from the game at save time, so the seat reflects
                    // where the actor actually sits.
                    var seats = Function.Call<int>(Hash.GET_VEHICLE_MAX_NUMBER_OF_PASSENGERS, Function.Call<int>(Hash.GET_VEHICLE_PED_IS_IN, objectives[objectiveNumber].mission_Actors[Actornumber].actor));

                    // Seat -1 is the driver, and GET_VEHICLE_MAX_NUMBER_OF_PASSENGERS excludes the
                    // driver. A vehicle with 3 passenger seats is checked for seats -1, 0, 1 and
                    // 2.
                    for (int seat = -1; seat < seats; seat++)
                    {
                        // The ped in each seat is compared with the actor. Only a matching seat
                        // writes a SeatIndex line, so at most one line is written per actor.
                        if (objectives[objectiveNumber].mission_Actors[Actornumber].actor == Function.Call<Ped>(Hash.GET_PED_IN_VEHICLE_SEAT, Function.Call<int>(Hash.GET_VEHICLE_PED_IS_IN, objectives[objectiveNumber].mission_Actors[Actornumber].actor), seat))
                        {
                            saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]SeatIndex = " + seat);
                        }
                    }

                }

                // Actors write Survive_Number before Failed_Text and Remove_After. Vehicles write
                // the same three keys in another order, so they must be looked up by name.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Survive_Number = " + objectives[objectiveNumber].mission_Actors[Actornumber].Survive_Number);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Failed_Text = " + objectives[objectiveNumber].mission_Actors[Actornumber].Failed_Text);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Remove_After = " + objectives[objectiveNumber].mission_Actors[Actornumber].Remove_After);


                // The position and heading come from the live ped, so moving an actor in the
                // editor before saving changes what is written.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]positionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].actor.Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]positionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].actor.Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]positionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].actor.Position.Z);
                // The heading comes from the live ped, as the position does, so turning an actor
                // in the editor changes the saved value.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Heading = " + objectives[objectiveNumber].mission_Actors[Actornumber].actor.Heading);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]String_Name = " + objectives[objectiveNumber].mission_Actors[Actornumber].String_Name);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Relationship_Group = " + objectives[objectiveNumber].mission_Actors[Actornumber].Relationship_Group);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]AddBlip = " + objectives[objectiveNumber].mission_Actors[Actornumber].AddBlip);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]ShowCone = " + objectives[objectiveNumber].mission_Actors[Actornumber].ShowCone);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Invincible = " + objectives[objectiveNumber].mission_Actors[Actornumber].Invincible);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]SetHealth = " + objectives[objectiveNumber].mission_Actors[Actornumber].SetHealth);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]DieFromHeadShot = " + objectives[objectiveNumber].mission_Actors[Actornumber].DieFromHeadShot);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]CanExitVehicle = " + objectives[objectiveNumber].mission_Actors[Actornumber].CanExitVehicle);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]CanFightArmedPedsWhenNotArmed = " + objectives[objectiveNumber].mission_Actors[Actornumber].CanFightArmedPedsWhenNotArmed);

                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]AlwaysFight = " + objectives[objectiveNumber].mission_Actors[Actornumber].AlwaysFight);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Seeing_Range = " + objectives[objectiveNumber].mission_Actors[Actornumber].Seeing_Range);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Hearing_Range = " + objectives[objectiveNumber].mission_Actors[Actornumber].Hearing_Range);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]CombatMovement = " + objectives[objectiveNumber].mission_Actors[Actornumber].CombatMovement);

                // The weapon is the hash of the ped's current weapon, not a stored choice.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]weapon = " + objectives[objectiveNumber].mission_Actors[Actornumber].actor.Weapons.Current.Hash);
                // The Variation string is written here, before the task data. The check against
                // "Custom" that decides whether component and prop lines follow comes only after
                // the task lists, so those lines land near the end of the actor's block.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Variation = " + objectives[objectiveNumber].mission_Actors[Actornumber].Variation);



                // The key "Task" holds the Int_Task field, so the key name and the field name
                // differ.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task = " + objectives[objectiveNumber].mission_Actors[Actornumber].Int_Task);
                // These single-task fields are written whether or not the actor has a task list
                // below.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_Guard_Range = " + objectives[objectiveNumber].mission_Actors[Actornumber].Task_Guard_Range);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_Stay_In_Range = " + objectives[objectiveNumber].mission_Actors[Actornumber].Task_Stay_In_Range);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_Enter_Vehicle_Seat_Position = " + objectives[objectiveNumber].mission_Actors[Actornumber].Task_Enter_Vehicle_Seat_Position);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_Can_Exit_Vehicle = " + objectives[objectiveNumber].mission_Actors[Actornumber].Task_Can_Exit_Vehicle);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_Scenario = " + objectives[objectiveNumber].mission_Actors[Actornumber].Task_Scenario);

                // Task_List_Count and Task_Repeat are both written only when the actor has tasks.
                // Without tasks, no Task_Repeat key exists.
                if (objectives[objectiveNumber].mission_Actors[Actornumber].TaskList.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List_Count = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList.Count);
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_Repeat = " + objectives[objectiveNumber].mission_Actors[Actornumber].Task_Repeat);

                    for (int taskIndex = 0; taskIndex < objectives[objectiveNumber].mission_Actors[Actornumber].TaskList.Count; taskIndex++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Type = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Type);

                        // This switch has no case for ScenarioTask or VehicleFollowActor. An actor
                        // task of either type is saved as its Type line alone, with no position or
                        // other fields, even though the player list saves data for both.
                        switch (objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Type)
                        {

                            // The actor task keys use a capitalised "PositionX" for every type,
                            // unlike most of the player task list.
                            case "Pause":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].PauseTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].PauseTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].PauseTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].PauseTask.time);
                                }
                                break;


                            case "UseMoblePhone":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].UseMoblePhoneTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].UseMoblePhoneTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].UseMoblePhoneTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].UseMoblePhoneTask.time);
                                }
                                break;

                            case "TalkingTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].TalkingTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].TalkingTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].TalkingTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].TalkingTask.time);
                                }
                                break;

                            case "GestureAnimationTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].GestureAnimationTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].GestureAnimationTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].GestureAnimationTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].GestureAnimationTask.time);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]animName = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].GestureAnimationTask.animName);
                                }
                                break;

                            case "BlockNonTemporaryEvents":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].BlockEventsTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].BlockEventsTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].BlockEventsTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Block = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].BlockEventsTask.Block);
                                }
                                break;

                            case "AchieveHeading":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].AchieveHeadingTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].AchieveHeadingTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].AchieveHeadingTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]heading = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].AchieveHeadingTask.heading);
                                }
                                break;

                            // HandsUp adds FacePlayer for actors only. The player version has no
                            // such key.
                            case "HandsUp":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].HandsUpTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].HandsUpTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].HandsUpTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]time = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].HandsUpTask.time);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]FacePlayer = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].HandsUpTask.FacePlayer);
                                }
                                break;

                            case "WalkTo":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]DestinationX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].walkToTask.Destination.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]DestinationY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].walkToTask.Destination.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]DestinationZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].walkToTask.Destination.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Rotation = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].walkToTask.Rotation);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Speed = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].walkToTask.Speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]GoStraitToCoord = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].walkToTask.GoStraitToCoord);
                                }
                                break;

                            // The actor EnterVehicle writes no Warp line.
                            case "EnterVehicle":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].EnterVehicle.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].EnterVehicle.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].EnterVehicle.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Speed = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].EnterVehicle.Speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]SeatIndex = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].EnterVehicle.SeatIndex);
                                    // The actor EnterVehicle case saves the same TaskIndex key as
                                    // the player case, with the same capitalised Position keys,
                                    // but no Warp line.
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]TaskIndex = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].EnterVehicle.TaskIndex);
                                }
                                break;

                            case "Drive":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Speed = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.Speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]StopBeforeVehicles = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.StopBeforeVehicles);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]StopBeforeActors = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.StopBeforeActors);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AvoidVehicles = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.AvoidVehicles);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AvoidEmptyVehicles = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.AvoidEmptyVehicles);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AvoidActors = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.AvoidActors);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AvoidObjects = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.AvoidObjects);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]StopAtLights = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.StopAtLights);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]UseBlinkers = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.UseBlinkers);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AllowGoingWrongWay = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.AllowGoingWrongWay);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Reverse = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.Reverse);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]TakeShortestPath = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.TakeShortestPath);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]IgnoreRoads = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.IgnoreRoads);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]IgnoreAllPathing = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.IgnoreAllPathing);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AvoidHighWays = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].Drive.AvoidHighWays);
                                }
                                break;

                            case "VehicleSubTaskAttackPlayerTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleSubTaskAttackPlayerTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleSubTaskAttackPlayerTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleSubTaskAttackPlayerTask.position.Z);
                                }
                                break;

                            case "VehicleFollow(Player)":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleFollowTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleFollowTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleFollowTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]speed = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleFollowTask.speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]minDistance = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleFollowTask.minDistance);
                                }
                                break;

                            case "VehicleHeliTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]speed = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Hight = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.Hight);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]FollowPlayer = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.FollowPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AttackPlayer = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.AttackPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Land = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehicleHeliTask.Land);
                                }
                                break;

                            case "VehiclePlaneTask":
                                {
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionX = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.position.X);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionY = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.position.Y);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]PositionZ = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.position.Z);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]speed = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.speed);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]Hight = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.Hight);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]FollowPlayer = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.FollowPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]AttackPlayer = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.AttackPlayer);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]LandStart = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.LandStart);
                                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]Task_List[" + taskIndex + "]LandEnd = " + objectives[objectiveNumber].mission_Actors[Actornumber].TaskList[taskIndex].VehiclePlaneTask.LandEnd);
                                }
                                break;
                        }
                    }
                }


                // Full component and prop data is saved only when Variation is "Custom". For other
                // variations, only the variation string above is stored.
                if (objectives[objectiveNumber].mission_Actors[Actornumber].Variation == "Custom")
                {
                    // The comparison with "Custom" is an exact, case-sensitive string match. A
                    // Variation of "custom" writes none of the component or prop lines below.
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_FACE_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 0));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_FACE_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 0));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_HEAD_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 1));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_HEAD_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 1));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_HAIR_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 2));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_HAIR_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 2));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TORSO_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 3));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TORSO_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 3));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_LEGS_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 4));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_LEGS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 4));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_HANDS_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 5));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_HANDS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 5));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_FEET_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 6));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_FEET_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 6));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_EYES_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 7));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_EYES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 7));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_ACCESSORIES_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 8));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_ACCESSORIES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 8));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TASKS_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 9));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TASKS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 9));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TEXTURES_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 10));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TEXTURES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 10));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TORSO2_DRAWABLE = " + Function.Call<int>(Hash.GET_PED_DRAWABLE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 11));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]COMPONENT_TORSO2_TEXTURE = " + Function.Call<int>(Hash.GET_PED_TEXTURE_VARIATION, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 11));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]PROP_HATS_INDEX = " + Function.Call<int>(Hash.GET_PED_PROP_INDEX, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 0));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]PROP_HATS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 0));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]PROP_GLASSES_INDEX = " + Function.Call<int>(Hash.GET_PED_PROP_INDEX, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 1));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]PROP_GLASSES_TEXTURE = " + Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 1));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]PROP_EARS_INDEX = " + Function.Call<int>(Hash.GET_PED_PROP_INDEX, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 2));
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]PROP_EARS_TEXTURE = " + Function.Call<int>(Hash.GET_PED_PROP_TEXTURE_INDEX, objectives[objectiveNumber].mission_Actors[Actornumber].actor, 2));
                }


                // Each NeededFor list gets a count key and indexed entries only when it is
                // non-empty. A missing count means an empty list.
                if (objectives[objectiveNumber].mission_Actors[Actornumber].NeddedForObjectiveFollowActor.Count > 0)
                {
                    // The count key says "NeededForFollowActorCount", while the entries use the
                    // field's own spelling, "NeddedForObjectiveFollowActor".
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForFollowActorCount = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeddedForObjectiveFollowActor.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Actors[Actornumber].NeddedForObjectiveFollowActor.Count; i++)
                    {
                        // The entry keys keep the field's spelling,
                        // "NeddedForObjectiveFollowActor[i]". Only the count key above uses
                        // "NeededFor".
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeddedForObjectiveFollowActor[" + i + "] = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeddedForObjectiveFollowActor[i]);
                    }
                }

                if (objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveHint.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveHintCount = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveHint.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveHint.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveHint[" + i + "] = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveHint[i]);
                    }
                }

                if (objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveSetPlayerActor.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveSetPlayerActorCount = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveSetPlayerActor.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveSetPlayerActor.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveSetPlayerActor[" + i + "] = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveSetPlayerActor[i]);
                    }
                }

                if (objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveGoToActor.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveGoToActorCount = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveGoToActor.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveGoToActor.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveGoToActor[" + i + "] = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveGoToActor[i]);
                    }
                }

                if (objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveCutscene.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveCutsceneCount = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveCutscene.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveCutscene.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForObjectiveCutscene[" + i + "] = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForObjectiveCutscene[i]);
                    }
                }

                // Each entry here is saved as a pair of lines, one for the objective number and
                // one for the task index, sharing the same i.
                if (objectives[objectiveNumber].mission_Actors[Actornumber].NeededForSetPlayerActorTask.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForSetPlayerActorTaskCount = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForSetPlayerActorTask.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Actors[Actornumber].NeededForSetPlayerActorTask.Count; i++)
                    {
                        // The pair is kept together only by the shared i. Entry 1 is
                        // NeededForSetPlayerActorTaskObjectiveNumber[1] with
                        // NeededForSetPlayerActorTaskIndex[1].
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForSetPlayerActorTaskObjectiveNumber[" + i + "] = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForSetPlayerActorTask[i].ObjectiveNumber);
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Actors[" + Actornumber + "]NeededForSetPlayerActorTaskIndex[" + i + "] = " + objectives[objectiveNumber].mission_Actors[Actornumber].NeededForSetPlayerActorTask[i].TaskIndex);
                    }
                }
            }

            #endregion

            #region "mission_Vehicles"

            // Unlike the other sections, the vehicle count key has no "Count" suffix.
            saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles = " + objectives[objectiveNumber].mission_Vehicles.Count);

            for (int Vehiclenumber = 0; Vehiclenumber < objectives[objectiveNumber].mission_Vehicles.Count; Vehiclenumber++)
            {
                // The position, heading, colours, livery and dirt come from the live vehicle, so
                // editor changes made before saving are captured.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]positionX = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]positionY = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]positionZ = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.Position.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Heading = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.Heading);
                // Name and Model are stored values, unlike the position, heading and colours
                // around them, which are read from the live vehicle.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Name = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Name);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Model = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Model);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]PrimaryColor = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.PrimaryColor);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]SecondaryColor = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.SecondaryColor);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]PearlescentColor = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.PearlescentColor);
                // PearlescentColor is read from the live vehicle and written every time.
                // HasPearlescent is a separate stored flag, so the colour line exists whether or
                // not the flag is set.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]HasPearlescent = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].HasPearlescent);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Livery = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.Livery);
                // DirtLevel is a float and goes through the same culture-dependent formatting as
                // the positions.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]DirtLevel = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].vehicle.DirtLevel);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]LockedForPlayer = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].LockedForPlayer);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Locked = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Locked);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Alarm = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Alarm);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]HotWired = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].HotWired);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Invincible = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Invincible);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]SetZeroMaxSpeed = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].SetZeroMaxSpeed);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Remove_After = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Remove_After);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Survive_Number = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Survive_Number);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]Failed_Text = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].Failed_Text);

                // Each actor reference is a triple of objective number, actor index and task
                // index. All three share the same i.
                if (objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForActors.Count > 0)
                {
                    // Each of the three lines per entry uses the same i. A reader must read
                    // NeededForActorObjectiveNumber[i], NeededForActorIndex[i] and
                    // NeededForActorTaskIndex[i] together.
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForActorsCount = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForActors.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForActors.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForActorObjectiveNumber[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForActors[i].ObjectiveNumber);
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForActorIndex[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForActors[i].ActorIndex);
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForActorTaskIndex[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForActors[i].TaskIndex);
                    }
                }

                // Each entry pairs an objective number with a vehicle index.
                if (objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectives.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForObjectivesCount = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectives.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectives.Count; i++)
                    {
                        // The list is NeededForObjectives, but its entry keys start with
                        // "NeededForVehicle". The two lines share the same i, so entry 2 is
                        // NeededForVehicleObjectiveNumber[2] with NeededForVehicleIndex[2].
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForVehicleObjectiveNumber[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectives[i].ObjectiveNumber);
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForVehicleIndex[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectives[i].VehicleIndex);
                    }
                }

                // The hint list of a vehicle saves plain values, as the actor hint list does, and
                // not pairs.
                if (objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveHint.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForObjectiveHintCount = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveHint.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveHint.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForObjectiveHint[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveHint[i]);
                    }
                }

                if (objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForSetPlayerActor.Count > 0)
                {
                    // Entries pair an objective number with a task index, as the matching actor
                    // section does.
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForSetPlayerActorCount = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForSetPlayerActor.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForSetPlayerActor.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForSetPlayerActorObjectiveNumber[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForSetPlayerActor[i].ObjectiveNumber);
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForSetPlayerActorTaskIndex[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForSetPlayerActor[i].TaskIndex);
                    }
                }

                if (objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveCutscene.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForObjectiveCutsceneCount = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveCutscene.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveCutscene.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Vehicles[" + Vehiclenumber + "]NeededForObjectiveCutscene[" + i + "] = " + objectives[objectiveNumber].mission_Vehicles[Vehiclenumber].NeededForObjectiveCutscene[i]);
                    }
                }
            }
            #endregion

            #region "Mission_Needed_Vehicles"
            // Only positions are saved for needed vehicles, with no model or heading.
            saveMission.WriteLine("Objectives[" + objectiveNumber + "]Mission_Needed_Vehicles = " + objectives[objectiveNumber].Mission_Needed_Vehicles.Count);
            // The Mission_Needed_Vehicles count key has no "Count" suffix, like the
            // mission_Vehicles count key.
            for (int vehicleNumber = 0; vehicleNumber < objectives[objectiveNumber].Mission_Needed_Vehicles.Count; vehicleNumber++)
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Mission_Needed_Vehicles[" + vehicleNumber + "]positionX = " + objectives[objectiveNumber].Mission_Needed_Vehicles[vehicleNumber].vehicle.Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Mission_Needed_Vehicles[" + vehicleNumber + "]positionY = " + objectives[objectiveNumber].Mission_Needed_Vehicles[vehicleNumber].vehicle.Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]Mission_Needed_Vehicles[" + vehicleNumber + "]positionZ = " + objectives[objectiveNumber].Mission_Needed_Vehicles[vehicleNumber].vehicle.Position.Z);
            }
            #endregion

            #region "mission_Props"
            // This section's count key ends in "Count" with no underscore, while the pickup
            // section below uses "_Count".
            saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_PropsCount = " + objectives[objectiveNumber].mission_Props.Count);
            for (int propNumber = 0; propNumber < objectives[objectiveNumber].mission_Props.Count; propNumber++)
            {

                // Prop position and rotation come from the live entity. Rotation is saved as X, Y
                // and Z Euler angles.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]Model = " + objectives[objectiveNumber].mission_Props[propNumber].Model);
                // PlaceOnGround is a stored flag. The position beside it is the live entity's
                // current position, whatever the flag holds.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]PlaceOnGround = " + objectives[objectiveNumber].mission_Props[propNumber].PlaceOnGround);
                // "FreesePosition" is the key spelling, taken from the field. A reader must look
                // it up as written.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]FreesePosition = " + objectives[objectiveNumber].mission_Props[propNumber].FreesePosition);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]positionX = " + objectives[objectiveNumber].mission_Props[propNumber].prop.Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]positionY = " + objectives[objectiveNumber].mission_Props[propNumber].prop.Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]positionZ = " + objectives[objectiveNumber].mission_Props[propNumber].prop.Position.Z);
                // Rotation is read from the live entity at save time, as position is, so turning a
                // prop in the editor before saving changes what is written.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]rotationX = " + objectives[objectiveNumber].mission_Props[propNumber].prop.Rotation.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]rotationY = " + objectives[objectiveNumber].mission_Props[propNumber].prop.Rotation.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]rotationZ = " + objectives[objectiveNumber].mission_Props[propNumber].prop.Rotation.Z);

                // NeededForObjectiveType is indexed in step with NeededForObjectiveNumber, so it
                // must be at least as long.
                if (objectives[objectiveNumber].mission_Props[propNumber].NeededForObjectiveNumber.Count > 0)
                {
                    // The count key here is the short "NeededForCount". Its entries are
                    // NeededForObjectiveNumber[i] and NeededForObjectiveType[i].
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]NeededForCount = " + objectives[objectiveNumber].mission_Props[propNumber].NeededForObjectiveNumber.Count);
                    for (int i = 0; i < objectives[objectiveNumber].mission_Props[propNumber].NeededForObjectiveNumber.Count; i++)
                    {
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]NeededForObjectiveNumber[" + i + "] = " + objectives[objectiveNumber].mission_Props[propNumber].NeededForObjectiveNumber[i]);
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]NeededForObjectiveType[" + i + "] = " + objectives[objectiveNumber].mission_Props[propNumber].NeededForObjectiveType[i]);
                    }
                }

                if (objectives[objectiveNumber].mission_Props[propNumber].Needed_For_Prop_Objective.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]Needed_For_Prop_Objective_Count = " + objectives[objectiveNumber].mission_Props[propNumber].Needed_For_Prop_Objective.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Props[propNumber].Needed_For_Prop_Objective.Count; i++)
                    {
                        // Only the ObjectiveNumber of each reference is saved.
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Props[" + propNumber + "]ObjectiveNumber[" + i + "] = " + objectives[objectiveNumber].mission_Props[propNumber].Needed_For_Prop_Objective[i].ObjectiveNumber);
                    }
                }
            }
            #endregion

            #region "mission_Pickup_Props"
            // Pickup props save their model, value and pose, plus the objectives that need them.
            saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props_Count = " + objectives[objectiveNumber].mission_Pickup_Props.Count);
            // The pickup count key ends in "_Count". It is written even when it is zero, so the
            // key is always present for each objective.
            for (int propNumber = 0; propNumber < objectives[objectiveNumber].mission_Pickup_Props.Count; propNumber++)
            {

                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]Model = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Model);
                // Value is written as it stands, whatever its type formats to.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]Value = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Value);

                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]positionX = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Pickupprop.Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]positionY = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Pickupprop.Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]positionZ = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Pickupprop.Position.Z);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]rotationX = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Pickupprop.Rotation.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]rotationY = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Pickupprop.Rotation.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]rotationZ = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Pickupprop.Rotation.Z);

                if (objectives[objectiveNumber].mission_Pickup_Props[propNumber].Needed_For_Pickup_Prop_Objective.Count > 0)
                {
                    saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]Needed_For_Pickup_Prop_Objective_Count = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Needed_For_Pickup_Prop_Objective.Count);

                    for (int i = 0; i < objectives[objectiveNumber].mission_Pickup_Props[propNumber].Needed_For_Pickup_Prop_Objective.Count; i++)
                    {

                        // The key name is the list's name, but the value is only the
                        // ObjectiveNumber of each entry, as in the plain prop section above.
                        saveMission.WriteLine("Objectives[" + objectiveNumber + "]mission_Pickup_Props[" + propNumber + "]Needed_For_Pickup_Prop_Objective[" + i + "] = " + objectives[objectiveNumber].mission_Pickup_Props[propNumber].Needed_For_Pickup_Prop_Objective[i].ObjectiveNumber);
                    }
                }
            }
            #endregion

            #region "ObjectiveMessages"
            // Messages save their display settings and type flags. The "DIstance" and "Mesage"
            // spellings are part of the keys.
            saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages = " + objectives[objectiveNumber].ObjectiveMessages.Count);
            // The ObjectiveMessages count key has no "Count" suffix either. Entries use the same
            // name with an index, as in "ObjectiveMessages[0]Message".
            for (int msgnumber = 0; msgnumber < objectives[objectiveNumber].ObjectiveMessages.Count; msgnumber++)
            {
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]positionX = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Position.X);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]positionY = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Position.Y);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]positionZ = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Position.Z);
                // The message text is written raw after "Message = ". A reader that splits on " =
                // " must split only once, or a message containing that sequence would be cut
                // short.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]Message = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Message);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]Contact = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Contact);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]Sender = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Sender);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]Subject = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Subject);
                // MessageColor is written as it stands, with no separate R, G and B keys as
                // checkpoints use.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]MessageColor = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].MessageColor);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]PlayFromStart = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].PlayFromStart);
                // Delay is a flag and DelayTime its value. Both are written every time, so a
                // reader gets a DelayTime even when Delay is false.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]Delay = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].Delay);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]DelayTime = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].DelayTime);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]PlayDIstanceFrom = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].PlayDIstanceFrom);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]PlayDIstanceFromPlayer = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].PlayDIstanceFromPlayer);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]PlayDIstanceTo = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].PlayDIstanceTo);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]DIstanceFromTo = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].DIstanceFromTo);

                // All three type flags are written for every message. The reader decides which to
                // honour if more than one is set.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]TypeSubtitle = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].TypeSubtitle);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]TypeTextMesage = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].TypeTextMesage);
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]TypePhoneMesage = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].TypePhoneMesage);
                // PhoneMessageDisplayTime is written for every message, whichever type flag is
                // set.
                saveMission.WriteLine("Objectives[" + objectiveNumber + "]ObjectiveMessages[" + msgnumber + "]PhoneMessageDisplayTime = " + objectives[objectiveNumber].ObjectiveMessages[msgnumber].PhoneMessageDisplayTime);
            }
            #endregion
            // A blank line closes each objective's block.
            saveMission.WriteLine("");
        }
        // Close flushes the buffered writer. Without it, the tail of the file could stay
        // unwritten.
        saveMission.Close();

    }



}
