/*
 * Adds a mission-settings step to the shared objectives list at Spawn_loc when the matching menu
 * item is chosen. The step is refused if another mission-settings step is within 2 units of that
 * spot, and nothing is added while the list is still empty. With AddAfter unchecked the step is
 * appended. With it checked, ShiftNeededForObjectiveAllInsert first moves index-keyed data for
 * later steps, and the step is then inserted at the position chosen in InsertObjective. Either way
 * the handler swaps the objective menu for the properties menu and loads the new step's values
 * into that menu's list buttons and checkboxes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Text;
using Font = GTA.Font;
using GTA;
using GTA.Native;
using AMLSNativeUI;
using Control = GTA.Control;


public partial class Mission_Maker11_10_20171 : Script
{
    //Objective Insert
    public void OnItemSelectAddMissionSettingsObjective(UIMenu sender, UIMenuItem selectedItem, int index)
    {                   
        // These are the values the AddAfter state is compared against below: None (false) selects
        // appending and Above (true) selects inserting.
        bool Above = true;
        bool None = false;
        // The handler runs only when this exact menu and item raised the event; any other
        // selection passes through without effect.
        if (sender == MissionSettingsObjectiveMunu && selectedItem == AddMissionSettingsObjective)
        {
            // The current item of InsertObjective is cast to an int and used as a list position.
            // It is read before the checks so both branches use the same value.
            int insertIndex = (int)InsertObjective.IndexToItem(InsertObjective.Index);
            if (objectives.Count > 0)
            {
                // Only steps of the same type are checked, so other objective types may sit at the
                // same spot. The test is strictly less than 2.0: an existing mission-settings step
                // 1.5 units from Spawn_loc stops the add, but one exactly 2.0 units away does not.
                for (int i = 0; i < objectives.Count; i++)
                {
                    if (objectives[i].Type == "Mission_Settings_Objective" && World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2.0f)
                    {
                        Game.PlaySound("ERROR", "HUD_FRONTEND_DEFAULT_SOUNDSET");
                        UI.Notify("Too Close");
                        return;
                    }
                }

                bool addAfter = AddAfter.Checked;

                // Comparing with None is the same as testing that the checkbox is unchecked.
                if (addAfter == None)                        
                {
                    // The new step gets the same type string the proximity check matches on, so a
                    // later add at this spot will be refused.
                    Objective newObjective = new Objective("Mission_Settings_Objective");
                    // Each step gets its own yellow down-arrow blip at Spawn_loc, stored on the
                    // objective together with its position.
                    Blip blip = World.CreateBlip(Spawn_loc);
                    blip.Sprite = BlipSprite.ArrowDown;
                    blip.Color = BlipColor.Yellow;
                    blip.Name = "Mission_Settings_Objective";
                    newObjective.ObjectiveBlip = blip;
                    newObjective.ObjectivePosition = Spawn_loc;
                    objectives.Add(newObjective);

                    // After Add the new step is last, so Count - 1 is its index. For example, with
                    // 3 steps before the add, SelectedObjective becomes 3.
                    SelectedObjective = objectives.Count - 1;
                    // The checkbox is already false on this path; setting it again leaves it
                    // unchecked for the next add.
                    AddAfter.Checked = false;

                    // Hiding one menu and showing the other takes the user straight to editing the
                    // new step. MissionSettingsObjectiveProperttIndex tells the properties menu
                    // which step it is editing.
                    MissionSettingsObjectiveMunu.Visible = false;
                    MissionSettingsObjectivePropertiesMunu.Visible = true;
                    MissionSettingsObjectiveProperttIndex = objectives.Count - 1;

                    
                    // Each list button is set to the entry whose text equals the step's stored
                    // value. The loop does not stop at a match, so with duplicate texts the last
                    // match wins. If nothing matches, the button keeps whatever index it had
                    // before.
                    for (int i = 0; i < WeatherType.Count; i++)
                    {                            
                        if (WeatherType[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_Weather.ToString())
                        {
                            MissionSettingsObjectiveWeatherListButton.Index = i;                                
                        }
                    }       
                    
                    for (int i = 0; i < TimesOfDay.Count; i++)
                    {                            
                        if (TimesOfDay[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_TimesOfDay.ToString())
                        {
                            MissionSettingsObjectiveTimeListButton.Index = i;                                
                        }
                    }
                    
                    for (int i = 0; i < WantedLevelsObjective.Count; i++)
                    {                            
                        if (WantedLevelsObjective[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_WantedLevel.ToString())
                        {
                            MissionSettingsObjectiveMaxWantedListButton.Index = i;                                
                        }
                    }

                    // The same WantedLevelsObjective list feeds both wanted-level buttons: one for
                    // the maximum level and one for the level set at once.
                    for (int i = 0; i < WantedLevelsObjective.Count; i++)
                    {                            
                        if (WantedLevelsObjective[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_SetWantedLevelNow.ToString())
                        {
                            MissionSettingsObjectiveSetWantedNowListButton.Index = i;                                
                        }
                    }

                    for (int i = 0; i < Music.Count; i++)
                    {                            
                        if (Music[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_Music.ToString())
                        {
                            MissionSettingsObjectiveMusicListButton.Index = i;                                
                        }
                    }

                    // The checkboxes copy the new step's own flags, so the menu does not show
                    // values left over from the step edited before.
                    MissionSettingsObjectiveStartNightvision.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartNightvision;
                    MissionSettingsObjectiveStopNightvision.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopNightvision;
                    MissionSettingsObjectiveStartSeethrough.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartSeethrough;
                    MissionSettingsObjectiveStopSeethrough.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopSeethrough;
                    MissionSettingsObjectiveStartMusic.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartMusic;
                    MissionSettingsObjectiveStopMusic.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopMusic;


                }
                else if (addAfter == Above)
                {
                    // Inserting needs insertIndex to be an existing position; when it equals or exceeds
                    // Count nothing is added and no message is shown, so an append must use the
                    // unchecked path.
                    if (objectives.Count > insertIndex)
                    {
                        // Later steps are shifted before the insert so that everything stored by
                        // index stays matched to the step it belonged to; the new step then takes
                        // insertIndex.
                        ShiftNeededForObjectiveAllInsert(insertIndex);

                        // The step is built the same way as on the append path. Here, though,
                        // SelectedObjective and AddAfter are left unchanged.
                        Objective newObjective = new Objective("Mission_Settings_Objective");
                        Blip blip = World.CreateBlip(Spawn_loc);
                        blip.Sprite = BlipSprite.ArrowDown;
                        blip.Color = BlipColor.Yellow;
                        blip.Name = "Mission_Settings_Objective";
                        newObjective.ObjectiveBlip = blip;
                        newObjective.ObjectivePosition = Spawn_loc;

                        // Insert places the new step at insertIndex and moves the former occupant and
                        // everything after it one place up. For example, inserting at 2 into 5
                        // steps moves the old step 2 to 3.
                        objectives.Insert(insertIndex, newObjective);

                        MissionSettingsObjectiveMunu.Visible = false;
                        MissionSettingsObjectivePropertiesMunu.Visible = true;
                        // The properties index becomes insertIndex and not Count - 1, because the
                        // inserted step sits in the middle of the list.
                        MissionSettingsObjectiveProperttIndex = insertIndex;



                        // This repeats the button syncing from the append path, reading the step
                        // now at insertIndex.
                        for (int i = 0; i < WeatherType.Count; i++)
                        {
                            if (WeatherType[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_Weather.ToString())
                            {
                                MissionSettingsObjectiveWeatherListButton.Index = i;
                            }
                        }

                        for (int i = 0; i < TimesOfDay.Count; i++)
                        {
                            if (TimesOfDay[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_TimesOfDay.ToString())
                            {
                                MissionSettingsObjectiveTimeListButton.Index = i;
                            }
                        }

                        for (int i = 0; i < WantedLevelsObjective.Count; i++)
                        {
                            if (WantedLevelsObjective[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_WantedLevel.ToString())
                            {
                                MissionSettingsObjectiveMaxWantedListButton.Index = i;
                            }
                        }

                        for (int i = 0; i < WantedLevelsObjective.Count; i++)
                        {
                            if (WantedLevelsObjective[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_SetWantedLevelNow.ToString())
                            {
                                MissionSettingsObjectiveSetWantedNowListButton.Index = i;
                            }
                        }

                        for (int i = 0; i < Music.Count; i++)
                        {
                            if (Music[i].ToString() == objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_Music.ToString())
                            {
                                MissionSettingsObjectiveMusicListButton.Index = i;
                            }
                        }

                        // The checkboxes are loaded from the inserted step, just as on the append
                        // path.
                        MissionSettingsObjectiveStartNightvision.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartNightvision;
                        MissionSettingsObjectiveStopNightvision.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopNightvision;
                        MissionSettingsObjectiveStartSeethrough.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartSeethrough;
                        MissionSettingsObjectiveStopSeethrough.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopSeethrough;
                        MissionSettingsObjectiveStartMusic.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StartMusic;
                        MissionSettingsObjectiveStopMusic.Checked = objectives[MissionSettingsObjectiveProperttIndex].MissionSettings_StopMusic;
                    }
                }

            }
            else
            {
                // This runs only when the objectives list is empty. No blip or step is created,
                // and the subtitle asks the user to place a start point first.
                GTA.UI.ShowSubtitle("Place A Startpoint First");
            }
        }
    }
}
