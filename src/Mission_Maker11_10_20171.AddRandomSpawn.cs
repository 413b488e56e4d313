/*
 * Handles the menu action that places a random-spawn objective at the position held in Spawn_loc.
 * It refuses to place one when the objective list is empty or when an existing random-spawn
 * objective lies closer than 2 units. Otherwise AddAfter decides whether the new objective is
 * appended or inserted at the slot chosen in InsertObjective. Either way the objective gets a red
 * blip, RandomSpawnMunu is hidden, RandomSpawnPropertiesMunu is shown and RandomSpawnProperttIndex
 * points at the new entry. The new objective's fields are then copied into the property menu's
 * checkboxes and lists, so the editor opens showing that objective's values.
 */
using System;
using GTA;
using GTA.Native;
using AMLSNativeUI;
using System.Drawing;

public partial class Mission_Maker11_10_20171 : Script
{

    /// <summary>
    /// Menu selection handler that only reacts to AddRandomSpawn on RandomSpawnMunu; any other
    /// sender or item leaves everything unchanged.
    /// </summary>
    public void OnItemSelectAddRandomSpawn(UIMenu sender, UIMenuItem selectedItem, int index)    {
        
        // isAfter is never reassigned, so the later test is the same as AddAfter.Checked being
        // true, and the two branches cover both checkbox states.
        bool isAfter = true;
        if (sender == RandomSpawnMunu && selectedItem == AddRandomSpawn)
        {
    // Read before the list is changed; it serves as the insertion position when AddAfter is
    // checked.
    int selectIndex = InsertObjective.IndexToItem(InsertObjective.Index);
            if (objectives.Count > 0)
            {
                for (int i = 0; i < objectives.Count; i++)
                {
       // Only other random-spawn objectives block placement, and the test is strict: a distance of
       // 1.5 is rejected while 2.0 is accepted. Every entry is checked before anything is created,
       // and the return leaves the handler without a blip or objective.
       if (objectives[i].Type == "Random_Spawn_Objective" && World.GetDistance(Spawn_loc , objectives[i].ObjectivePosition) < 2)
                    {
   Game.PlaySound("ERROR", "HUD_FRONTEND_DEFAULT_SOUNDSET");
   UI.Notify("Too Close");
   return;
                    }
                }
                if (AddAfter.Checked == false)
                        {
     // Append branch. With 3 objectives the new one lands at index 3, and both SelectedObjective
     // and RandomSpawnProperttIndex become 3.
     Objective newObjective = new Objective("Random_Spawn_Objective");
     // Each objective owns its own blip, created here and stored on it.
     Blip blip = World.CreateBlip(Spawn_loc);
     blip.Color = BlipColor.Red;
     blip.Name = "Random Spawn";
     newObjective.ObjectiveBlip = blip;
     newObjective.ObjectivePosition = Spawn_loc;
     objectives.Add(newObjective);
     SelectedObjective = objectives.Count - 1;
     RandomSpawnMunu.Visible = false;
     RandomSpawnPropertiesMunu.Visible = true;
     // Set before the sync below, which reads every value through this index.
     RandomSpawnProperttIndex = objectives.Count - 1;

     // The checkboxes mirror the flags of the objective just created.
     RandomSpawnActorEnd.Checked = objectives[ RandomSpawnProperttIndex].Random_Actors_Spawn_End;
     RandomSpawnActorOnly.Checked = objectives[ RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_Only;
     RandomSpawnActorLand.Checked = objectives[ RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Land;
     RandomSpawnActorWater.Checked = objectives[ RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Water;
     RandomSpawnActorHeli.Checked = objectives[ RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Heli;
     RandomSpawnActorPlane.Checked = objectives[ RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Plane;

     // Vehicles Models
     for (int i = 0; i < VehicleModels.Count; i++)
     {
        // Model lists are nested by category, then by model name, and empty categories are
        // skipped. Each matching name calls SetCategoryAnditem, so if a name appears in several
        // categories the last one found wins.
        if (VehicleModels[i].Count > 0)
        {
    for (int o = 0; o < VehicleModels[i].Count; o++)
    {
                    if (VehicleModels[i][o] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name)
                    {RandomSpawnVehicleModelList.SetCategoryAnditem(VehicleModels[i][o]);}
    }
        }
     }

     // Actors Models
     for (int i = 0; i < PlayerModels.Count; i++)
     {
        if (PlayerModels[i].Count > 0)
        {
    for (int o = 0; o < PlayerModels[i].Count; o++)
    {
                    if (PlayerModels[i][o] == objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name)

                    { RandomSpawnActorModelList.SetCategoryAnditem(PlayerModels[i][o]);    }
     }
        }
     }

                        // Weapons
                        for (int i = 0; i < WeaponList.Count; i++) {
// These lookups never break, so the last matching index wins. If no entry matches, the list keeps
// whatever index it had before.
if (WeaponList[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Weapon_Model_Name)
                    { RandomSpawnWeaponList.Index = i; }
                        }

                        // The objective stores the count itself, so its position in
                        // Random_Spawn_Amount is searched for to set the list index.
                        for (int i = 0; i < Random_Spawn_Amount.Count; i++)
                        {
    if (Random_Spawn_Amount[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Max_Count)
                            { RandomSpawnHowManyList.Index = i; }
                        }

                        for (int i = 0; i < Random_Spawn_times.Count; i++)
                        {
    if (Random_Spawn_times[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Max_ReSpawn)
                            { RandomSpawnTimesList.Index = i; }
                        }

                        // The same Colors list backs both the primary and the secondary colour
                        // pickers.
                        for (int i = 0; i < Colors.Count; i++)
                        {
                            if (Colors[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Primary_Color)
                            { RandomSpawnVehiclePrimaryColorList.Index = i; }
                        }

                        for (int i = 0; i < Colors.Count; i++)
                        {
                            if (Colors[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Secondary_Color)
                            { RandomSpawnVehicleSecondaryColorList.Index = i; }
                        }

                    } else if (AddAfter.Checked == isAfter)  {
     // When selectIndex is not below Count, nothing is added, no message is shown and the menus
     // stay as they were.
     if (objectives.Count > selectIndex)
     {
         // Called with selectIndex while the list still has its old layout, before the insert
         // moves any entries.
         ShiftNeededForObjectiveAllInsert(selectIndex);
         Objective newObjective = new Objective("Random_Spawn_Objective");
                    Blip blip = World.CreateBlip(Spawn_loc);
                    blip.Color = BlipColor.Red;
                    blip.Name = "Random Spawn";
                    newObjective.ObjectiveBlip = blip;
                    newObjective.ObjectivePosition = Spawn_loc;
                        // Unlike the append branch, this branch also sets Hack_Prop_Position to
                        // the spawn point.
                        newObjective.Hack_Prop_Position = Spawn_loc;
                        // With Count 3 and selectIndex 1, the new objective takes index 1 and the
                        // former entries 1 and 2 move to 2 and 3.
                        objectives.Insert(selectIndex, newObjective);
                        RandomSpawnMunu.Visible = false;
                        RandomSpawnPropertiesMunu.Visible = true;
                        RandomSpawnProperttIndex = selectIndex;
                        // SelectedObjective is derived from the advanced InsertObjective index
                        // rather than from selectIndex, unlike the append branch, which uses Count
                        // - 1.
                        InsertObjective.Index += 1;
                        SelectedObjective = InsertObjective.IndexToItem(InsertObjective.Index);

                        // Same control sync as in the append branch, read from the inserted
                        // position.
                        RandomSpawnActorEnd.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_End;
                        RandomSpawnActorOnly.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_Only;
                        RandomSpawnActorLand.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Land;
                        RandomSpawnActorWater.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Water;
                        RandomSpawnActorHeli.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Heli;
                        RandomSpawnActorPlane.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Plane;

                        // Vehicles Models
                        for (int i = 0; i < VehicleModels.Count; i++)
                        {
                            if (VehicleModels[i].Count > 0)
                            {
                                for (int o = 0; o < VehicleModels[i].Count; o++)
                                {
                                    if (VehicleModels[i][o] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name)
                                    { RandomSpawnVehicleModelList.SetCategoryAnditem(VehicleModels[i][o]); }
                                }
                            }
                        }

                        // Actors Models
                        for (int i = 0; i < PlayerModels.Count; i++)
                        {
                            if (PlayerModels[i].Count > 0)
                            {
                                for (int o = 0; o < PlayerModels[i].Count; o++)
                                {
                                    if (PlayerModels[i][o] == objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name)

                                    { RandomSpawnActorModelList.SetCategoryAnditem(PlayerModels[i][o]); }
                                }
                            }
                        }

                        // Weapons
                        for (int i = 0; i < WeaponList.Count; i++)
                        {
                            if (WeaponList[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Weapon_Model_Name)
                            { RandomSpawnWeaponList.Index = i; }
                        }

                        for (int i = 0; i < Random_Spawn_Amount.Count; i++)
                        {
                            if (Random_Spawn_Amount[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Max_Count)
                            { RandomSpawnHowManyList.Index = i; }
                        }

                        for (int i = 0; i < Random_Spawn_times.Count; i++)
                        {
                            if (Random_Spawn_times[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Max_ReSpawn)
                            { RandomSpawnTimesList.Index = i; }
                        }

                        for (int i = 0; i < Colors.Count; i++)
                        {
                            if (Colors[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Primary_Color)
                            { RandomSpawnVehiclePrimaryColorList.Index = i; }
                        }

                        for (int i = 0; i < Colors.Count; i++)
                        {
                            if (Colors[i] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Secondary_Color)
                            { RandomSpawnVehicleSecondaryColorList.Index = i; }
                        }


                    } // If Count Larger than SelectIndex

                } // If Is After Checked

            } // If COunt Larger Than 0
        else
        {
            // Reached only when the objective list is empty.
            UI.ShowSubtitle("Place A Startpoint First");
        }
        
        }
        
    } // End Function
    
} // End Script
