/*
 * Adds a "Follow_Actor" objective when the AddFollowActor item of FollowActorMunu is chosen,
 * placed at Spawn_loc and either appended to objectives or inserted at the position picked in
 * InsertObjective, depending on AddAfter. The new objective gets the player's typed text and a
 * blue friend blip. The handler then hides the add menu, shows FollowActorPropertiesMunu and loads
 * that menu's checkboxes and list indexes from the new objective's fields. Nothing is added while
 * objectives is empty, or while another Follow_Actor objective sits within 2 units of Spawn_loc.
 */
using System;
using System.Linq;
using GTA;
using GTA.Native;
using GTA.Math;
using AMLSNativeUI;
using System.Windows.Forms;
using Keys = System.Windows.Forms.Keys;
using System.Drawing;


public partial class Mission_Maker11_10_20171 : Script
{


        /// <summary>
        /// Menu selection handler; it returns at once unless the sender and item match, so it can
        /// share a selection event with other handlers.
        /// </summary>
        public void OnItemSelectAddFollowActor(UIMenu sender, UIMenuItem selectedItem, int index)
        {
            if (sender == FollowActorMunu && selectedItem == AddFollowActor)
            {
                // Read before any check, but used only in the AddAfter branch as the list position
                // for the new objective.
                int insertIndex = (int)InsertObjective.IndexToItem(InsertObjective.Index);

                // An empty list stops the add and shows the "Place A Startpoint First" subtitle.
                if (objectives.Count > 0)
                {
                    // Only Follow_Actor objectives are checked; other types may share the spot.
                    for (int i = 0; i < objectives.Count; i++)
                    {
                        if (objectives[i].Type == "Follow_Actor")
                        {

                            

                            // The test is strict: a spawn 1.5 units from an existing Follow_Actor
                            // point is refused, while one exactly 2.0 away is accepted.
                            if (World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2)
                            {
                                Game.PlaySound("ERROR", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                                UI.Notify("Too Close");
                                return;
                            }
                        }
                    }


                    // Unchecked means append to the end; checked means insert at insertIndex.
                    if (AddAfter.Checked == false)
                    {
                        var objective = new Objective("Follow_Actor");
                        // The game prompt allows up to 250 characters, and every '^' becomes '~',
                        // the marker the game's text uses for formatting codes.
                        objective.Text = Game.GetUserInput(objective.Text, 250).Replace("^", "~");


                        // The blip is made before the objective is stored and is kept on it
                        // through ObjectiveBlip.
                        var blip = World.CreateBlip(Spawn_loc);
                        blip.Sprite = BlipSprite.Friend;
                        blip.Color = BlipColor.Blue;
                        blip.Name = "Follow_Actor";
                        objective.ObjectiveBlip = blip;


                        objective.ObjectivePosition = Spawn_loc;



                        // Appending puts the new objective at Count - 1, which the next lines use
                        // as both the selection and the properties index.
                        objectives.Add(objective);

                        SelectedObjective = objectives.Count - 1;

                        // Swaps menus so the properties for the new objective can be edited at
                        // once.
                        FollowActorMunu.Visible = false;
                        FollowActorPropertiesMunu.Visible = true;

                        // Property menus read and write objectives through this index, so it must
                        // point at the new entry before the controls below are loaded.
                        FollowActorProperttIndex = (objectives.Count - 1);
                        FollowActorWaitForPlayerProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Wait_For_Player;
                        FollowActorUseSpookOMeterProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_SpookOMeter;
                    FollowActorUseMaxDistanceProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_Max_Distance;
                    FollowActorUseMaxDistanceFailedProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_Max_Failed_Distance;

                    // Finds where the stored trigger distance sits in CheckpointTriggerDistances;
                    // if several entries match, the last one wins, and if none match, the menu
                    // index stays as it was.
                    for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                    {
                        if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Trigger_Distance))
                        {
                            FollowActorTriggerDistanceProperties.Index = i;
                        }
                    }


                    // Same lookup for the resume drive speed, but against the ActorDriveSpeed
                    // list.
                    for (int i = 0; i < ActorDriveSpeed.Count; i++)
                    {
                        if (ActorDriveSpeed[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Wait_For_Player_Drive_Speed))
                        {
                            FollowActorWaitForPlayerDriveResumeSpeedProperties.Index = i;
                        }
                    }

                    // The min, max and max-warning distances all use the same
                    // CheckpointTriggerDistances list as the trigger distance.
                    for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                    {
                        if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance))
                        {
                            FollowActorMinDistanceProperties.Index = i;
                        }
                    }

                    for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                    {
                        if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance))
                        {
                            FollowActorMaxDistanceProperties.Index = i;
                        }
                    }

                    for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                    {
                        if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Max_Warning_Distance))
                        {
                            FollowActorMaxWarningDistanceProperties.Index = i;
                        }
                    }

                }

                    else if (AddAfter.Checked == true)
                    {
                        // Only positions inside the current list are accepted; when insertIndex is
                        // at or past Count the handler does nothing and shows no message.
                        if (objectives.Count > insertIndex)
                        {
                            // Called with the insert position while the list is still unchanged.
                            ShiftNeededForObjectiveAllInsert(insertIndex);

                            var objective = new Objective("Follow_Actor");
                            objective.Text = Game.GetUserInput(objective.Text, 250).Replace("^", "~");

                            var blip = World.CreateBlip(Spawn_loc);
                            blip.Sprite = BlipSprite.Friend;
                            blip.Color = BlipColor.Blue;
                            blip.Name = "Follow_Actor";
                            objective.ObjectiveBlip = blip;


                            objective.ObjectivePosition = Spawn_loc;

                            // With 3 objectives and insertIndex 1, the new one goes to index 1 and
                            // the old entries 1 and 2 move to 2 and 3.
                            objectives.Insert(insertIndex, objective);

                            FollowActorMunu.Visible = false;
                            FollowActorPropertiesMunu.Visible = true;

                            // Here the new objective lives at insertIndex, not at the end, so the
                            // properties index follows it there.
                            FollowActorProperttIndex = insertIndex;
                            // Moves the insert picker one step forward, so a later add after this
                            // one lands after the objective just made.
                            InsertObjective.Index = InsertObjective.Index + 1;

                            // Selection comes from the picker's new position rather than from
                            // insertIndex.
                            SelectedObjective = (int)InsertObjective.IndexToItem(InsertObjective.Index);

                            // Loads the same controls as the append branch, read from the
                            // objective at insertIndex.
                            FollowActorWaitForPlayerProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Wait_For_Player;
                            FollowActorUseSpookOMeterProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_SpookOMeter;
                        FollowActorUseMaxDistanceProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_Max_Distance;
                        FollowActorUseMaxDistanceFailedProperties.Checked = objectives[FollowActorProperttIndex].Follow_Actor_Use_Max_Failed_Distance;

                        // Each lookup keeps the last matching index and leaves the control
                        // untouched when no value matches.
                        for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                        {
                            if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Trigger_Distance))
                            {
                                FollowActorTriggerDistanceProperties.Index = i;
                            }
                        }

                        for (int i = 0; i < ActorDriveSpeed.Count; i++)
                        {
                            if (ActorDriveSpeed[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Wait_For_Player_Drive_Speed))
                            {
                                FollowActorWaitForPlayerDriveResumeSpeedProperties.Index = i;
                            }
                        }

                        for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                        {
                            if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance))
                            {
                                FollowActorMinDistanceProperties.Index = i;
                            }
                        }

                        for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                        {
                            if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance))
                            {
                                FollowActorMaxDistanceProperties.Index = i;
                            }
                        }

                        for (int i = 0; i < CheckpointTriggerDistances.Count; i++)
                        {
                            if (CheckpointTriggerDistances[i] == (objectives[FollowActorProperttIndex].Follow_Actor_Max_Warning_Distance))
                            {
                                FollowActorMaxWarningDistanceProperties.Index = i;
                            }
                        }
                    }
                    }
                }
                else
                {
                    // Shown only when objectives is empty, so at least one objective must exist
                    // before a Follow_Actor objective can be added.
                    UI.ShowSubtitle("Place A Startpoint First");
                }
            }
        }
}
