/*
 * Spawns a mission actor from the current actors-menu selections, attaches it to the chosen
 * objective and opens the actor-properties menu for it. When the add button or one of the two
 * model-picker buttons is selected, the handler first reads every menu value: model, seat,
 * relationship group, clothing mode, twelve component pairs, three prop pairs and weapon. It then
 * creates an inert, persistent ped at Spawn_loc and dresses, arms and marks it with a blip. Next
 * it appends the ped to objectives[Objective_index].mission_Actors and makes it Edit_Actor_Actor.
 * Finally it hides ActorsMunu, shows ActorsPropertiesMunu and sets each properties control to the
 * new actor's values.
 */
using System;
using System.Linq;
using GTA;
using System.Windows.Forms;
using AMLSNativeUI;
using GTA.Native;
using GTA.Math;

partial class Mission_Maker11_10_20171 : Script
{

    /// <summary>
    /// Runs for any menu selection, but only acts when the sender is ActorsMunu and the item is
    /// AddActorToObjective or either ActorSelectButton button; any other item falls through with no
    /// effect.
    /// </summary>
    public void OnItemSelectAddActor(UIMenu sender, UIMenuItem selectedItem, int index)
    {

        

        //#############################################################

        // ADD ACTOR

        //#############################################################

        if (sender == ActorsMunu)
        {
            if(selectedItem == AddActorToObjective||selectedItem == ActorSelectButton.CategorySelectButton|| selectedItem == ActorSelectButton.CategoryItemButton)
            {
                // IndexToItem returns the value shown at the list's current position rather than
                // the position itself, so the objective number comes from the list contents. For
                // example, position 1 of a list holding 0, 1, 2 gives objective 1.
                int Objective_index = (int)(AddActorToObjective.IndexToItem(AddActorToObjective.Index));
                // Nothing is read or spawned unless at least one objective exists and the chosen
                // number is below the count; otherwise the else branch only shows a subtitle.
                if (objectives.Count > 0 && Objective_index < objectives.Count)
                {
                        // ItemsItemsIndex keeps a separate selected position for each category.
                        // With CategoryIndex 2 and ItemsItemsIndex[2] equal to 5, the model is
                        // ItemsItems[2][5] converted to a string.
                        string modelname = (ActorSelectButton.ItemsItems[ActorSelectButton.CategoryIndex][ActorSelectButton.ItemsItemsIndex[ActorSelectButton.CategoryIndex]]).ToString();
                        // Taken as a plain int here and cast to VehicleSeat only if the actor is
                        // placed in a vehicle.
                        int Seatindex = (int)(ActorSeatIndexButton.IndexToItem(ActorSeatIndexButton.Index));
                        string Relationship_Group = (string)(ActorRelationshipGroupListItem.IndexToItem(ActorRelationshipGroupListItem.Index));
                        string clothingType = (string)(ActorVARIATIONListItem.IndexToItem(ActorVARIATIONListItem.Index));
                        // Drawable and texture pairs for component slots 0 to 11 are read whatever
                        // the clothing mode is, but they are applied only in the "Custom" case
                        // further down.
                        int ped_var0 = (int)(ActorCOMPONENT0VARIATIONListItem.IndexToItem(ActorCOMPONENT0VARIATIONListItem.Index));
                        int ped_var0col = (int)(ActorCOMPONENT0ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT0ColorVARIATIONListItem.Index));
                        int ped_var1 = (int)(ActorCOMPONENT1VARIATIONListItem.IndexToItem(ActorCOMPONENT1VARIATIONListItem.Index));
                        int ped_var1col = (int)(ActorCOMPONENT1ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT1ColorVARIATIONListItem.Index));
                        int ped_var2 = (int)(ActorCOMPONENT2VARIATIONListItem.IndexToItem(ActorCOMPONENT2VARIATIONListItem.Index));
                        int ped_var2col = (int)(ActorCOMPONENT2ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT2ColorVARIATIONListItem.Index));
                        int ped_var3 = (int)(ActorCOMPONENT3VARIATIONListItem.IndexToItem(ActorCOMPONENT3VARIATIONListItem.Index));
                        int ped_var3col = (int)(ActorCOMPONENT3ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT3ColorVARIATIONListItem.Index));
                        int ped_var4 = (int)(ActorCOMPONENT4VARIATIONListItem.IndexToItem(ActorCOMPONENT4VARIATIONListItem.Index));
                        int ped_var4col = (int)(ActorCOMPONENT4ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT4ColorVARIATIONListItem.Index));
                        int ped_var5 = (int)(ActorCOMPONENT5VARIATIONListItem.IndexToItem(ActorCOMPONENT5VARIATIONListItem.Index));
                        int ped_var5col = (int)(ActorCOMPONENT5ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT5ColorVARIATIONListItem.Index));
                        int ped_var6 = (int)(ActorCOMPONENT6VARIATIONListItem.IndexToItem(ActorCOMPONENT6VARIATIONListItem.Index));
                        int ped_var6col = (int)(ActorCOMPONENT6ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT6ColorVARIATIONListItem.Index));
                        int ped_var7 = (int)(ActorCOMPONENT7VARIATIONListItem.IndexToItem(ActorCOMPONENT7VARIATIONListItem.Index));
                        int ped_var7col = (int)(ActorCOMPONENT7ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT7ColorVARIATIONListItem.Index));
                        int ped_var8 = (int)(ActorCOMPONENT8VARIATIONListItem.IndexToItem(ActorCOMPONENT8VARIATIONListItem.Index));
                        int ped_var8col = (int)(ActorCOMPONENT8ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT8ColorVARIATIONListItem.Index));
                        int ped_var9 = (int)(ActorCOMPONENT9VARIATIONListItem.IndexToItem(ActorCOMPONENT9VARIATIONListItem.Index));
                        int ped_var9col = (int)(ActorCOMPONENT9ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT9ColorVARIATIONListItem.Index));
                        int ped_var10 = (int)(ActorCOMPONENT10VARIATIONListItem.IndexToItem(ActorCOMPONENT10VARIATIONListItem.Index));
                        int ped_var10col = (int)(ActorCOMPONENT10ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT10ColorVARIATIONListItem.Index));
                        int ped_var11 = (int)(ActorCOMPONENT11VARIATIONListItem.IndexToItem(ActorCOMPONENT11VARIATIONListItem.Index));
                        int ped_var11col = (int)(ActorCOMPONENT11ColorVARIATIONListItem.IndexToItem(ActorCOMPONENT11ColorVARIATIONListItem.Index));
                        // Prop pairs for prop anchors 0 to 2, also used only by the "Custom" case.
                        int ped_var_prop0 = (int)(ActorProp0VARIATIONListItem.IndexToItem(ActorProp0VARIATIONListItem.Index));
                        int ped_var_prop0col = (int)(ActorProp0ColorVARIATIONListItem.IndexToItem(ActorProp0ColorVARIATIONListItem.Index));
                        int ped_var_prop1 = (int)(ActorProp1VARIATIONListItem.IndexToItem(ActorProp1VARIATIONListItem.Index));
                        int ped_var_prop1col = (int)(ActorProp1ColorVARIATIONListItem.IndexToItem(ActorProp1ColorVARIATIONListItem.Index));
                        int ped_var_prop2 = (int)(ActorProp2VARIATIONListItem.IndexToItem(ActorProp2VARIATIONListItem.Index));
                        int ped_var_prop2col = (int)(ActorProp2ColorVARIATIONListItem.IndexToItem(ActorProp2ColorVARIATIONListItem.Index));
                        // The weapon list holds weapon hash values, so the selected value is cast
                        // directly to WeaponHash.
                        WeaponHash Weapon = (WeaponHash)(ActorWeapoButton.IndexToItem(ActorWeapoButton.Index));

                        // The Spawn_loc field itself is overwritten with a position 1.0 higher, so
                        // the raised height remains in Spawn_loc for any later read of it.
                        Spawn_loc = new Vector3(Spawn_loc.X, Spawn_loc.Y, Spawn_loc.Z + 1.0f);
                        // The Actors constructor receives the model name, position and rotation;
                        // mission_Actor.actor is the game ped it holds, and every following line
                        // configures that ped.
                        Actors mission_Actor = new Actors(modelname, Spawn_loc, Spawn_Rotaion);
                        // Freezing the ped, removing its collision and targeting, and blocking
                        // permanent events keep it standing still and unreactive in the editor.
                        // IsPersistent keeps the game from cleaning it up.
                        mission_Actor.actor.FreezePosition = true;
                        mission_Actor.actor.HasCollision = false;
                        mission_Actor.actor.CanBeTargetted = false;
                        mission_Actor.actor.BlockPermanentEvents = true;
                        mission_Actor.actor.IsCollisionProof = true;
                        mission_Actor.actor.IsPersistent = true;
                        mission_Actor.String_Name = modelname;
                        mission_Actor.Variation = clothingType;

                        mission_Actor.Relationship_Group = Relationship_Group;
                        // AddBlip records only the checkbox choice for the mission; the editor
                        // still gives the ped a blip two lines later whatever the checkbox says.
                        mission_Actor.AddBlip = ActorAddBlipCheckbox.Checked;
                        // Gives 1000 rounds of the chosen weapon; the true arguments equip it at
                        // once, which is why the later weapon-list loop can match it through
                        // Weapons.Current.
                        mission_Actor.actor.Weapons.Give(Weapon, 1000, true, true);
                        // Task 0 is the starting task, and the task-list loop below looks this
                        // value up to set ActorTaskButton.
                        mission_Actor.Int_Task = 0;
                        mission_Actor.actor.AddBlip();
                        mission_Actor.actor.CurrentBlip.Scale = 0.7f;
                        // Placing the actor in a vehicle is optional. It uses the nearest vehicle
                        // within 10 units of the raised spawn point; when no vehicle is found, the
                        // actor stays on foot and no message is shown.
                        if (ActorSetInVehicle.Checked)
                        {
                            Vehicle vehicle = World.GetClosestVehicle(Spawn_loc, 10.0f);
                            if ((vehicle != null))
                            {
                                // If the seat is already taken or does not exist on that vehicle,
                                // the outcome is left to SetIntoVehicle.
                                mission_Actor.actor.SetIntoVehicle(vehicle, (VehicleSeat)Seatindex);
                            }
                        }
                        // Colours and names the editor blip by group: blue for Friend, red for
                        // both enemy groups, yellow for Neutral. Any other group string keeps the
                        // blip's default colour and name.
                        switch (Relationship_Group)
                        {
                            case "Friend":
                                mission_Actor.actor.CurrentBlip.Color = BlipColor.Blue;
                                mission_Actor.actor.CurrentBlip.Name = "Friend";
                                break;
                            case "Enemy1":
                                mission_Actor.actor.CurrentBlip.Color = BlipColor.Red;
                                mission_Actor.actor.CurrentBlip.Name = "Enemy1";
                                break;
                            case "Enemy2":
                                mission_Actor.actor.CurrentBlip.Color = BlipColor.Red;
                                mission_Actor.actor.CurrentBlip.Name = "Enemy2";
                                break;
                            case "Neutral":
                                mission_Actor.actor.CurrentBlip.Color = BlipColor.Yellow;
                                mission_Actor.actor.CurrentBlip.Name = "Neutral";
                                break;
                        }

                        // The clothing mode string picks the outfit. "Default" and "Random" use
                        // the game's own variations, "Custom" applies the menu values, and any
                        // other string leaves the model's spawned look as it is.
                        switch (clothingType)
                        {
                            case "Default":
                                // Restores the model's default drawable and texture for every
                                // component.
                                Function.Call(Hash.SET_PED_DEFAULT_COMPONENT_VARIATION, mission_Actor.actor);

                                break;
                            case "Random":
                                // Lets the game choose a random variation for each component.
                                Function.Call<int>(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, mission_Actor.actor, true);
                                break;
                            case "Custom":
                                // Guards the custom outfit so native calls are made only on a ped
                                // that exists.
                                if (mission_Actor.actor.Exists())

                                {
                                    // Each slot is validated with the same drawable, texture and
                                    // palette 2 values that would be applied. An invalid
                                    // combination is skipped, so that slot keeps its current look,
                                    // while the other slots are still applied.
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 0, ped_var0, ped_var0col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 0, ped_var0, ped_var0col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 1, ped_var1, ped_var1col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 1, ped_var1, ped_var1col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 2, ped_var2, ped_var2col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 2, ped_var2, ped_var2col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 3, ped_var3, ped_var3col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 3, ped_var3, ped_var3col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 4, ped_var4, ped_var4col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 4, ped_var4, ped_var4col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 5, ped_var5, ped_var5col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 5, ped_var5, ped_var5col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 6, ped_var6, ped_var6col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 6, ped_var6, ped_var6col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 7, ped_var7, ped_var7col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 7, ped_var7, ped_var7col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 8, ped_var8, ped_var8col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 8, ped_var8, ped_var8col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 9, ped_var9, ped_var9col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 9, ped_var9, ped_var9col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 10, ped_var10, ped_var10col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 10, ped_var10, ped_var10col, 2);
                                    }
                                    if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mission_Actor.actor, 11, ped_var11, ped_var11col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mission_Actor.actor, 11, ped_var11, ped_var11col, 2);
                                    }

                                    // Props are cleared before the custom ones are set. If a
                                    // chosen prop fails validation, that anchor stays empty
                                    // instead of keeping a prop from the spawn.
                                    Function.Call(Hash.CLEAR_ALL_PED_PROPS, mission_Actor.actor);

                                    // The same check-then-apply pattern as the components, for
                                    // prop anchors 0, 1 and 2.
                                    if (Function.Call<bool>(Hash._IS_PED_PROP_VALID, mission_Actor.actor, 0, ped_var_prop0, ped_var_prop0col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_PROP_INDEX, mission_Actor.actor, 0, ped_var_prop0, ped_var_prop0col, 2);
                                    }
                                    if (Function.Call<bool>(Hash._IS_PED_PROP_VALID, mission_Actor.actor, 1, ped_var_prop1, ped_var_prop1col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_PROP_INDEX, mission_Actor.actor, 1, ped_var_prop1, ped_var_prop1col, 2);
                                    }
                                    if (Function.Call<bool>(Hash._IS_PED_PROP_VALID, mission_Actor.actor, 2, ped_var_prop2, ped_var_prop2col, 2))
                                    {
                                        Function.Call(Hash.SET_PED_PROP_INDEX, mission_Actor.actor, 2, ped_var_prop2, ped_var_prop2col, 2);
                                    }
                                }
                                break;
                        }



                        // The ped already exists in the world at this point; adding it to the
                        // objective's list is what makes it part of the mission.
                        objectives[Objective_index].mission_Actors.Add(mission_Actor);
                        // Makes the new actor the one the properties menu edits, and turns on
                        // property editing for it.
                        Edit_Actor_Actor = mission_Actor;
                        Enable_Edit_ActorProperties = true;
                        // Swaps the add menu for the properties menu so the user goes straight on
                        // to editing the actor just created.
                        ActorsMunu.Visible = false;
                        ActorsPropertiesMunu.Visible = true;
                        // These checkboxes take the values the Actors object already holds rather
                        // than the add-menu choices, except AddBlip, which was copied from the add
                        // menu above.
                        ActorsTaskSequenceRepeatButton.Checked = mission_Actor.Task_Repeat;
                        ActorPropertiesAddBlipCheckbox.Checked = mission_Actor.AddBlip;
                        ActorPropertiesShowBlipConeCheckbox.Checked = mission_Actor.ShowCone;
                        ActorPropertiesInvincableCheckbox.Checked = mission_Actor.Invincible;
                        ActorPropertiesDieFromHeadShotCheckbox.Checked = mission_Actor.DieFromHeadShot;
                        ActorPropertiesCanExitVehiclesCheckbox.Checked = mission_Actor.CanExitVehicle;
                        ActorPropertiesCanFightArmedPedsWhenNotArmedCheckbox.Checked = mission_Actor.CanFightArmedPedsWhenNotArmed;
                        ActorPropertiesAlwaysFightCheckbox.Checked = mission_Actor.AlwaysFight;


                        // Each lookup loop scans a whole option list without breaking, so when a
                        // value appears more than once the last match wins. If nothing matches,
                        // the button keeps the position it had for the previously edited actor.
                        for (int i = 0; i < SetHealthList.Count; i++)
                        {
                            if (SetHealthList[i] == mission_Actor.SetHealth)
                            {
                                ActorPropertiesHealthButton.Index = i;
                            }
                        }
                        for (int i = 0; i < COMBAT_MOVEMENTS.Count; i++)
                        {
                            if (COMBAT_MOVEMENTS[i] == mission_Actor.CombatMovement)
                            {
                                ActorPropertiesCombatNovementButton.Index = i;
                            }
                        }

                        // Matches the ped's current weapon hash, which after the Give call above
                        // is normally the weapon chosen in the add menu.
                        for (int i = 0; i < WeaponList.Count; i++)
                        {
                            if (WeaponList[i] == mission_Actor.actor.Weapons.Current.Hash)
                            {
                                ActorPropertiesWeapoButton.Index = i;
                            }
                        }
                        // Compares group strings, so the properties list starts on the same group
                        // that was chosen when the actor was added.
                        for (int i = 0; i < Actors_Relationship_Groups.Count; i++)
                        {
                            if (Actors_Relationship_Groups[i] == mission_Actor.Relationship_Group)
                            {
                                ActorPropertiesRelationshipGroupListItem.Index = i;
                            }
                        }
                        // With Int_Task set to 0 above, this places ActorTaskButton on the entry
                        // whose value is 0, if the list has one.
                        for (int i = 0; i < ActorTasks.Count; i++)
                        {
                            if (ActorTasks[i] == mission_Actor.Int_Task)
                            {
                                ActorTaskButton.Index = i;
                            }
                        }

                        //###################

                        // ACTORS TASK

                        //###################
                        if (Edit_Actor_Actor != null)
                        {
                            // Edit_Actor_Actor was just set to the new actor, so this block always
                            // runs on this path. Guard-range choices are matched by value against
                            // GuardRanges.
                            for (int i = 0; i < GuardRanges.Count; i++)
                            {
                                if (GuardRanges[i] == Edit_Actor_Actor.Task_Guard_Range)
                                {
                                    ActorsTaskGaurdPositionRange.Index = i;
                                }
                            }
                            // The wander range is looked up in the same GuardRanges list, so both
                            // range buttons share one set of values.
                            for (int i = 0; i < GuardRanges.Count; i++)
                            {
                                if (GuardRanges[i] == Edit_Actor_Actor.Task_Wander_Range)
                                {
                                    ActorsWanderAroundRange.Index = i;
                                }
                            }
                            // Sets the scenario button to the actor's current scenario.
                            for (int i = 0; i < SCENARIOS.Count; i++)
                            {
                                if (SCENARIOS[i] == Edit_Actor_Actor.Task_Scenario)
                                {
                                    ActorsTaskSCENARIOS.Index = i;
                                }
                            }
                            // Remove_After is matched against the ObjectiveSelect values, so the
                            // button shows the objective after which the actor is removed.
                            for (int i = 0; i < ObjectiveSelect.Count; i++)
                            {
                                if (ObjectiveSelect[i] == Edit_Actor_Actor.Remove_After)
                                {
                                    ActorsPropertiesRemoveAfter.Index = i;
                                }
                            }
                            // Sets the survive-number button from the actor's Survive_Number.
                            for (int i = 0; i < Survive_Numbers.Count; i++)
                            {
                                if (Survive_Numbers[i] == Edit_Actor_Actor.Survive_Number)
                                {
                                    ActorsPropertiesSurviveNumber.Index = i;
                                }
                            }

                            // Mirrors the actor's stay-in-range flag in the guard-position
                            // checkbox.
                            ActorTaskGaurdPositionStayInRangeCheckbox.Checked = Edit_Actor_Actor.Task_Stay_In_Range;

                            // Every task-specific button is disabled first, so at most one is
                            // enabled afterward and none stays enabled from the previously edited
                            // actor.
                            TaskGaurdPositionButton.Enabled = false;
                            TaskWanderAroundButton.Enabled = false;
                            TaskPlaySCENARIOSButton.Enabled = false;
                            TaskUSENEARESTSCENARIOSButton.Enabled = false;
                            TaskPerformTaskSequenceButton.Enabled = false;
                            // The task value is read back from the button rather than from
                            // Int_Task. If the lookup loop found no match, this value comes from
                            // the button's previous position.
                            int selectedindex = (int)(ActorTaskButton.IndexToItem(ActorTaskButton.Index));
                            // Values 1 to 4 enable guard, wander, play-scenario and
                            // nearest-scenario respectively, and 99 enables the task sequence.
                            // Task 0, which a new actor starts with, and any unlisted value leave
                            // all of these buttons disabled.
                            switch (selectedindex)
                            {
                                case 0:

                                    break;
                                case 1:
                                    TaskGaurdPositionButton.Enabled = true;
                                    break;
                                case 2:
                                    TaskWanderAroundButton.Enabled = true;
                                    break;
                                case 3:
                                    TaskPlaySCENARIOSButton.Enabled = true;
                                    break;
                                case 4:
                                    TaskUSENEARESTSCENARIOSButton.Enabled = true;
                                    break;
                                case 99:
                                    TaskPerformTaskSequenceButton.Enabled = true;
                                    break;

                            }
                        }
                        // These visibility settings match the ones already made after the actor
                        // was stored, so the properties menu is still the one shown when the
                        // handler returns.
                        ActorsMunu.Visible = false;
                        ActorsPropertiesMunu.Visible = true;
                        GoBackToActorAddMunu = true;

                }
                else
                {
                    // Shown when no objectives exist or the selected objective number is too
                    // large; in that case no actor is created and the menus stay as they were.
                    UI.ShowSubtitle("Objective Not Found");
                }
            }
        }
    }

    
}
