/*
 * Builds a checkpoint objective from the current selections in the checkpoint menu when an item
 * there is picked, and either appends it to the objective list or inserts it at the slot chosen in
 * InsertObjective. The position comes from Spawn_loc and the rotation from Spawn_Rotaion, as they
 * stand at that moment. After the user types the objective's text, the objective is stored and
 * SelectedObjective and CheckpointProperttIndex are pointed at it. Its values are then copied back
 * into the properties menu controls, and the checkpoint menu is swapped for the properties menu.
 * Nothing is added unless the objective list already holds at least one entry.
 */
using System;
using System.Windows.Forms;
using GTA;
using GTA.Native;
using System.Drawing;
using System.Linq;

using AMLSNativeUI;
public partial class Mission_Maker11_10_20171 : GTA.Script
{

    /// <summary>
    /// The handler returns at once for any other menu or item, so picking any of the listed
    /// CheckpointsMunu items adds a checkpoint, not only AddCheckpoint.
    /// </summary>
    public void OnItemSelectAddCheckpoint(UIMenu sender, UIMenuItem selectedItem, int index)
    {
        bool run_it = true;
        if (sender != CheckpointsMunu || (
            selectedItem != CheckpointType &&
              selectedItem != AddCheckpoint &&
              selectedItem != CheckpointColor &&
              selectedItem != CheckpointIconColor &&
              selectedItem != CheckpointSize &&
            selectedItem != CheckpointMinHight &&
              selectedItem != CheckpointMaxHight &&
             selectedItem != CheckpointTriggerDistance &&
              selectedItem != CheckpointReserved))
        {
            return;
        }
        // With an empty objective list nothing is built and the user is told to place a start
        // point first.
        if (objectives.Count > 0)
        {
            // Each IndexToItem call returns the value the list item currently shows. The cast
            // unboxes it, so it must match the stored type exactly; for example, a boxed double
            // cast to float throws InvalidCastException.
            int insert_index = (int)InsertObjective.IndexToItem(InsertObjective.Index);
            int checkpoint_type = (int)CheckpointType.IndexToItem(CheckpointType.Index);
            Color color = (Color)CheckpointColor.IndexToItem(CheckpointColor.Index);
            Color icon_color = (Color)CheckpointIconColor.IndexToItem(CheckpointIconColor.Index);
            float diameter = (float)CheckpointSize.IndexToItem(CheckpointSize.Index);
            float minimum_hight = (float)CheckpointMinHight.IndexToItem(CheckpointMinHight.Index);
            float maximum_hight = (float)CheckpointMaxHight.IndexToItem(CheckpointMaxHight.Index);
            float triggerDistance = (float)CheckpointTriggerDistance.IndexToItem(CheckpointTriggerDistance.Index);
            int reservred = (int)CheckpointReserved.IndexToItem(CheckpointReserved.Index);
            // Count is already above zero here, so the first half reduces to !AddAfter.Checked.
            // Appending is always allowed, while inserting needs insert_index below Count. For
            // example, with 3 objectives and AddAfter checked, insert_index 2 inserts and
            // insert_index 3 goes to the subtitle in the else branch.
            if ((objectives.Count > 0 && !AddAfter.Checked) || (insert_index < objectives.Count && AddAfter.Checked))
            {

                // The checkpoint is built at Spawn_loc, with the three checkboxes read at the
                // moment of the pick.
                CheckpointPlus checkpoint = new CheckpointPlus(checkpoint_type, color, icon_color, Spawn_loc, diameter, minimum_hight, maximum_hight, triggerDistance, Spawn_Rotaion, reservred, PlaySound.Checked, CheckpointLoseWantedLevel.Checked, CheckpointStopVehicle.Checked);

                checkpoint.SetIconColor(icon_color);
                Objective objective = new Objective(checkpoint);
                // The objective's current Text is offered as the default, and input is limited to
                // 250 characters. Every ^ typed is stored as ~.
                objective.Text = Game.GetUserInput(objective.Text, 250).Replace("^", "~");
                // run_it is always true, so this test is just AddAfter.Checked.
                if (AddAfter.Checked == run_it)
                {
                    // This is called before the Insert, so it sees the list as it was before the
                    // new objective takes slot insert_index.
                    ShiftNeededForObjectiveAllInsert(insert_index);
                    objectives.Insert(insert_index, objective);
                    // The insert selector moves one step on, and SelectedObjective takes the value
                    // shown at that new position rather than insert_index itself.
                    InsertObjective.Index += 1;
                    SelectedObjective = (int)InsertObjective.IndexToItem(InsertObjective.Index);
                    // This and the following loops set each properties control to the entry
                    // matching the new checkpoint. None of them breaks, so the last matching entry
                    // wins, and with no match the control keeps its previous Index.
                    for (int print_out = 0; print_out < CheckpointTypes.Count; print_out++)
                    {
                        if (CheckpointTypes[print_out] == objectives[insert_index].mission_Checkpoint.Type)
                        {
                            CheckpointPropertiesType.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckColors.Count; print_out++)
                    {
                        if ((CheckColors[print_out]).ToArgb() == objectives[insert_index].mission_Checkpoint.color.ToArgb())
                        {
                            CheckpointPropertiesColor.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckColors.Count; print_out++)
                    {
                        if ((CheckColors[print_out]).ToArgb() == objectives[insert_index].mission_Checkpoint.IconColor.ToArgb())
                        {
                            CheckpointPropertiesIconColor.Index = print_out;
                        }
                    }
                    // Sizes are matched by their string forms, so a stored 1.5 and a list entry
                    // 1.5 both print "1.5" and match. The same CheckpointSizes list also drives
                    // the minimum and maximum height controls below.
                    for (int print_out = 0; print_out < CheckpointSizes.Count; print_out++)
                    {
                        if (CheckpointSizes[print_out].ToString() == (objectives[insert_index].mission_Checkpoint.Diameter).ToString())
                        {
                            CheckpointPropertiesSize.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointSizes.Count; print_out++)
                    {
                        if (CheckpointSizes[print_out].ToString() == (objectives[insert_index].mission_Checkpoint.minimum_hight).ToString())
                        {
                            CheckpointPropertiesHight.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointSizes.Count; print_out++)
                    {
                        if (CheckpointSizes[print_out].ToString() == (objectives[insert_index].mission_Checkpoint.maxhight).ToString())
                        {
                            CheckpointPropertiesMaxHight.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointTriggerDistances.Count; print_out++)
                    {
                        if (CheckpointTriggerDistances[print_out] == objectives[insert_index].mission_Checkpoint.triggerDistance)
                        {
                            CheckpointPropertiesTriggerDistance.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointReservedList.Count; print_out++)
                    {
                        if (CheckpointReservedList[print_out] == objectives[insert_index].mission_Checkpoint.Reserved)
                        {
                            CheckpointPropertiesReserved.Index = print_out;
                        }
                    }
                    // The sound, wanted-level and stop flags come from the checkpoint. The five
                    // deliver flags come from the Objective, so they show whatever the Objective
                    // constructor left there.
                    CheckpointPropertiesPlaySound.Checked = objectives[insert_index].mission_Checkpoint.PlaySound;
                    CheckpointPropertiesLoseWanted.Checked = objectives[insert_index].mission_Checkpoint.LoseWanted;
                    CheckpointPropertiesStopVehicle.Checked = objectives[insert_index].mission_Checkpoint.Stop_Vehicle;
                    CheckpointPropertiesDeliverVehicleOnly.Checked = objectives[insert_index].DeliverVehicleOnly;
                    CheckpointPropertiesDeliverVehicleTrailor.Checked = objectives[insert_index].DeliverTrailor;
                    CheckpointPropertiesDeliverVehicleTowTruck.Checked = objectives[insert_index].DeliverTowTruck;
                    CheckpointPropertiesDeliverVehicleCargobob.Checked = objectives[insert_index].DeliverVehicleCargobob;
                    CheckpointPropertiesDeliverPropCargobob.Checked = objectives[insert_index].DeliverPropCargobob;

                    // Only the first entry is removed before the new checkpoint may be added. The
                    // add happens only when the checkpoint lies within 1.9 units of Spawn_loc, the
                    // spot it was just built at.
                    if (Edit_Properties_Checkpoint.Count > 0)
                    {
                        Edit_Properties_Checkpoint.RemoveAt(0);
                    }
                    if (World.GetDistance(Spawn_loc, objectives[insert_index].mission_Checkpoint.position) < 1.9f)
                    {
                        Edit_Properties_Checkpoint.Add(objectives[insert_index].mission_Checkpoint);
                    }

                    // The menus are swapped, and CheckpointProperttIndex records which objective
                    // the properties menu now edits, here the inserted slot.
                    CheckpointsMunu.Visible = false;
                    CheckpointPropertiesMunu.Visible = true;
                    CheckpointProperttIndex = insert_index;
                }
                else
                {
                    // This is the append path, taken when AddAfter is unchecked; the new
                    // objective's index is Count - 1.
                    objectives.Add(objective);
                    SelectedObjective = objectives.Count - 1;
                    // This is the same control sync as the insert path, read from the last
                    // objective.
                    for (int print_out = 0; print_out < CheckpointTypes.Count; print_out++)
                    {
                        if (CheckpointTypes[print_out] == objectives[objectives.Count - 1].mission_Checkpoint.Type)
                        {
                            CheckpointPropertiesType.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckColors.Count; print_out++)
                    {
                        if (CheckColors[print_out].ToArgb() == objectives[objectives.Count - 1].mission_Checkpoint.color.ToArgb())
                        {
                            CheckpointPropertiesColor.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckColors.Count; print_out++)
                    {
                        if (CheckColors[print_out].ToArgb() == objectives[objectives.Count - 1].mission_Checkpoint.IconColor.ToArgb())
                        {
                            CheckpointPropertiesIconColor.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointSizes.Count; print_out++)
                    {
                        if (CheckpointSizes[print_out].ToString() == (objectives[objectives.Count - 1].mission_Checkpoint.Diameter).ToString())
                        {
                            CheckpointPropertiesSize.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointSizes.Count; print_out++)
                    {
                        if (CheckpointSizes[print_out].ToString() == (objectives[objectives.Count - 1].mission_Checkpoint.minimum_hight).ToString())
                        {
                            CheckpointPropertiesHight.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointSizes.Count; print_out++)
                    {
                        if (CheckpointSizes[print_out].ToString() == (objectives[objectives.Count - 1].mission_Checkpoint.maxhight).ToString())
                        {
                            CheckpointPropertiesMaxHight.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointTriggerDistances.Count; print_out++)
                    {
                        if (CheckpointTriggerDistances[print_out] == objectives[objectives.Count - 1].mission_Checkpoint.triggerDistance)
                        {
                            CheckpointPropertiesTriggerDistance.Index = print_out;
                        }
                    }
                    for (int print_out = 0; print_out < CheckpointReservedList.Count; print_out++)
                    {
                        if (CheckpointReservedList[print_out] == objectives[objectives.Count - 1].mission_Checkpoint.Reserved)
                        {
                            CheckpointPropertiesReserved.Index = print_out;
                        }
                    }
                    CheckpointPropertiesPlaySound.Checked = objectives[objectives.Count - 1].mission_Checkpoint.PlaySound;
                    CheckpointPropertiesLoseWanted.Checked = objectives[objectives.Count - 1].mission_Checkpoint.LoseWanted;
                    CheckpointPropertiesStopVehicle.Checked = objectives[objectives.Count - 1].mission_Checkpoint.Stop_Vehicle;
                    CheckpointPropertiesDeliverVehicleOnly.Checked = objectives[objectives.Count - 1].DeliverVehicleOnly;
                    CheckpointPropertiesDeliverVehicleTrailor.Checked = objectives[objectives.Count - 1].DeliverTrailor;
                    CheckpointPropertiesDeliverVehicleTowTruck.Checked = objectives[objectives.Count - 1].DeliverTowTruck;
                    CheckpointPropertiesDeliverVehicleCargobob.Checked = objectives[objectives.Count - 1].DeliverVehicleCargobob;
                    CheckpointPropertiesDeliverPropCargobob.Checked = objectives[objectives.Count - 1].DeliverPropCargobob;

                    // The edit list is refreshed here the same way as on the insert path.
                    if (Edit_Properties_Checkpoint.Count > 0)
                    {
                        Edit_Properties_Checkpoint.RemoveAt(0);
                    }
                    if (World.GetDistance(Spawn_loc, objectives[objectives.Count - 1].mission_Checkpoint.position) < 1.9f)
                    {
                        Edit_Properties_Checkpoint.Add(objectives[objectives.Count - 1].mission_Checkpoint);
                    }

                    // CheckpointProperttIndex points the properties menu at the appended
                    // objective.
                    CheckpointsMunu.Visible = false;
                    CheckpointPropertiesMunu.Visible = true;
                    CheckpointProperttIndex = objectives.Count - 1;
                }
            }
            else
            {
                // This is reached only when AddAfter is checked and insert_index is not below
                // Count; nothing is added.
                UI.ShowSubtitle("Selected Objective Number Can Not Be Greater Than Objectives Count - 1");
            }
        }
        else
        {
            UI.ShowSubtitle("Place A Startpoint First");
        }
    }
}
