    /*
     * Draws the mission editor's overlay on each call and turns menu choices into edits of the
     * shared objectives list. When an item of the edit menu is chosen, that objective's Type picks
     * a property menu; the menu's controls are loaded from the objective's fields, and its index
     * is stored in a per-type ...ProperttIndex field. When an item of the delete menu is chosen,
     * that objective is torn down and removed, and the delete menu is rebuilt. Each call also
     * draws a world marker over every nearby objective and previews the highlighted property text
     * as a subtitle. For some open property menus it also shows linked vehicle counts, door
     * settings or linking lines, all read through the stored indices.
     */
    using System;
    using System.Linq;
    using System.Windows.Forms;
    
    using GTA;
    using GTA.Math;
    using GTA.Native;
    
    using System.Drawing;
    
    using AMLSNativeUI;

    public partial class Mission_Maker11_10_20171 : Script
    {
        /// <summary>
        /// Runs in a fixed order: header text, then edit-menu handling, then delete-menu handling,
        /// then markers, previews and counts. UIResText.Draw, World.DrawMarker, DRAW_LINE and
        /// ShowSubtitle with a 10 ms duration each show for about one frame, so the overlay stays
        /// on screen only while this method is called every frame. Opening a property menu in one
        /// call sets the index fields that the preview sections read in the same call and in later
        /// ones.
        /// </summary>
        public void DrawobjectiveInfo()
        {
            // ScreenRes is read once into a local so every position in this call uses the same
            // resolution.
            SizeF screenRes = ScreenRes;
            // Left edge of the right-hand text column: the width divided by 1.3, rounded to the
            // nearest integer by Convert.ToInt32. A width of 1920 gives 1476.92, so x = 1477.
            // Later text is placed relative to this, at -200 for the door rows and -600 for the
            // vehicle counts, which gives 877 at that width.
            int UIRightPosX = Convert.ToInt32(screenRes.Width / 1.3);

            // The objective count and selected-objective lines are skipped while the load-missions
            // menu is showing. The rest of the method still runs.
            if (!LoadMissionsMenu.Visible)
            {
                // Shows objectives.Count - 1, so a list holding entries 0 to 3 reads "objectives
                // count = 3". Entry 0 is also the one the delete loop further down never offers.
                new UIResText("objectives count = " + (objectives.Count - 1), new Point(UIRightPosX, 0), 0.6f, Color.Green, GTA.Font.Pricedown, UIResText.Alignment.Left).Draw();

                // With AddAfter checked, the ~r~ prefix makes the selected-objective line render
                // red, overriding the Wheat colour passed in. Otherwise the same text is drawn in
                // Wheat at the same spot, 50 pixels below the count line.
                if (AddAfter.Checked)
                {
                    new UIResText("~r~Selected Objective " + SelectedObjective, new Point(UIRightPosX, 50), 0.6f, Color.Wheat, GTA.Font.Pricedown, UIResText.Alignment.Left).Draw();
                }
                else
                {
                    new UIResText("Selected Objective " + SelectedObjective, new Point(UIRightPosX, 50), 0.6f, Color.Wheat, GTA.Font.Pricedown, UIResText.Alignment.Left).Draw();
                }
            }

            // Edit handling only runs while the edit menu is visible and has items. MenuItems[v]
            // is read for every objective index, so the menu must hold one item per objective, in
            // list order, for the lookups to line up.
            if (objectives.Count > 0 && EditObjectivesMissionsMenu.MenuItems.Count > 0 && EditObjectivesMissionsMenu.Visible)
            {
                // For each objective, checks whether its menu item is the highlighted one at the
                // moment Select is pressed. Since only one item can be highlighted, at most one
                // objective is opened per press.
                for (int v = 0; v < objectives.Count; v++)
                {
                    // HasControlJustBeenPressed is true only in the frame the Select control goes
                    // down. Holding the button therefore opens the property menu once rather than
                    // every frame.
                    if (EditObjectivesMissionsMenu.MenuItems[v].Selected && EditObjectivesMissionsMenu.Visible && EditObjectivesMissionsMenu.HasControlJustBeenPressed(UIMenu.MenuControls.Select))
                    {
                        // Checkpoint objectives: the edit menu is hidden first. Then each stored
                        // checkpoint setting is mapped back to a position in its option list, so
                        // the property menu opens showing the objective's current values.
                        if (objectives[v].Type == "Checkpoint" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {
                            EditObjectivesMissionsMenu.Visible = false;

                            // None of these option-list lookups break on a match, so the last
                            // matching position wins. If nothing matches, the list button keeps
                            // the Index it had from its previous use.
                            for (int x = 0; x < CheckpointTypes.Count; x++)
                            {
                                if (CheckpointTypes[x] == objectives[v].mission_Checkpoint.Type)
                                {
                                    CheckpointPropertiesType.Index = x;
                                }
                            }

                            // Colours are compared through ToArgb, the packed alpha, red, green
                            // and blue integer. This way a named colour such as Color.Red matches
                            // a CheckColors entry built from the same channel values, even though
                            // Color's == also compares names and would not treat them as equal.
                            for (int v1 = 0; v1 < CheckColors.Count; v1++)
                            {
                                if (CheckColors[v1].ToArgb() == (objectives[v].mission_Checkpoint.color.ToArgb()))
                                {
                                    CheckpointPropertiesColor.Index = v1;
                                }

                            }

                            // Same ARGB lookup for the icon colour, using the same CheckColors
                            // list as the checkpoint colour, so both pickers offer the same
                            // colours.
                            for (int v1 = 0; v1 < CheckColors.Count; v1++)
                            {
                                if (CheckColors[v1].ToArgb() == (objectives[v].mission_Checkpoint.IconColor.ToArgb()))
                                {
                                    CheckpointPropertiesIconColor.Index = v1;
                                }
                            }

                            // Diameter is matched against CheckpointSizes by string form, so the
                            // list entry and the stored value only need to print alike. For
                            // example, an entry and a stored value that both print as "5" select
                            // that entry, whatever their numeric types.
                            for (int v1 = 0; v1 < CheckpointSizes.Count; v1++)
                            {
                                if (CheckpointSizes[v1].ToString() == objectives[v].mission_Checkpoint.Diameter.ToString())
                                {
                                    CheckpointPropertiesSize.Index = v1;
                                }
                            }

                            // The minimum height is copied into t and then looked up in the same
                            // CheckpointSizes list as the diameter. Only heights that appear in
                            // that size list can be shown selected.
                            int t = objectives[v].mission_Checkpoint.minimum_hight;

                            for (int v1 = 0; v1 < CheckpointSizes.Count; v1++)
                            {
                                if (CheckpointSizes[v1].ToString() == t.ToString())
                                {
                                    CheckpointPropertiesHight.Index = v1;
                                }
                            }

                            // The maximum height also uses CheckpointSizes, so minimum height,
                            // maximum height and diameter all draw on one set of options.
                            for (int v1 = 0; v1 < CheckpointSizes.Count; v1++)
                            {
                                if (CheckpointSizes[v1].ToString() == objectives[v].mission_Checkpoint.maxhight.ToString())
                                {
                                    CheckpointPropertiesMaxHight.Index = v1;
                                }
                            }

                            // Trigger distance is compared with == directly, with no string
                            // conversion, so the list entries and the stored value must be of
                            // comparable types.
                            for (int v1 = 0; v1 < CheckpointTriggerDistances.Count; v1++)
                            {
                                if (CheckpointTriggerDistances[v1] == objectives[v].mission_Checkpoint.triggerDistance)
                                {
                                    CheckpointPropertiesTriggerDistance.Index = v1;
                                }
                            }

                            // Reserved is matched against CheckpointReservedList the same way, by
                            // direct equality.
                            for (int v1 = 0; v1 < CheckpointReservedList.Count; v1++)
                            {
                                if (CheckpointReservedList[v1] == objectives[v].mission_Checkpoint.Reserved)
                                {
                                    CheckpointPropertiesReserved.Index = v1;
                                }
                            }

                            // The boolean settings are copied straight onto the checkboxes.
                            // PlaySound, LoseWanted and Stop_Vehicle come from mission_Checkpoint,
                            // while the five Deliver... flags come from the objective itself.
                            CheckpointPropertiesPlaySound.Checked = objectives[v].mission_Checkpoint.PlaySound;
                            CheckpointPropertiesLoseWanted.Checked = objectives[v].mission_Checkpoint.LoseWanted;
                            CheckpointPropertiesStopVehicle.Checked = objectives[v].mission_Checkpoint.Stop_Vehicle;
                            CheckpointPropertiesDeliverVehicleOnly.Checked = objectives[v].DeliverVehicleOnly;
                            CheckpointPropertiesDeliverVehicleTrailor.Checked = objectives[v].DeliverTrailor;
                            CheckpointPropertiesDeliverVehicleTowTruck.Checked = objectives[v].DeliverTowTruck;
                            CheckpointPropertiesDeliverVehicleCargobob.Checked = objectives[v].DeliverVehicleCargobob;
                            CheckpointPropertiesDeliverPropCargobob.Checked = objectives[v].DeliverPropCargobob;

                            // Edit_Properties_Checkpoint carries the checkpoint under edit. Its
                            // first entry is dropped and this checkpoint appended, so a list that
                            // held zero or one item now holds exactly this checkpoint.
                            if (Edit_Properties_Checkpoint.Count > 0)
                            {
                                Edit_Properties_Checkpoint.RemoveAt(0);
                            }
                            Edit_Properties_Checkpoint.Add(objectives[v].mission_Checkpoint);

                            // The checkpoint list menu and the edit menu both end up hidden, so
                            // only the checkpoint property menu is left showing.
                            CheckpointsMunu.Visible = false;
                            CheckpointPropertiesMunu.Visible = true;

                            // CheckpointProperttIndex is read further down by the Text and
                            // Failed_Text subtitle previews, the linked-vehicle count and the
                            // linking lines and spheres.
                            CheckpointProperttIndex = v;
                        }

                        // Kill_Actors objectives: shows the kill-actors property menu and copies
                        // the objective's five flags onto its checkboxes. KillActorsProperttIndex
                        // then drives the Text and Text2 previews below.
                        if (objectives[v].Type == "Kill_Actors" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            KillActorsPropertiesMunu.Visible = true;

                            KillAllEnemy1.Checked = objectives[v].KillAll1;
                            KillAllEnemy2.Checked = objectives[v].KillAll2;
                            DropsPickup.Checked = objectives[v].DropPickups;
                            KillActorsAddBlips.Checked = objectives[v].Kill_Actors_Add_Blips;
                            KillActorsAddMarkers.Checked = objectives[v].Kill_Actors_Add_Markers;

                            KillActorsProperttIndex = v;

                            // The pickup list button is set straight from the stored
                            // Droped_Pickup_Model through SetCategoryAnditem, with no search of
                            // option lists in this method.
                            KillActorsPickupCategoryListButton.SetCategoryAnditem(objectives[v].Droped_Pickup_Model);
                        }

                        // GoTo_Actor objectives: the index is stored first, because the range
                        // lookup below reads the objective through GoToActorsProperttIndex. At
                        // this point that field equals v.
                        if (objectives[v].Type == "GoTo_Actor" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            GoToActorsProperttIndex = v;
                            GoToActorsPropertiesChangeToCompanion.Checked = objectives[v].GoTo_Actor_ChangToCompanion;
                            GoToActorsPropertiesRemoveBlip.Checked = objectives[v].GoTo_Actor_Remove_Blip;

                            // The GoToRanges lookup is done before the property menu is made
                            // visible. The menu therefore opens with the stored distance already
                            // selected when GoToRanges contains it.
                            for (int v1 = 0; v1 < GoToRanges.Count; v1++)
                            {
                                if (GoToRanges[v1] == objectives[GoToActorsProperttIndex].GoTo_Actor_Distance)
                                {
                                    GoToActorsPropertiesGoToRange.Index = v1;
                                }
                            }

                            GoToActorsPropertiesMunu.Visible = true;
                        }

                        // Enter_Vehicle objectives: shows the property menu and stores
                        // EnterVehiclesProperttIndex. The checkbox and seat reads below go through
                        // that field, which equals v here.
                        if (objectives[v].Type == "Enter_Vehicle" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            EnterVehiclePropertiesMunu.Visible = true;

                            EnterVehiclesProperttIndex = v;

                            EnterVehiclePropertiesAsPassenger.Checked = objectives[EnterVehiclesProperttIndex].EnterVehicle_AsPassenger;
                            EnterVehiclePropertiesCanExit.Checked = objectives[EnterVehiclesProperttIndex].EnterVehicle_CanExit;
                            EnterVehiclePropertiesSetWanted.Checked = objectives[EnterVehiclesProperttIndex].EnterVehicle_SetIsWanted;

                            // Seat lookup in ActorSeatIndex. As with the other lookups, the last
                            // matching position wins, and an unmatched seat leaves the previous
                            // Index in place.
                            for (int s = 0; s < ActorSeatIndex.Count; s++)
                            {
                                if (ActorSeatIndex[s] == objectives[EnterVehiclesProperttIndex].EnterVehicle_SeatIndex)
                                {

                                    EnterVehiclePropertiesSeatIndex.Index = s;
                                }
                            }
                        }

                        // Destroy_Vehicle objectives: only the menu and index are set here. The
                        // vehicle count this menu shows is worked out on each call further down
                        // from DestroyVehiclesProperttIndex.
                        if (objectives[v].Type == "Destroy_Vehicle" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            DestroyVehiclePropertiesMunu.Visible = true;

                            DestroyVehiclesProperttIndex = v;
                        }

                        // Leave_Area objectives: copies the use-objective-position flag, then
                        // finds Leave_Area_Distance in Leave_Range by direct equality.
                        if (objectives[v].Type == "Leave_Area" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {
                            EditObjectivesMissionsMenu.Visible = false;

                            LeaveAreaPropertiesMunu.Visible = true;

                            LeaveAreaProperttIndex = v;
                            LeaveAreaUseObjectivePositionProperties.Checked = objectives[v].Leave_Area_Use_Objective_Position;

                            for (int v1 = 0; v1 < Leave_Range.Count; v1++)
                            {
                                if (Leave_Range[v1] == objectives[v].Leave_Area_Distance)
                                {
                                    LeaveAreaDistanceProperties.Index = v1;
                                }
                            }
                        }

                        // Timed_Section objectives: the five start, add, show, subtract and end
                        // flags are copied through TimedSectionProperttIndex, which equals v here.
                        if (objectives[v].Type == "Timed_Section" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            TimedSectionPropertiesMunu.Visible = true;

                            TimedSectionProperttIndex = v;

                            TimedSectionStartTimedSectionProperties.Checked = objectives[TimedSectionProperttIndex].Timed_Section_Start_Timed_Section;
                            TimedSectionAddTimeProperties.Checked = objectives[TimedSectionProperttIndex].Timed_Section_Add_Time;
                            TimedSectionShowTimeProperties.Checked = objectives[TimedSectionProperttIndex].Timed_Section_Show_Time;
                            TimedSectionSubtractTimeProperties.Checked = objectives[TimedSectionProperttIndex].Timed_Section_Subtract_Time;
                            TimedSectionEndTimedSectionProperties.Checked = objectives[TimedSectionProperttIndex].Timed_Section_End_Timed_Section;

                            // Minutes and seconds are both looked up in Min_Seconds_List, so both
                            // pickers offer one shared range of values.
                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1] == objectives[v].Timed_Section_Min)
                                {
                                    TimedSectionMinProperties.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1] == objectives[v].Timed_Section_Sec)
                                {
                                    TimedSectionSecProperties.Index = v1;
                                }
                            }
                        }

                        // Follow_Actor objectives: copies the four wait, spook-o-meter and
                        // distance flags, then selects each distance and speed option.
                        if (objectives[v].Type == "Follow_Actor" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            FollowActorPropertiesMunu.Visible = true;

                            FollowActorProperttIndex = v;

                            FollowActorWaitForPlayerProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Wait_For_Player;
                            FollowActorUseSpookOMeterProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_SpookOMeter;
                            FollowActorUseMaxDistanceProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_Max_Distance;
                            FollowActorUseMaxDistanceFailedProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_Max_Failed_Distance;

                            // The trigger, minimum, maximum and maximum-warning distances all
                            // index into CheckpointTriggerDistances, so they share the checkpoint
                            // trigger options. Only the resume drive speed uses a different list,
                            // ActorDriveSpeed.
                            for (int v1 = 0; v1 < CheckpointTriggerDistances.Count; v1++)
                            {
                                if (CheckpointTriggerDistances[v1] == objectives[FollowActorProperttIndex].Follow_Actor_Trigger_Distance)
                                {
                                    FollowActorTriggerDistanceProperties.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < ActorDriveSpeed.Count; v1++)
                            {
                                if (ActorDriveSpeed[v1] == objectives[FollowActorProperttIndex].Follow_Actor_Wait_For_Player_Drive_Speed)
                                {
                                    FollowActorWaitForPlayerDriveResumeSpeedProperties.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < CheckpointTriggerDistances.Count; v1++)
                            {
                                if (CheckpointTriggerDistances[v1] == objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance)
                                {
                                    FollowActorMinDistanceProperties.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < CheckpointTriggerDistances.Count; v1++)
                            {
                                if (CheckpointTriggerDistances[v1] == objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance)
                                {
                                    FollowActorMaxDistanceProperties.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < CheckpointTriggerDistances.Count; v1++)
                            {
                                if (CheckpointTriggerDistances[v1] == objectives[FollowActorProperttIndex].Follow_Actor_Max_Warning_Distance)
                                {
                                    FollowActorMaxWarningDistanceProperties.Index = v1;
                                }
                            }
                        }

                        // Prop_Objective objectives: hides PropObjectiveMunu as well as the edit
                        // menu before showing the prop property menu. The six flags are copied
                        // straight from the objective.
                        if (objectives[v].Type == "Prop_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;
                            PropObjectiveMunu.Visible = false;
                            
                            PropObjectivePropertiesMunu.Visible = true;

                            PropObjectiveProperttIndex = v;
                            PropObjectiveDropsPickup.Checked = objectives[v].DropPickups;
                            PropObjectiveAllProperties.Checked = objectives[v].All_Props;
                            PropObjectiveDamageProperties.Checked = objectives[v].Prop_Damage;
                            PropObjectiveKillProperties.Checked = objectives[v].Prop_Kill;
                            PropObjectiveBreakProperties.Checked = objectives[v].Prop_Break;
                            PropObjectiveShowBlipProperties.Checked = objectives[v].Prop_ShowBlip;

                            // The dropped pickup model is matched against Pickup_Misk by string
                            // form, and the matching position is selected on
                            // PropObjectivePickupListButton.
                            for (int v1 = 0; v1 < Pickup_Misk.Count; v1++)
                            {
                                if (Pickup_Misk[v1].ToString() == objectives[PropObjectiveProperttIndex].Droped_Pickup_Model.ToString())
                                {
                                    PropObjectivePickupListButton.Index = v1;
                                }
                            }
                        }

                        // Collect_Pickup objectives: only the add-blips flag is loaded. The index
                        // feeds the Text preview below.
                        if (objectives[v].Type == "Collect_Pickup" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {
                            EditObjectivesMissionsMenu.Visible = false;
                            CollectPickupsPropertiesMunu.Visible = true;
                            CollectPickupsProperttIndex = v;
                            CollectPickupsPropertiesAddBlips.Checked = objectives[v].CollectPickupsAddBlips;
                        }

                        // Timeout_Objective objectives: minutes and seconds are matched by string
                        // form against Min_Seconds_List.
                        if (objectives[v].Type == "Timeout_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            TimeoutObjectivePropertiesMunu.Visible = true;

                            TimeoutObjectiveProperttIndex = v;
                            
                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1].ToString() == objectives[TimeoutObjectiveProperttIndex].Timeout_Min.ToString())
                                {
                                    TimeoutObjectiveMinListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1].ToString() == objectives[TimeoutObjectiveProperttIndex].Timeout_Sec.ToString())
                                {
                                    TimeoutObjectiveSecListButton.Index = v1;
                                }
                            }
                        }

                        // Hint_Objective objectives: hint time shares Min_Seconds_List with the
                        // timers above. FOV is looked up in Hint_FOV_List, which the cutscene FOV
                        // also uses.
                        if (objectives[v].Type == "Hint_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {
                            EditObjectivesMissionsMenu.Visible = false;

                            HintObjectivePropertiesMunu.Visible = true;
                            HintObjectiveProperttIndex = v;

                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1].ToString() == objectives[HintObjectiveProperttIndex].Hint_Time.ToString())
                                {
                                    HintObjectiveSecListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Hint_FOV_List.Count; v1++)
                            {
                                if (Hint_FOV_List[v1].ToString() == objectives[HintObjectiveProperttIndex].Hint_FOV.ToString())
                                {
                                    HintObjectiveFOVListButton.Index = v1;
                                }
                            }

                            // Three checkboxes record whether the hint uses a position, an actor
                            // or a vehicle. Each is copied independently, so any combination
                            // stored on the objective is shown as is.
                            HintObjectiveUsePosition.Checked = objectives[HintObjectiveProperttIndex].Hint_Use_Position;
                            HintObjectiveUseActor.Checked = objectives[HintObjectiveProperttIndex].Hint_Use_Actor;
                            HintObjectiveUseVehicle.Checked = objectives[HintObjectiveProperttIndex].Hint_Use_Vehicle;
                        }

                        // Cutscenes_Objective objectives: eight option lookups followed by ten
                        // flag copies, all read through CutscenesObjectiveProperttIndex, which
                        // equals v here.
                        if (objectives[v].Type == "Cutscenes_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {
                            EditObjectivesMissionsMenu.Visible = false;

                            CutscenesObjectivePropertiesMunu.Visible = true;
                            CutscenesObjectiveProperttIndex = v;

                            // Cutscenes_Time selects CutscenesObjectiveTimeSecListButton. The next
                            // loop matches Cutscenes_Trans_Time and sets
                            // CutscenesObjectiveSecListButton. Both search Min_Seconds_List.
                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Time.ToString())
                                {
                                    CutscenesObjectiveTimeSecListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Trans_Time.ToString())
                                {
                                    CutscenesObjectiveSecListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Hint_FOV_List.Count; v1++)
                            {
                                if (Hint_FOV_List[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_FOV.ToString())
                                {
                                    CutscenesObjectiveFOVListButton.Index = v1;
                                }
                            }

                            // Shake type, amplitude and the follow camera's distance, height and
                            // angle each have their own option list. All are matched by string
                            // form.
                            for (int v1 = 0; v1 < Shake_Types.Count; v1++)
                            {
                                if (Shake_Types[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Shake.ToString())
                                {
                                    CutscenesObjectiveShakeTypeListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < amplitude.Count; v1++)
                            {
                                if (amplitude[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Amplitude.ToString())
                                {
                                    CutscenesObjectiveAmplitudeListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Cam_Distance.Count; v1++)
                            {
                                if (Cam_Distance[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Distancee.ToString())
                                {
                                    CutscenesObjectiveDistanceListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Cam_Height.Count; v1++)
                            {
                                if (Cam_Height[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Hieght.ToString())
                                {
                                    CutscenesObjectiveHeightListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < Cam_Angle.Count; v1++)
                            {
                                if (Cam_Angle[v1].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Angle.ToString())
                                {
                                    CutscenesObjectiveAngleListButton.Index = v1;
                                }
                            }

                            // Fade and end flags, then the point-at targets (position, player,
                            // actor, vehicle), then the follow targets (player, actor, vehicle).
                            // Each checkbox is copied independently of the others.
                            CutscenesObjectiveUseFadeOut.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_FadeOut;
                            CutscenesObjectiveUseFadeIn.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_FadeIn;
                            CutscenesObjectiveEnd.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_End;

                            CutscenesObjectiveUsePosition.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_Point_At_Position;
                            CutscenesObjectiveUsePlayer.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_Point_At_Player;
                            CutscenesObjectiveUseActor.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_Point_At_Actor;
                            CutscenesObjectiveUseVehicle.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_Point_At_Vehicle;

                            CutscenesObjectiveFollowPlayer.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Player;
                            CutscenesObjectiveFollowActor.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Actor;
                            CutscenesObjectiveFollowVehicle.Checked = objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Vehicle;


                        }

                        // Teleport_Objective objectives: only the menu and index are set. The
                        // index feeds the Text preview below.
                        if (objectives[v].Type == "Teleport_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            TeleportObjectivePropertiesMunu.Visible = true;
                            TeleportObjectiveProperttIndex = v;
                        }

                        // Mission_Settings_Objective objectives: weather, time of day, the two
                        // wanted levels and the music track are matched by string form against
                        // their lists.
                        if (objectives[v].Type == "Mission_Settings_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            MissionSettingsObjectivePropertiesMunu.Visible = true;
                            MissionSettingsObjectiveProperttIndex = v;

                            for (int v1 = 0; v1 < WeatherType.Count; v1++)
                            {
                                if (WeatherType[v1].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_Weather.ToString())
                                {
                                    MissionSettingsObjectiveWeatherListButton.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < TimesOfDay.Count; v1++)
                            {
                                if (TimesOfDay[v1].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_TimesOfDay.ToString())
                                {
                                    MissionSettingsObjectiveTimeListButton.Index = v1;
                                }
                            }

                            // WantedLevelsObjective provides the options for both the maximum
                            // wanted level and the level set immediately, so both pickers offer
                            // the same values.
                            for (int v1 = 0; v1 < WantedLevelsObjective.Count; v1++)
                            {
                                if (WantedLevelsObjective[v1].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_WantedLevel.ToString())
                                {
                                    MissionSettingsObjectiveMaxWantedListButton.Index = v1;
                                }
                            }
                            for (int v1 = 0; v1 < WantedLevelsObjective.Count; v1++)
                            {
                                if (WantedLevelsObjective[v1].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_SetWantedLevelNow.ToString())
                                {
                                    MissionSettingsObjectiveSetWantedNowListButton.Index = v1;
                                }
                            }
                            for (int v1 = 0; v1 < Music.Count; v1++)
                            {
                                if (Music[v1].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_Music.ToString())
                                {
                                    MissionSettingsObjectiveMusicListButton.Index = v1;
                                }
                            }

                            // Night vision, see-through and music each have a start flag and a
                            // stop flag, copied as separate checkboxes.
                            MissionSettingsObjectiveStartNightvision.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartNightvision;
                            MissionSettingsObjectiveStopNightvision.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopNightvision;

                            MissionSettingsObjectiveStartSeethrough.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartSeethrough;
                            MissionSettingsObjectiveStopSeethrough.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopSeethrough;
                            
                            MissionSettingsObjectiveStartMusic.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartMusic;
                            MissionSettingsObjectiveStopMusic.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopMusic;
                        }

                        // Set_Player_Actor_Objective objectives: loads player and actor flags,
                        // task options and the task menu's selection. Everything is read through
                        // SetPlayerActorObjectiveProperttIndex, which equals v here.
                        if (objectives[v].Type == "Set_Player_Actor_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            SetPlayerActorObjectivePropertiesMunu.Visible = true;
                            SetPlayerActorObjectiveProperttIndex = v;

                            SetPlayerActorObjectiveUsePlayer.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Use_Player;
                            SetPlayerActorObjectivePlayerControllable.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Player_Controllable;
                            SetPlayerActorObjectivePlayerCanExitVehicle.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Player_Can_Exit_Vehicle;

                            SetPlayerActorObjectiveUseActor.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Use_Actor;
                            SetPlayerActorObjectiveSetRelationshipGroupChange.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_RelationshipGroup_Change;
                            SetPlayerActorObjectiveSetInvincableChange.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Invincible_Change;
                            SetPlayerActorObjectiveSetInvincable.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Invincible;

                            // The go-to-task menu item is enabled exactly when
                            // SetPlayerActor_NewTask is true, matching the new-task checkbox set
                            // on the next line.
                            SetPlayerActorObjectiveGoToTaskMenue.Enabled = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_NewTask;
                            SetPlayerActorObjectiveSetNewTask.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_NewTask;

                            SetPlayerActorTaskSequenceRepeatButton.Checked = objectives[SetPlayerActorObjectiveProperttIndex].Task_Repeat;
                            SetPlayerActorTaskSequenceTimeOutButton.Checked = objectives[SetPlayerActorObjectiveProperttIndex].Task_Timeout;

                            // The stored Int_Task is matched by string form against
                            // SetPlayerActorTasksNumbers to select the task button's position.
                            for (int v1 = 0; v1 < SetPlayerActorTasksNumbers.Count; v1++)
                            {
                                if (SetPlayerActorTasksNumbers[v1].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Int_Task.ToString())
                                {
                                    SetPlayerActorTaskButton.Index = v1;
                                }
                            }

                            // The guard range and the wander range are both looked up in
                            // GuardRanges.
                            for (int v1 = 0; v1 < GuardRanges.Count; v1++)
                            {
                                if (GuardRanges[v1].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Guard_Range.ToString())
                                {
                                    SetPlayerActorTaskGaurdPositionRange.Index = v1;
                                }
                            }

                            for (int v1 = 0; v1 < GuardRanges.Count; v1++)
                            {
                                if (GuardRanges[v1].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Wander_Range.ToString())
                                {
                                    SetPlayerActorWanderAroundRange.Index = v1;
                                }
                            }

                            // Talking-animation time is matched against Min_Seconds_List, like the
                            // other timers.
                            for (int v1 = 0; v1 < Min_Seconds_List.Count; v1++)
                            {
                                if (Min_Seconds_List[v1].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Time.ToString())
                                {
                                    SetPlayerActorTaskPlayTalkingAnimationSecondsButton.Index = v1;
                                }
                            }

                            // The relationship group is matched by string form against
                            // Actors_Relationship_Groups.
                            for (int v1 = 0; v1 < Actors_Relationship_Groups.Count; v1++)
                            {
                                if (Actors_Relationship_Groups[v1].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_RelationshipGroup.ToString())
                                {
                                    SetPlayerActorObjectiveRelationshipGroupListItem.Index = v1;
                                }
                            }

                            // The talking animation is set straight through SetCategoryAnditem,
                            // with no search of option lists here.
                            SetPlayerActorTaskPlayTalkingAnimationListButton.SetCategoryAnditem(objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation);

                            // Int_Task sets the task menu's CurrentSelection and enables only that
                            // task's button. Values 1 to 5 select the same-numbered entry and
                            // enable one button each, while 0 selects entry 0 with every task
                            // button disabled. 99 selects entry 6 and enables the task-sequence
                            // button. Any other value matches no case and leaves the selection and
                            // buttons as they were.
                            switch (objectives[SetPlayerActorObjectiveProperttIndex].Int_Task)
                            {
                                case 0:
                                    SetPlayerActorPropertiesTaskMunu.CurrentSelection = 0;
                                    SetPlayerActorTaskGaurdPositionButton.Enabled = false;
                                    SetPlayerActorTaskWanderAroundButton.Enabled = false;
                                    SetPlayerActorTaskPlaySCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskUSENEARESTSCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskPlayTalkingAnimationButton.Enabled = false;
                                    SetPlayerActorTaskPerformTaskSequenceButton.Enabled = false;
                                    break;
                                case 1:
                                    SetPlayerActorTaskGaurdPositionButton.Enabled = true;
                                    SetPlayerActorPropertiesTaskMunu.CurrentSelection = 1;
                                    SetPlayerActorTaskWanderAroundButton.Enabled = false;
                                    SetPlayerActorTaskPlaySCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskUSENEARESTSCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskPlayTalkingAnimationButton.Enabled = false;
                                    SetPlayerActorTaskPerformTaskSequenceButton.Enabled = false;
                                    break;
                                case 2:
                                    SetPlayerActorTaskGaurdPositionButton.Enabled = false;
                                    SetPlayerActorTaskWanderAroundButton.Enabled = true;
                                    SetPlayerActorPropertiesTaskMunu.CurrentSelection = 2;
                                    SetPlayerActorTaskPlaySCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskUSENEARESTSCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskPlayTalkingAnimationButton.Enabled = false;
                                    SetPlayerActorTaskPerformTaskSequenceButton.Enabled = false;
                                    break;
                                case 3:
                                    SetPlayerActorTaskGaurdPositionButton.Enabled = false;
                                    SetPlayerActorTaskWanderAroundButton.Enabled = false;
                                    SetPlayerActorTaskPlaySCENARIOSButton.Enabled = true;
                                    SetPlayerActorPropertiesTaskMunu.CurrentSelection = 3;
                                    SetPlayerActorTaskUSENEARESTSCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskPlayTalkingAnimationButton.Enabled = false;
                                    SetPlayerActorTaskPerformTaskSequenceButton.Enabled = false;
                                    break;
                                case 4:
                                    SetPlayerActorTaskGaurdPositionButton.Enabled = false;
                                    SetPlayerActorTaskWanderAroundButton.Enabled = false;
                                    SetPlayerActorTaskPlaySCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskUSENEARESTSCENARIOSButton.Enabled = true;
                                    SetPlayerActorPropertiesTaskMunu.CurrentSelection = 4;
                                    SetPlayerActorTaskPlayTalkingAnimationButton.Enabled = false;
                                    SetPlayerActorTaskPerformTaskSequenceButton.Enabled = false;
                                    break;
                                case 5:
                                    SetPlayerActorTaskGaurdPositionButton.Enabled = false;
                                    SetPlayerActorTaskWanderAroundButton.Enabled = false;
                                    SetPlayerActorTaskPlaySCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskUSENEARESTSCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskPlayTalkingAnimationButton.Enabled = true;
                                    SetPlayerActorPropertiesTaskMunu.CurrentSelection = 5;
                                    SetPlayerActorTaskPerformTaskSequenceButton.Enabled = false;
                                    break;
                                case 99:
                                    SetPlayerActorTaskGaurdPositionButton.Enabled = false;
                                    SetPlayerActorTaskWanderAroundButton.Enabled = false;
                                    SetPlayerActorTaskPlaySCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskUSENEARESTSCENARIOSButton.Enabled = false;
                                    SetPlayerActorTaskPlayTalkingAnimationButton.Enabled = false;
                                    SetPlayerActorTaskPerformTaskSequenceButton.Enabled = true;
                                    SetPlayerActorPropertiesTaskMunu.CurrentSelection = 6;
                                    break;
                            }
                        }

                        // Door_Control objectives: only the menu and index are set. The door
                        // settings of this objective are listed further down while this menu is
                        // visible.
                        if (objectives[v].Type == "Door_Control" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            DoorControlPropertiesMunu.Visible = true;
                            DoorControlProperttIndex = v;
                        }

                        // Hack_Objective objectives: copies Hack_Both and matches Hack_Anim
                        // against HackingAnim by direct equality.
                        if (objectives[v].Type == "Hack_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            HackPropertiesMunu.Visible = true;
                            HackProperttIndex = v;

                            HackBothProperties.Checked = objectives[v].Hack_Both;

                            for (int v1 = 0; v1 < HackingAnim.Count; v1++)
                            {
                                if (HackingAnim[v1] == objectives[HackProperttIndex].Hack_Anim)
                                {
                                    HackAnimProperties.Index = v1;
                                }
                            }
                        }

                        // Safe_Cracking_Objective objectives: SafeCracking_Prop_Model is matched
                        // against SafeCracking_Props by direct equality.
                        if (objectives[v].Type == "Safe_Cracking_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            SafeCrackingPropertiesMunu.Visible = true;
                            SafeCrackingProperttIndex = v;

                            for (int v1 = 0; v1 < SafeCracking_Props.Count; v1++)
                            {
                                if (SafeCracking_Props[v1] == objectives[SafeCrackingProperttIndex].SafeCracking_Prop_Model)
                                {
                                    SafeCrackingPropList.Index = v1;
                                }
                            }
                        }

                        // Random_Spawn_Objective objectives: restores the vehicle model, actor
                        // model, weapon, amounts, spawn flags and both vehicle colours.
                        if (objectives[v].Type == "Random_Spawn_Objective" && EditObjectivesMissionsMenu.MenuItems[v].Selected)
                        {

                            EditObjectivesMissionsMenu.Visible = false;

                            RandomSpawnPropertiesMunu.Visible = true;

                            RandomSpawnProperttIndex = v;

                            // VehicleModels is a list of categories, each a list of model names.
                            // Every category is searched, and SetCategoryAnditem is called on each
                            // match, so if a name appears more than once the last one found stays
                            // selected. Empty categories are skipped by the Count check.
                            for (int y = 0; y < VehicleModels.Count; y++)
                            {

                                if (VehicleModels[y].Count > 0)
                                {
                                    for (int y1 = 0; y1 < VehicleModels[y].Count; y1++)
                                    {
                                        if (VehicleModels[y][y1] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name)
                                        {
                                            RandomSpawnVehicleModelList.SetCategoryAnditem(VehicleModels[y][y1]);
                                        }
                                    }
                                }
                            }

                            // Same nested search for the actor model across the PlayerModels
                            // categories. If nothing matches, the list keeps its previous
                            // selection.
                            for (int y2 = 0; y2 < PlayerModels.Count; y2++)
                            {
                                if (PlayerModels[y2].Count > 0)
                                {
                                    for (int y3 = 0; y3 < PlayerModels[y2].Count; y3++)
                                    {
                                        if (PlayerModels[y2][y3] == objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name)
                                        {

                                            RandomSpawnActorModelList.SetCategoryAnditem(PlayerModels[y2][y3]);
                                        }
                                    }
                                }
                            }

                            // The weapon, maximum count and maximum respawn are each matched by ==
                            // against a flat list, and the last matching position is selected.
                            for (int x = 0; x < WeaponList.Count; x++)
                            {
                                if (WeaponList[x] == objectives[RandomSpawnProperttIndex].Random_Actors_Weapon_Model_Name)
                                {
                                    RandomSpawnWeaponList.Index = x;
                                }
                            }

                            for (int x = 0; x < Random_Spawn_Amount.Count; x++)
                            {
                                if (Random_Spawn_Amount[x] == objectives[RandomSpawnProperttIndex].Random_Actors_Max_Count)
                                {
                                    RandomSpawnHowManyList.Index = x;
                                }
                            }

                            for (int x = 0; x < Random_Spawn_times.Count; x++)
                            {
                                if (Random_Spawn_times[x] == objectives[RandomSpawnProperttIndex].Random_Actors_Max_ReSpawn)
                                {
                                    RandomSpawnTimesList.Index = x;
                                }
                            }

                            // Eight spawn flags are copied directly: end, actors only, land,
                            // water, heli, plane, passenger and fill with occupants.
                            RandomSpawnActorEnd.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_End;
                            RandomSpawnActorOnly.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_Only;
                            RandomSpawnActorLand.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Land;
                            RandomSpawnActorWater.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Water;
                            RandomSpawnActorHeli.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Heli;
                            RandomSpawnActorPlane.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Spawn_Actors_In_Vehicle_Plane;
                            RandomSpawnAddPassenger.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Passenger;
                            RandomSpawnAddOccupants.Checked = objectives[RandomSpawnProperttIndex].Random_Actors_Fill_With_Occupants;

                            // Primary and secondary vehicle colours are both found in the Colors
                            // list by ==.
                            for (int x = 0; x < Colors.Count; x++)
                            {
                                if (Colors[x] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Primary_Color)
                                {
                                    RandomSpawnVehiclePrimaryColorList.Index = x;
                                }
                            }

                            for (int x = 0; x < Colors.Count; x++)
                            {
                                if (Colors[x] == objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Secondary_Color)
                                {
                                    RandomSpawnVehicleSecondaryColorList.Index = x;
                                }
                            }
                        }
                    }
                }
            }

            // Delete handling works like the edit loop but starts at v = 1, so objective 0 cannot
            // be deleted from this menu. Like the edit loop, it expects one menu item per
            // objective in list order.
            if (objectives.Count > 0 && DeleteObjectivesMissionsMenu.MenuItems.Count > 0 && DeleteObjectivesMissionsMenu.Visible)
            {
                for (int v = 1; v < objectives.Count; v++)
                {
                    // Acts only in the frame Select goes down while item v of the delete menu is
                    // highlighted.
                    if (DeleteObjectivesMissionsMenu.MenuItems[v].Selected && DeleteObjectivesMissionsMenu.Visible && DeleteObjectivesMissionsMenu.HasControlJustBeenPressed(UIMenu.MenuControls.Select))
                    {
                        // ShiftNeededForObjectiveAllDelete gets the index while the objective is
                        // still in the list, before its checkpoint and contents are torn down and
                        // before anything is removed.
                        ShiftNeededForObjectiveAllDelete(v);
                        UI.Notify("~r~Deleting Objective. " + v);
                        // The checkpoint is deleted only when the objective has one.
                        // DeleteObjective then clears the objective's own contents before it
                        // leaves the list.
                        if (objectives[v].mission_Checkpoint != null)
                        {
                            objectives[v].mission_Checkpoint.deleteCheckpoint();
                        }

                        objectives[v].DeleteObjective();

                        // Removing the entry shifts every later objective down by one index.
                        objectives.RemoveAt(v);

                        // After removal, the selection jumps to the new last objective and insert
                        // mode is turned off: InsertObjective is disabled and AddAfter unchecked.
                        // For example, deleting entry 2 from entries 0 to 3 leaves three
                        // objectives and sets SelectedObjective to 2.
                        SelectedObjective = objectives.Count - 1;
                        InsertObjective.Enabled = false;
                        AddAfter.Checked = false;

                        // The deleted item is removed from the menu and the cursor moved up. The
                        // whole item list is then cleared and rebuilt below, so the labels match
                        // the shifted indices.
                        DeleteObjectivesMissionsMenu.RemoveItemAt(v);
                        DeleteObjectivesMissionsMenu.GoUp();

                        if (DeleteObjectivesMissionsMenu.MenuItems.Count > 0)
                        {
                            // This loop has no increment: it keeps removing index 0 until
                            // MenuItems is empty.
                            for (int v1 = 0; v1 < DeleteObjectivesMissionsMenu.MenuItems.Count;)
                            {
                                DeleteObjectivesMissionsMenu.MenuItems.RemoveAt(v1);
                            }
                        }

                        // Rebuilds the items as "index Type" labels from the current list. For
                        // example, a Kill_Actors objective that was at index 3 before index 2 was
                        // deleted now reads "2 Kill_Actors".
                        if (objectives.Count > 0)
                        {
                            for (int v1 = 0; v1 < objectives.Count; v1++)
                            {
                                DeleteObjectivesMissionsMenu.AddItem(new UIMenuItem(v1 + " " + objectives[v1].Type));
                            }
                            DeleteObjectivesMissionsMenu.RefreshIndex();
                        }

                        // Puts the cursor on the item just above the deleted one, so deleting v =
                        // 2 leaves item 1 selected. The outer loop then carries on with the next v
                        // against the shorter list.
                        DeleteObjectivesMissionsMenu.CurrentSelection = (v - 1);
                    }
                }

            }

            // Draws a marker over each objective whose marker point is within 100 units of the
            // player's character, whatever menu is open. Most types raise the marker 2 units above
            // ObjectivePosition, and each type has its own marker shape, colour and scale.
            if (objectives.Count > 0)
            {
                for (int v2 = 0; v2 < objectives.Count; v2++)
                {
                    if (objectives[v2].Type == "Kill_Actors")
                    {
                        // Vector3 is a struct, so pos1 is a copy: raising its Z does not move the
                        // stored ObjectivePosition.
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        // Distance is measured to the raised point, not to the ground position. A
                        // Kill_Actors marker therefore vanishes once the player is 100 units from
                        // the point 2 units up.
                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Kill_Actors: a red chevron scaled 1 by 1 by 2, with rotation (0,
                            // 180, 0).
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(1f, 1f, 2f), System.Drawing.Color.Red, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "GoTo_Actor")
                    {

                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // GoTo_Actor: the same 1 by 1 by 2 chevron as Kill_Actors, but yellow.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(1f, 1f, 2f), System.Drawing.Color.Yellow, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Enter_Vehicle")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Enter_Vehicle: a blue chevron scaled 2 by 2 by 2.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(2f, 2f, 2f), System.Drawing.Color.Blue, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Destroy_Vehicle")
                    {

                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Destroy_Vehicle: a red 2 by 2 by 2 chevron, so it differs from
                            // Kill_Actors only in scale.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(2f, 2f, 2f), System.Drawing.Color.Red, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Leave_Area")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Leave_Area: a white chevron passed a zero rotation, unlike the (0,
                            // 180, 0) used by most of the other chevrons.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(2f, 2f, 2f), System.Drawing.Color.White, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Door_Control")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Door_Control: a white chevron scaled 2 by 2 by 1.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(2f, 2f, 1f), System.Drawing.Color.White, false, true, 2, false, "", "", false);
                        }

                        // The door settings list appears only while the door property menu is
                        // open, and only for the objective it is editing.
                        if (DoorControlPropertiesMunu.Visible && v2 == DoorControlProperttIndex)
                        {
                            if (objectives[v2].Door_Settings.Count > 0)
                            {
                                // The "Doors" heading is drawn centred at y = 100, and only when
                                // the objective has at least one door setting.
                                new UIResText("Doors", new Point(UIRightPosX, 100), 0.6f, Color.Blue, GTA.Font.Pricedown, UIResText.Alignment.Centered).Draw();

                                int q = 0;
                                // q grows by 25 before each row is drawn, so rows land at y = 55,
                                // 80, 105 and so on, centred on UIRightPosX - 200.
                                for (int q1 = 0; q1 < objectives[v2].Door_Settings.Count; q1++)
                                {
                                    q = q + 25;

                                    // The Locked value is shown in red (~r~) when true and in
                                    // green (~g~) when false. ~w~ switches the rest of the row,
                                    // heading and position, back to white.
                                    string l = "~r~";

                                    if (objectives[v2].Door_Settings[q1].Locked == false)
                                    {
                                        l = "~g~";
                                    }

                                    new UIResText("Model " + objectives[v2].Door_Settings[q1].Model + " Locked " + l + objectives[v2].Door_Settings[q1].Locked.ToString() + "~w~ Heading " + objectives[v2].Door_Settings[q1].Heading + " Position " + objectives[v2].Door_Settings[q1].Position, new Point(UIRightPosX - 200, 30 + q), 0.4f, Color.White, GTA.Font.Pricedown, UIResText.Alignment.Centered).Draw();
                                }
                            }
                        }
                    }

                    if (objectives[v2].Type == "Prop_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;

                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Prop_Objective: a blue 2 by 2 by 2 chevron, the same as
                            // Enter_Vehicle.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(2f, 2f, 2f), System.Drawing.Color.Blue, false, true, 2, false, "", "", false);
                        }
                    }

                    // Hack_Objective is not raised: a yellow vertical cylinder 0.5 units tall sits
                    // at the objective position itself.
                    if (objectives[v2].Type == "Hack_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            World.DrawMarker(MarkerType.VerticalCylinder, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(1f, 1f, .5f), System.Drawing.Color.Yellow, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Safe_Cracking_Objective")
                    {
                        // Safe_Cracking_Objective uses the same unraised cylinder as hacking, but
                        // green.
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            World.DrawMarker(MarkerType.VerticalCylinder, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(1f, 1f, .5f), System.Drawing.Color.Green, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Collect_Pickup")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Collect_Pickup: a green 2 by 2 by 2 chevron.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(2f, 2f, 2f), System.Drawing.Color.Green, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Timeout_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Timeout_Objective: a red 2 by 2 by 2 chevron, which has the same
                            // shape, size and colour as Destroy_Vehicle.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(2f, 2f, 2f), System.Drawing.Color.Red, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Timed_Section")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Timed_Section: a white 2 by 2 by 2 chevron.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(2f, 2f, 2f), System.Drawing.Color.White, false, true, 2, false, "", "", false);

                        }
                    }


                    if (objectives[v2].Type == "Follow_Actor")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Follow_Actor: a blue 1 by 1 by 2 chevron.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(1f, 1f, 2f), System.Drawing.Color.Blue, false, true, 2, false, "", "", false);
                        }
                    }

                    // Hint_Objective is not raised: a steel-blue debug sphere of scale 1 sits at
                    // the position itself.
                    if (objectives[v2].Type == "Hint_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            World.DrawMarker(MarkerType.DebugSphere, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(1f, 1f, 1f), System.Drawing.Color.SteelBlue, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Set_Player_Actor_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Set_Player_Actor_Objective: a green chevron of scale 1 with zero
                            // rotation.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(1f, 1f, 1f), System.Drawing.Color.Green, false, true, 2, false, "", "", false);
                        }
                    }

                    // Cutscenes_Objective: an unraised yellow debug sphere of scale 0.5.
                    if (objectives[v2].Type == "Cutscenes_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            World.DrawMarker(MarkerType.DebugSphere, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(.5f, .5f, .5f), System.Drawing.Color.Yellow, false, true, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Mission_Settings_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Mission_Settings_Objective: a white chevron of scale 1 with zero
                            // rotation.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(1f, 1f, 1f), System.Drawing.Color.White, false, true, 2, false, "", "", false);
                        }
                    }


                    if (objectives[v2].Type == "Teleport_Objective")
                    {
                        // Z is raised by 0, so the cylinder sits at the objective position itself.
                        // It is the only marker in this loop drawn with the second boolean false.
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 0;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            World.DrawMarker(MarkerType.VerticalCylinder, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 0f, 180f), new GTA.Math.Vector3(1f, 1f, 2f), System.Drawing.Color.Yellow, false, false, 2, false, "", "", false);
                        }
                    }

                    if (objectives[v2].Type == "Random_Spawn_Objective")
                    {
                        GTA.Math.Vector3 pos1 = objectives[v2].ObjectivePosition;
                        pos1.Z = pos1.Z + 2;

                        GTA.Math.Vector3 playerPos = GTA.Game.Player.Character.Position;

                        if (playerPos.DistanceTo(pos1) < 100)
                        {
                            // Random_Spawn_Objective: a red chevron scaled 1.5 by 0.5 by 2.
                            World.DrawMarker(MarkerType.ChevronUpx1, pos1, new GTA.Math.Vector3(0f, 0f, 0f), new GTA.Math.Vector3(0f, 180f, 0f), new GTA.Math.Vector3(1.5f, .5f, 2f), System.Drawing.Color.Red, false, true, 2, false, "", "", false);
                        }
                    }
                }

                // The subtitle previews follow. While a property menu is visible and its text item
                // highlighted, the matching text of the edited objective is shown for 10 ms,
                // renewed every frame while the item stays highlighted. Each preview reads the
                // stored index for its type, which is whichever objective the edit branch last
                // opened for that type.
                if (KillActorsPropertiesObjectiveText.Selected && KillActorsPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[KillActorsProperttIndex].Text, 10);
                }

                if (GoToActorsPropertiesObjectiveText.Selected && GoToActorsPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[GoToActorsProperttIndex].Text, 10);
                }
                // The kill-actors menu has two text items: the objective text and Text2, shown
                // when the pickup-text item is highlighted.
                if (KillActorsPropertiesObjectivePickupText.Selected && KillActorsPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[KillActorsProperttIndex].Text2, 10);
                }
                if (EnterVehiclePropertiesObjectiveText.Selected && EnterVehiclePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[EnterVehiclesProperttIndex].Text, 10);
                }
                // Enter_Vehicle also previews Failed_Text when its failed-text item is
                // highlighted.
                if (EnterVehiclePropertiesObjectiveFaildText.Selected && EnterVehiclePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[EnterVehiclesProperttIndex].Failed_Text, 10);
                }
                if (DestroyVehiclePropertiesObjectiveText.Selected && DestroyVehiclePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[DestroyVehiclesProperttIndex].Text, 10);
                }
                if (CollectPickupsPropertiesObjectiveText.Selected && CollectPickupsPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[CollectPickupsProperttIndex].Text, 10);
                }

                if (PropObjectiveObjectiveText.Selected && PropObjectivePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[PropObjectiveProperttIndex].Text, 10);
                }

                // Prop_Objective previews Text2 for its pickup-text item, like Kill_Actors.
                if (PropObjectivePickupText.Selected && PropObjectivePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[PropObjectiveProperttIndex].Text2, 10);
                }

                if (TimeoutObjectiveText.Selected && TimeoutObjectivePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[TimeoutObjectiveProperttIndex].Text, 10);
                }

                if (LeaveAreaPropertiesObjectiveText.Selected && LeaveAreaPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[LeaveAreaProperttIndex].Text, 10);
                }

                // For Timed_Section, only the failed text is previewed here.
                if (TimedSectionPropertiesObjectiveFailedText.Selected && TimedSectionPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[TimedSectionProperttIndex].Failed_Text, 10);
                }

                if (HintObjectiveText.Selected && HintObjectivePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[HintObjectiveProperttIndex].Text, 10);
                }

                if (HackObjectiveText.Selected && HackPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[HackProperttIndex].Text, 10);
                }

                if (SafeCrackingObjectiveText.Selected && SafeCrackingPropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[SafeCrackingProperttIndex].Text, 10);
                }

                if (SetPlayerActorObjectiveText.Selected && SetPlayerActorObjectivePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[SetPlayerActorObjectiveProperttIndex].Text, 10);
                }

                if (CutscenesObjectiveText.Selected && CutscenesObjectivePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[CutscenesObjectiveProperttIndex].Text, 10);
                }

                if (TeleportObjectiveText.Selected && TeleportObjectivePropertiesMunu.Visible)
                {
                    UI.ShowSubtitle(objectives[TeleportObjectiveProperttIndex].Text, 10);
                }

                // The follow-actor previews cover six texts: objective, failed, and the warning
                // and failed texts for both the minimum and the maximum distance.
                if (FollowActorPropertiesMunu.Visible)
                {
                    if (FollowActorPropertiesObjectiveText.Selected)
                    {
                        UI.ShowSubtitle(objectives[FollowActorProperttIndex].Text, 10);
                    }

                    if (FollowActorPropertiesObjectiveFailedText.Selected)
                    {
                        UI.ShowSubtitle(objectives[FollowActorProperttIndex].Failed_Text, 10);
                    }

                    if (FollowActorPropertiesMinWarningText.Selected)
                    {
                        UI.ShowSubtitle(objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance_Warning_Text, 10);
                    }

                    if (FollowActorPropertiesMinFailedText.Selected)
                    {
                        UI.ShowSubtitle(objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance_Failed_Text, 10);
                    }

                    if (FollowActorPropertiesMaxWarningText.Selected)
                    {
                        UI.ShowSubtitle(objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance_Warning_Text, 10);
                    }

                    if (FollowActorPropertiesMaxFailedText.Selected)
                    {
                        UI.ShowSubtitle(objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance_Failed_Text, 10);
                    }

                    // If the objective has no Follow_Actor_Actor, every actor of every objective
                    // is scanned. Each NeddedForObjectiveFollowActor entry equal to
                    // FollowActorProperttIndex adds one to u. With no match, a red "Add A Actor
                    // First" prompt is shown each frame.
                    if (objectives[FollowActorProperttIndex].Follow_Actor_Actor == null)
                    {
                        int u = 0;
                        for (int u1 = 0; u1 < objectives.Count; u1++)
                        {
                            if (objectives[u1].mission_Actors.Count > 0)
                            {
                                for (int u2 = 0; u2 < objectives[u1].mission_Actors.Count; u2++)
                                {
                                    if (objectives[u1].mission_Actors[u2].NeddedForObjectiveFollowActor.Count > 0)
                                    {
                                        for (int u3 = 0; u3 < objectives[u1].mission_Actors[u2].NeddedForObjectiveFollowActor.Count; u3++)
                                        {
                                            if (objectives[u1].mission_Actors[u2].NeddedForObjectiveFollowActor[u3] == FollowActorProperttIndex)
                                            {
                                                u = u + 1;
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        if (u < 1)
                        {
                            UI.ShowSubtitle("~r~Add A Actor First", 10);
                        }
                    }
                }

                // C# precedence groups this as (Add | Remove) && menu visible. The single | reads
                // both Selected values, and the count shows while either item is highlighted.
                if (EnterVehiclePropertiesAdd.Selected | EnterVehiclePropertiesRemove.Selected && EnterVehiclePropertiesMunu.Visible)
                {
                    // u counts NeededForObjectives entries, across the vehicles of all objectives,
                    // whose ObjectiveNumber equals the edited index. It counts entries, not
                    // distinct vehicles: if two vehicles name objective 3 and one of them names it
                    // twice, u is 3.
                    int u = 0;
                    foreach (Objective vObjective in objectives)
                    {
                        if (vObjective.mission_Vehicles.Count > 0)
                        {
                            for (int u1 = 0; u1 < vObjective.mission_Vehicles.Count; u1++)
                            {
                                if (vObjective.mission_Vehicles[u1].NeededForObjectives.Count > 0)
                                {
                                    for (int u2 = 0; u2 < vObjective.mission_Vehicles[u1].NeededForObjectives.Count; u2++)
                                    {
                                        if (vObjective.mission_Vehicles[u1].NeededForObjectives[u2].ObjectiveNumber == EnterVehiclesProperttIndex)
                                        {
                                            u = u + 1;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    // The count is drawn centred at x = UIRightPosX - 600, y = 250, which is x =
                    // 877 at a width of 1920.
                    new UIResText("Enter Vehicles Objective " + EnterVehiclesProperttIndex + "  Vehicles Count  " + u.ToString(), new Point(UIRightPosX - 600, 250), 0.6f, Color.Blue, GTA.Font.Pricedown, UIResText.Alignment.Centered).Draw();
                }

                // Same count for the destroy-vehicle menu, drawn at the same spot as the
                // enter-vehicle count.
                if (DestroyVehiclePropertiesAdd.Selected | DestroyVehiclePropertiesRemove.Selected && DestroyVehiclePropertiesMunu.Visible)
                {
                    int u = 0;
                    foreach (Objective vObjective in objectives)
                    {
                        if (vObjective.mission_Vehicles.Count > 0)
                        {
                            for (int u1 = 0; u1 < vObjective.mission_Vehicles.Count; u1++)
                            {
                                if (vObjective.mission_Vehicles[u1].NeededForObjectives.Count > 0)
                                {
                                    for (int u2 = 0; u2 < vObjective.mission_Vehicles[u1].NeededForObjectives.Count; u2++)
                                    {
                                        if (vObjective.mission_Vehicles[u1].NeededForObjectives[u2].ObjectiveNumber == DestroyVehiclesProperttIndex)
                                        {
                                            u = u + 1;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    new UIResText("Destroy Vehicles Objective " + DestroyVehiclesProperttIndex + "  Vehicles Count  " + u.ToString(), new Point(UIRightPosX - 600, 250), 0.6f, Color.Blue, GTA.Font.Pricedown, UIResText.Alignment.Centered).Draw();
                }


                // Checkpoint previews check Text and Failed_Text for null before showing them.
                if (CheckpointPropertiesObjectiveText.Selected && CheckpointPropertiesMunu.Visible)
                {
                    if (objectives[CheckpointProperttIndex].Text != null)
                    {
                        UI.ShowSubtitle(objectives[CheckpointProperttIndex].Text, 10);
                    }
                }
                if (CheckpointPropertiesObjectiveFaildText.Selected && CheckpointPropertiesMunu.Visible)
                {
                    if (objectives[CheckpointProperttIndex].Failed_Text != null)
                    {
                        UI.ShowSubtitle(objectives[CheckpointProperttIndex].Failed_Text, 10);
                    }
                }
                // Same linked-vehicle count for the checkpoint being edited, drawn at the same
                // spot as the other counts.
                if (CheckpointPropertiesAdd.Selected | CheckpointPropertiesRemove.Selected && CheckpointPropertiesMunu.Visible)
                {
                    int u = 0;
                    foreach (Objective vObjective in objectives)
                    {
                        if (vObjective.mission_Vehicles.Count > 0)
                        {
                            for (int u1 = 0; u1 < vObjective.mission_Vehicles.Count; u1++)
                            {
                                if (vObjective.mission_Vehicles[u1].NeededForObjectives.Count > 0)
                                {
                                    for (int u2 = 0; u2 < vObjective.mission_Vehicles[u1].NeededForObjectives.Count; u2++)
                                    {
                                        if (vObjective.mission_Vehicles[u1].NeededForObjectives[u2].ObjectiveNumber == CheckpointProperttIndex)
                                        {
                                            u = u + 1;
                                        }
                                    }
                                }
                            }

                        }
                    }
                    new UIResText("Checkpoint Objective " + CheckpointProperttIndex + "  Vehicles Count  " + u.ToString(), new Point(UIRightPosX - 600, 250), 0.6f, Color.Blue, GTA.Font.Pricedown, UIResText.Alignment.Centered).Draw();
                }

                // While the checkpoint property menu is open, every vehicle and prop linked to the
                // edited checkpoint gets a green line from the checkpoint plus a translucent
                // sphere around it. These are redrawn on each call, so they follow the objects as
                // they move.
                if (CheckpointPropertiesMunu.Visible)
                {
                    foreach (Objective vObjective in objectives)
                    {
                        if (vObjective.mission_Vehicles.Count > 0)
                        {
                            for (int u = 0; u < vObjective.mission_Vehicles.Count; u++)
                            {
                                if (vObjective.mission_Vehicles[u].NeededForObjectives.Count > 0)
                                {
                                    for (int u1 = 0; u1 < vObjective.mission_Vehicles[u].NeededForObjectives.Count; u1++)
                                    {
                                        if (vObjective.mission_Vehicles[u].NeededForObjectives[u1].ObjectiveNumber == CheckpointProperttIndex)
                                        {
                                            // DRAW_LINE takes the two end points and then red,
                                            // green, blue and alpha. Here it runs from the
                                            // checkpoint position to the vehicle in opaque green
                                            // (0, 255, 0, 255).
                                            Function.Call(Hash.DRAW_LINE, objectives[CheckpointProperttIndex].mission_Checkpoint.position.X, objectives[CheckpointProperttIndex].mission_Checkpoint.position.Y, objectives[CheckpointProperttIndex].mission_Checkpoint.position.Z + 0, vObjective.mission_Vehicles[u].vehicle.Position.X, vObjective.mission_Vehicles[u].vehicle.Position.Y, vObjective.mission_Vehicles[u].vehicle.Position.Z, 0, 255, 0, 255);

                                            // GET_MODEL_DIMENSIONS fills two output vectors with
                                            // the model's minimum and maximum corners. Only the
                                            // second, m1, is read.
                                            OutputArgument m = new OutputArgument();
                                            OutputArgument m1 = new OutputArgument();
                                            Function.Call(Hash.GET_MODEL_DIMENSIONS, vObjective.mission_Vehicles[u].vehicle.Model.Hash, m, m1);
                                            Vector3 m2 = m1.GetResult<Vector3>();

                                            // The sphere is centred on the vehicle, turned with
                                            // its rotation and scaled to the maximum corner plus
                                            // 0.2 on each axis. A maximum corner of (1.0, 2.4,
                                            // 0.8) gives a scale of (1.2, 2.6, 1.0). The colour is
                                            // white at alpha 150 of 255.
                                            World.DrawMarker(MarkerType.DebugSphere, vObjective.mission_Vehicles[u].vehicle.Position, new Vector3(0f, 0f, 0f), new Vector3(vObjective.mission_Vehicles[u].vehicle.Rotation.X, vObjective.mission_Vehicles[u].vehicle.Rotation.Y, vObjective.mission_Vehicles[u].vehicle.Rotation.Z), new Vector3(m2.X + .2f, m2.Y + .2f, m2.Z + .2f), Color.FromArgb(150, 255, 255, 255), false, false, 2, false, "", "", false);
                                        }
                                    }
                                }
                            }
                        }

                        // Props are handled the same way, except that their links are read from
                        // Needed_For_Prop_Objective.
                        if (vObjective.mission_Props.Count > 0)
                        {
                            for (int u = 0; u < vObjective.mission_Props.Count; u++)
                            {
                                if (vObjective.mission_Props[u].Needed_For_Prop_Objective.Count > 0)
                                {
                                    for (int u1 = 0; u1 < vObjective.mission_Props[u].Needed_For_Prop_Objective.Count; u1++)
                                    {
                                        if (vObjective.mission_Props[u].Needed_For_Prop_Objective[u1].ObjectiveNumber == CheckpointProperttIndex)
                                        {
                                            Function.Call(Hash.DRAW_LINE, objectives[CheckpointProperttIndex].mission_Checkpoint.position.X, objectives[CheckpointProperttIndex].mission_Checkpoint.position.Y, objectives[CheckpointProperttIndex].mission_Checkpoint.position.Z + 0, vObjective.mission_Props[u].prop.Position.X, vObjective.mission_Props[u].prop.Position.Y, vObjective.mission_Props[u].prop.Position.Z, 0, 255, 0, 255);

                                            OutputArgument m = new OutputArgument();
                                            OutputArgument m1 = new OutputArgument();
                                            Function.Call(Hash.GET_MODEL_DIMENSIONS, vObjective.mission_Props[u].prop.Model.Hash, m, m1);
                                            Vector3 m2 = m1.GetResult<Vector3>();

                                            // As with vehicles, the prop sphere is scaled to the
                                            // prop model's maximum corner plus 0.2 and turned with
                                            // the prop's rotation.
                                            World.DrawMarker(MarkerType.DebugSphere, vObjective.mission_Props[u].prop.Position, new Vector3(0f, 0f, 0f), new Vector3(vObjective.mission_Props[u].prop.Rotation.X, vObjective.mission_Props[u].prop.Rotation.Y, vObjective.mission_Props[u].prop.Rotation.Z), new Vector3(m2.X + .2f, m2.Y + .2f, m2.Z + .2f), Color.FromArgb(150, 255, 255, 255), false, false, 2, false, "", "", false);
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
