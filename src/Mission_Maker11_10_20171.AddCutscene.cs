/*
 * Adds a cutscene objective at the current spawn location when the matching menu item is chosen.
 * It first rejects the spot if another cutscene objective lies within 2 units of it. Otherwise it
 * either appends the objective or inserts it at the position picked in the InsertObjective list,
 * depending on the AddAfter checkbox. It then asks the player for the objective's text and gives
 * it a white camera blip. Finally it switches to the properties menu and sets every properties
 * control to the new objective's stored values. Nothing is added while the objective list is
 * empty.
 */
using AMLSNativeUI;
using GTA;
using GTA.Math;
using System;
using System.Drawing;
using System.Windows.Forms;

public partial class Mission_Maker11_10_20171
{
    // cutscenes objective

    public void OnItemSelectAddCutscenesObjective(UIMenu sender, UIMenuItem selectedItem, int index)
    {
        // Only this one item in this one menu is handled; any other selection passes through the
        // method with no effect.
        if (sender == CutscenesObjectiveMunu && selectedItem == AddCutscenesObjective)
        {
            // IndexToItem returns the picker's item value at the current position, not the
            // position itself, and that value is cast to int. Only the insert branch uses it.
            int insertIndex = (int)InsertObjective.IndexToItem(InsertObjective.Index);
            // q never changes from true, so the second branch runs whenever AddAfter is checked.
            bool q = true;
            if (objectives.Count > 0)
            {
                // Only objectives of type "Cutscenes_Objective" are checked, so objectives of
                // other types may share the spot. The test is strict: a gap of 1.5 units is
                // rejected, while exactly 2.0 is accepted.
                for (int i = 0; i < objectives.Count; i++)
                {
                    if (objectives[i].Type == "Cutscenes_Objective" &&
                        World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2)
                    {
                        Game.PlaySound("ERROR", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                        UI.Notify("Too Close");
                        // Returning here leaves the objective list, the blips and the menus
                        // exactly as they were.
                        return;
                    }
                }
                // AddAfter chooses between appending to the end of the list (unchecked) and
                // inserting at the picked position (checked).
                bool addAfter = AddAfter.Checked;
                if (addAfter == false)
                {
                    Objective obj = new Objective("Cutscenes_Objective");
                    // The input box starts with the objective's default text and accepts up to 250
                    // characters. Each '^' is then turned into '~', so the game's text formatting
                    // codes can be typed with '^'.
                    String dialogOne = Game.GetUserInput(obj.Text, 250);
                    dialogOne = dialogOne.Replace("^", "~");
                    obj.Text = dialogOne;
                    // The blip and ObjectivePosition both use Spawn_loc, and ObjectivePosition is
                    // the value the closeness check above reads on later adds.
                    Blip blip = World.CreateBlip(Spawn_loc);
                    blip.Sprite = BlipSprite.Camera;
                    blip.Color = BlipColor.White;
                    blip.Name = "Cutscenes_Objective";
                    obj.ObjectiveBlip = blip;
                    obj.ObjectivePosition = Spawn_loc;
                    objectives.Add(obj);
                    // The appended objective is the last element, so SelectedObjective and the
                    // properties index both point at Count - 1.
                    SelectedObjective = objectives.Count - 1;
                    AddAfter.Checked = false;
                    // Hiding the add menu and showing the properties menu hands editing over to
                    // the properties menu, which works on
                    // objectives[CutscenesObjectiveProperttIndex].
                    CutscenesObjectiveMunu.Visible = false;
                    CutscenesObjectivePropertiesMunu.Visible = true;
                    CutscenesObjectiveProperttIndex = objectives.Count - 1;


                    // Each loop below moves one list button to the entry whose text matches the
                    // new objective's stored value. Comparing ToString forms lets a list and a
                    // field of different numeric types still match. For example, if Cutscenes_Time
                    // is 5 and the list holds 1 to 10, the index becomes 4. With no match the
                    // button keeps its old index. With duplicate entries the last match wins,
                    // because the loop never breaks.
                    for (int cglist = 0; cglist < Min_Seconds_List.Count; cglist++)
                    {
                        if (Min_Seconds_List[cglist].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Time.ToString())
                        {
                            CutscenesObjectiveTimeSecListButton.Index = cglist;
                        }
                    }
                    // Transition time uses the same Min_Seconds_List as the cutscene time, so both
                    // buttons choose from one set of values.
                    for (int cglist2 = 0; cglist2 < Min_Seconds_List.Count; cglist2++)
                    {
                        if (Min_Seconds_List[cglist2].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Trans_Time.ToString())
                        {
                            CutscenesObjectiveSecListButton.Index = cglist2;
                        }
                    }
                    for (int cglist3 = 0; cglist3 < Hint_FOV_List.Count; cglist3++)
                    {
                        if (Hint_FOV_List[cglist3].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_FOV.ToString())
                        {
                            CutscenesObjectiveFOVListButton.Index = cglist3;
                        }
                    }
                    for (int cglist4 = 0; cglist4 < Shake_Types.Count; cglist4++)
                    {
                        if (Shake_Types[cglist4].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Shake.ToString())
                        {
                            CutscenesObjectiveShakeTypeListButton.Index = cglist4;
                        }
                    }
                    for (int cglist5 = 0; cglist5 < amplitude.Count; cglist5++)
                    {
                        if (amplitude[cglist5].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Amplitude.ToString())
                        {
                            CutscenesObjectiveAmplitudeListButton.Index = cglist5;
                        }
                    }
                    for (int cglist6 = 0; cglist6 < Cam_Distance.Count; cglist6++)
                    {
                        if (Cam_Distance[cglist6].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Distancee.ToString())
                        {
                            CutscenesObjectiveDistanceListButton.Index = cglist6;
                        }
                    }
                    for (int cglist7 = 0; cglist7 < Cam_Height.Count; cglist7++)
                    {
                        if (Cam_Height[cglist7].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Hieght.ToString())
                        {
                            CutscenesObjectiveHeightListButton.Index = cglist7;
                        }
                    }
                    for (int cglist8 = 0; cglist8 < Cam_Angle.Count; cglist8++)
                    {
                        if (Cam_Angle[cglist8].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Angle.ToString())
                        {
                            CutscenesObjectiveAngleListButton.Index = cglist8;
                        }
                    }
                    // The flag settings map one to one onto checkboxes, so these are copied
                    // directly with no lookup.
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
                else if (addAfter == q)
                {
                    // The insert happens only when insertIndex is a valid existing position (less
                    // than Count). Otherwise nothing is added and no message is shown.
                    if (objectives.Count > insertIndex)
                    {
                        // Runs before the Insert, while the list still has its old order, so the
                        // shift sees objectives at positions insertIndex and later before they move up by
                        // one.
                        ShiftNeededForObjectiveAllInsert(insertIndex);
                        // The objective, its text and its blip are built exactly as in the append
                        // branch.
                        Objective obj = new Objective("Cutscenes_Objective");
                        String dialogOne = Game.GetUserInput(obj.Text, 250);
                        dialogOne = dialogOne.Replace("^", "~");
                        obj.Text = dialogOne;
                        Blip blip = World.CreateBlip(Spawn_loc);
                        blip.Sprite = BlipSprite.Camera;
                        blip.Color = BlipColor.White;
                        blip.Name = "Cutscenes_Objective";
                        obj.ObjectiveBlip = blip;
                        obj.ObjectivePosition = Spawn_loc;
                        // Insert moves the old item at position insertIndex and everything after it up by
                        // one; for example, inserting at 2 in a list of 5 moves old items 2 to 4
                        // to positions 3 to 5.
                        objectives.Insert(insertIndex, obj);
                        CutscenesObjectiveMunu.Visible = false;
                        CutscenesObjectivePropertiesMunu.Visible = true;
                        // After the Insert, insertIndex is the new objective's own position, so
                        // the properties menu edits the item just added.
                        CutscenesObjectiveProperttIndex = insertIndex;
                        // The picker moves one position forward and SelectedObjective takes the
                        // item value found there, so a second insert lands after this one instead
                        // of in front of it. If the picker's item values differ from list
                        // positions, SelectedObjective follows those values rather than
                        // insertIndex + 1.
                        InsertObjective.Index = InsertObjective.Index + 1;
                        SelectedObjective = (int)InsertObjective.IndexToItem(InsertObjective.Index);

                        // This matching works the same way as in the append branch: string
                        // comparison, last match wins, and the index is unchanged when nothing
                        // matches.
                        for (int cglist = 0; cglist < Min_Seconds_List.Count; cglist++)
                        {
                            if (Min_Seconds_List[cglist].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Time.ToString())
                            {
                                CutscenesObjectiveTimeSecListButton.Index = cglist;
                            }
                        }
                        for (int cglist2 = 0; cglist2 < Min_Seconds_List.Count; cglist2++)
                        {
                            if (Min_Seconds_List[cglist2].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Trans_Time.ToString())
                            {
                                CutscenesObjectiveSecListButton.Index = cglist2;
                            }
                        }
                        for (int cglist3 = 0; cglist3 < Hint_FOV_List.Count; cglist3++)
                        {
                            if (Hint_FOV_List[cglist3].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_FOV.ToString())
                            {
                                CutscenesObjectiveFOVListButton.Index = cglist3;
                            }
                        }
                        for (int cglist4 = 0; cglist4 < Shake_Types.Count; cglist4++)
                        {
                            if (Shake_Types[cglist4].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Shake.ToString())
                            {
                                CutscenesObjectiveShakeTypeListButton.Index = cglist4;
                            }
                        }
                        for (int cglist5 = 0; cglist5 < amplitude.Count; cglist5++)
                        {
                            if (amplitude[cglist5].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Amplitude.ToString())
                            {
                                CutscenesObjectiveAmplitudeListButton.Index = cglist5;
                            }
                        }
                        for (int cglist6 = 0; cglist6 < Cam_Distance.Count; cglist6++)
                        {
                            if (Cam_Distance[cglist6].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Distancee.ToString())
                            {
                                CutscenesObjectiveDistanceListButton.Index = cglist6;
                            }
                        }
                        for (int cglist7 = 0; cglist7 < Cam_Height.Count; cglist7++)
                        {
                            if (Cam_Height[cglist7].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Hieght.ToString())
                            {
                                CutscenesObjectiveHeightListButton.Index = cglist7;
                            }
                        }
                        for (int cglist8 = 0; cglist8 < Cam_Angle.Count; cglist8++)
                        {
                            if (Cam_Angle[cglist8].ToString() == objectives[CutscenesObjectiveProperttIndex].Cutscenes_Follow_Angle.ToString())
                            {
                                CutscenesObjectiveAngleListButton.Index = cglist8;
                            }
                        }
                        // The checkboxes take the flags of the inserted objective, read through
                        // the same properties index.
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
                }
            }
            else
            {
                // An empty objective list ends up here, and the subtitle asks for a start point
                // before any cutscene objective can be added.
                UI.ShowSubtitle("Place A Startpoint First");
            }
        }


    }
}
