/*
 * Adds a "Set_Player_Actor_Objective" to the shared objectives list when its menu item is chosen,
 * then opens that objective's properties menu filled with its current settings. Nothing is added
 * while the list is empty, or while another objective of the same type already sits within 2 units
 * of Spawn_loc. The AddAfter toggle picks the path: unchecked appends to the end, checked inserts
 * at the position chosen in InsertObjective. Both paths ask for the objective text, mark Spawn_loc
 * with a green down-arrow blip, and copy the stored fields into the properties menu's checkboxes,
 * list items and task buttons.
 */
using System;
using GTA;
using GTA.Native;
using AMLSNativeUI;
using GTA.Math;
using System.Drawing;
using Control = GTA.Control;
using Prop = GTA.Prop;
using Point = System.Drawing.Point;
using System.Windows.Forms;
using System.Media;
using Font = System.Drawing.Font;

public partial class Mission_Maker11_10_20171 : Script
{

    /// <summary>
    /// Menu selection handler that runs for every item chosen in any menu it is attached to, so the
    /// first check filters out everything except the add item of the Set Player Actor menu. It
    /// writes objectives, SelectedObjective, SetPlayerActorObjectiveProperttIndex and, on the
    /// insert path, InsertObjective.Index. Other handlers that use those fields read them as left
    /// here.
    /// </summary>
    public void OnItemSelectAddSetPlayerActorObjective(UIMenu sender, UIMenuItem selectedItem, int index)
    {
        // Compared with AddAfter.Checked in the else-if below. Because the first branch already
        // takes the unchecked case, that else-if is met whenever the first branch is not taken.
        const bool Add_After = true;
        if (sender == SetPlayerActorObjectiveMunu && selectedItem == AddSetPlayerActorObjective)
        {
            // Read before any checks and used only on the insert path. Its value reflects the
            // InsertObjective selector as it stands when the item is chosen.
            int insertIndex = InsertObjective.IndexToItem(InsertObjective.Index);
            // An empty list ends the handler with only the subtitle at the end, so the first
            // objective of any kind must come from elsewhere.
            if (objectives.Count > 0)
            {
                // Only other objectives of this same type are checked against Spawn_loc, which is
                // also where the new objective goes. A distance of 1.9 is rejected and 2.0 is
                // allowed, since the test is strictly less than.
                for (int i = 0; i < objectives.Count; i++)
                    if (objectives[i].Type == "Set_Player_Actor_Objective" && World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2.0f)
                    {
                        // The check runs before the text prompt, so a rejected add never asks the
                        // user for input and never creates a blip.
                        Game.PlaySound("ERROR", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                        UI.Notify("Too Close");
                        return;
                    }

                // Append path: the new objective always lands at the end of the list, whatever
                // InsertObjective currently shows.
                if (AddAfter.Checked == false)
                {
                    // The prompt starts from whatever Text the constructor set. Every "^" the user
                    // types becomes "~" before it is stored. Input is capped at 250 characters.
                    Objective newObjective = new Objective("Set_Player_Actor_Objective");
                    newObjective.Text = Game.GetUserInput(newObjective.Text, 250).Replace("^", "~");
                    newObjective.Text2 = "";


                    // The blip is created in the world here and its handle is kept on the
                    // objective. Its name matches the objective type.
                    Blip blip = World.CreateBlip(Spawn_loc);
                    blip.Sprite = BlipSprite.ArrowDown;
                    blip.Color = BlipColor.Green;
                    blip.Name = "Set_Player_Actor_Objective";
                    newObjective.ObjectiveBlip = blip;
                    newObjective.ObjectivePosition = Spawn_loc;
                    // After Add the new objective is the last element, so Count - 1 is its index
                    // for both fields set below.
                    objectives.Add(newObjective);

                    SelectedObjective = objectives.Count - 1;

                    AddAfter.Checked = false;

                    // Hides the add menu and shows the properties menu at once. The properties
                    // controls are filled after this, all in the same call.
                    SetPlayerActorObjectiveMunu.Visible = false;
                    SetPlayerActorObjectivePropertiesMunu.Visible = true;

                    // Every control below reads the objective through this index. It must be set
                    // before the loading starts, or the controls would show another objective's
                    // values.
                    SetPlayerActorObjectiveProperttIndex = objectives.Count - 1;


                    // These checkboxes take the objective's stored flags directly. For a new
                    // objective they show whatever the Objective constructor set.
                    SetPlayerActorObjectiveUsePlayer.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Use_Player;
                    SetPlayerActorObjectivePlayerControllable.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Player_Controllable; 
                    SetPlayerActorObjectivePlayerCanExitVehicle.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Player_Can_Exit_Vehicle;
                    SetPlayerActorObjectiveUseActor.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Use_Actor;
                    SetPlayerActorObjectiveSetRelationshipGroupChange.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_RelationshipGroup_Change;
                    SetPlayerActorObjectiveSetInvincableChange.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Invincible_Change;
                    SetPlayerActorObjectiveSetInvincable.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Invincible;

                    // The go-to-task menu item can only be entered when the objective's NewTask
                    // flag is set. That flag is also mirrored in the checkbox below.
                    SetPlayerActorObjectiveGoToTaskMenue.Enabled = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_NewTask;


                    SetPlayerActorObjectiveSetNewTask.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_NewTask;
                    SetPlayerActorTaskSequenceRepeatButton.Checked = objectives[SetPlayerActorObjectiveProperttIndex].Task_Repeat;
                    SetPlayerActorTaskSequenceTimeOutButton.Checked = objectives[SetPlayerActorObjectiveProperttIndex].Task_Timeout;

                    // Each lookup loop finds a list position by comparing the text of the list
                    // entry with the text of the stored value. If more than one entry matches, the
                    // last one wins. If none match, the control keeps whatever index it had
                    // before, which may come from a different objective.
                    for (int i = 0; i < SetPlayerActorTasksNumbers .Count; i++)
                    {
                        // A string match: an Int_Task of 99 selects the entry that prints as "99".
                        if (SetPlayerActorTasksNumbers[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Int_Task.ToString())
                        {
                            SetPlayerActorTaskButton.Index = i;
                        }
                    }

                    // The guard range and the wander range below are both matched against the same
                    // GuardRanges list.
                    for (int i = 0; i < GuardRanges.Count; i++)
                    {
                        if (GuardRanges[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Guard_Range.ToString())
                        {
                            SetPlayerActorTaskGaurdPositionRange.Index = i;
                        }
                    }

                    for (int i = 0; i < GuardRanges.Count; i++)
                    {
                        if (GuardRanges[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Wander_Range.ToString())
                        {
                            SetPlayerActorWanderAroundRange.Index = i;
                        }
                    }

                    // Task_Time is matched against Min_Seconds_List to set the talking animation
                    // seconds selector.
                    for (int i = 0; i < Min_Seconds_List.Count; i++)
                    {
                        if (Min_Seconds_List[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Time.ToString())
                        {
                            SetPlayerActorTaskPlayTalkingAnimationSecondsButton.Index = i;
                        }
                    }

                    // The relationship group is matched by its text form, in the same way as the
                    // numeric lists.
                    for (int i = 0; i < Actors_Relationship_Groups.Count; i++)
                    {
                        if (Actors_Relationship_Groups[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_RelationshipGroup.ToString())
                        {
                            SetPlayerActorObjectiveRelationshipGroupListItem.Index = i;
                        }
                    }

                    // Unlike the index lookups, the talking animation is handed straight to the
                    // list button, which places it by category and item.
                    SetPlayerActorTaskPlayTalkingAnimationListButton.SetCategoryAnditem(objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation);


                    // Task codes 0 to 5 map to the same row in the task menu, and code 99 maps to
                    // row 6. Each case enables only the button for that task and disables the
                    // rest. Any other code leaves both the row and the button states as they were.
                    switch (objectives[SetPlayerActorObjectiveProperttIndex].Int_Task)
                    {
                        // Code 0 enables none of the task buttons and selects row 0.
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
                        // Code 99 is the task sequence entry, which is the seventh row of the
                        // menu.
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
                else if (AddAfter.Checked == Add_After)
                {
                    // Insert path: an insertIndex equal to or past the end of the list adds
                    // nothing and shows no message. With 3 objectives, insertIndex 3 does nothing.
                    if (objectives.Count > insertIndex)
                    {
                        // Runs before the new objective is inserted, while insertIndex still
                        // refers to the objective currently at that spot.
                        ShiftNeededForObjectiveAllInsert(insertIndex);

                        Objective newObjective = new Objective("Set_Player_Actor_Objective");
                        newObjective.Text = Game.GetUserInput(newObjective.Text, 250).Replace("^", "~");
                        newObjective.Text2 = "";
                        // Only the insert path sets Hint_Time. An appended objective keeps the
                        // constructor's value.
                        newObjective.Hint_Time = 1;

                        // The blip setup matches the append path, so both paths put the same kind
                        // of marker at Spawn_loc.
                        Blip blip = World.CreateBlip(Spawn_loc);
                        blip.Sprite = BlipSprite.ArrowDown;
                        blip.Color = BlipColor.Green;
                        blip.Name = "Set_Player_Actor_Objective";
                        newObjective.ObjectiveBlip = blip;
                        newObjective.ObjectivePosition = Spawn_loc;
                        // The objective that was at insertIndex, and every one after it, moves
                        // back by one place. With 4 objectives and insertIndex 1, the new one
                        // becomes index 1 and the old index 1 becomes index 2.
                        objectives.Insert(insertIndex, newObjective);


                        // The menu switch and index setup mirror the append path. The difference
                        // is that the properties index is insertIndex instead of the last
                        // position.
                        SetPlayerActorObjectiveMunu.Visible = false;
                        SetPlayerActorObjectivePropertiesMunu.Visible = true;

                        // After the Insert above, insertIndex holds the new objective, so the
                        // properties menu edits the inserted item rather than the one it
                        // displaced.
                        SetPlayerActorObjectiveProperttIndex = insertIndex;



                        // The insert selector advances by one so it stays on the item that was
                        // there before the insert. SelectedObjective comes from the advanced
                        // index, not from insertIndex.
                        InsertObjective.Index++;
                        SelectedObjective = InsertObjective.IndexToItem(InsertObjective.Index);

                        // This loading block is the same as the one on the append path and reads
                        // through SetPlayerActorObjectiveProperttIndex. A change to one block
                        // needs the same change in the other.
                        SetPlayerActorObjectiveUsePlayer.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Use_Player;
                        SetPlayerActorObjectivePlayerControllable.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Player_Controllable;
                        SetPlayerActorObjectivePlayerCanExitVehicle.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Player_Can_Exit_Vehicle;
                        SetPlayerActorObjectiveUseActor.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Use_Actor;
                        SetPlayerActorObjectiveSetRelationshipGroupChange.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_RelationshipGroup_Change;
                        SetPlayerActorObjectiveSetInvincableChange.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Invincible_Change;
                        SetPlayerActorObjectiveSetInvincable.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_Invincible;

                        // As on the append path, the task menu item is only usable when the
                        // NewTask flag is set.
                        SetPlayerActorObjectiveGoToTaskMenue.Enabled = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_NewTask;


                        SetPlayerActorObjectiveSetNewTask.Checked = objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_NewTask;
                        SetPlayerActorTaskSequenceRepeatButton.Checked = objectives[SetPlayerActorObjectiveProperttIndex].Task_Repeat;
                        SetPlayerActorTaskSequenceTimeOutButton.Checked = objectives[SetPlayerActorObjectiveProperttIndex].Task_Timeout;

                        // Each loop follows the same rule as above: the last matching entry wins,
                        // and with no match the previous index stays.
                        for (int i = 0; i < SetPlayerActorTasksNumbers.Count; i++)
                        {
                            if (SetPlayerActorTasksNumbers[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Int_Task.ToString())
                            {
                                SetPlayerActorTaskButton.Index = i;
                            }
                        }

                        for (int i = 0; i < GuardRanges.Count; i++)
                        {
                            if (GuardRanges[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Guard_Range.ToString())
                            {
                                SetPlayerActorTaskGaurdPositionRange.Index = i;
                            }
                        }

                        // The wander range is again looked up in GuardRanges, the same list used
                        // for the guard range just above.
                        for (int i = 0; i < GuardRanges.Count; i++)
                        {
                            if (GuardRanges[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Wander_Range.ToString())
                            {
                                SetPlayerActorWanderAroundRange.Index = i;
                            }
                        }

                        for (int i = 0; i < Min_Seconds_List.Count; i++)
                        {
                            if (Min_Seconds_List[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].Task_Time.ToString())
                            {
                                SetPlayerActorTaskPlayTalkingAnimationSecondsButton.Index = i;
                            }
                        }

                        for (int i = 0; i < Actors_Relationship_Groups.Count; i++)
                        {
                            if (Actors_Relationship_Groups[i].ToString() == objectives[SetPlayerActorObjectiveProperttIndex].SetPlayerActor_RelationshipGroup.ToString())
                            {
                                SetPlayerActorObjectiveRelationshipGroupListItem.Index = i;
                            }
                        }

                        // The talking animation is placed by category and item, not through an
                        // index loop.
                        SetPlayerActorTaskPlayTalkingAnimationListButton.SetCategoryAnditem(objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation);


                        // The same mapping as above: codes 0 to 5 give rows 0 to 5, code 99 gives
                        // row 6, and any other code changes nothing.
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
                            // Code 99 enables only the task sequence button and selects row 6.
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
                }
            }
            else
            {
                // Shown only when the objectives list is empty. A rejected insert index or a
                // too-close position never reaches this message.
                UI.ShowSubtitle("Place A Startpoint First");
            }
        }
    }

}
