/*
 * Enables the actor seat index button while the set-in-vehicle checkbox in the actors menu is
 * checked, and disables it when unchecked.
 */
using AMLSNativeUI;
using GTA;
using GTA.Math;
using GTA.Native;
using System.Windows.Forms;

public partial class Mission_Maker11_10_20171 : Script
{
    public void OnActorSeatIndexCheckboxChange(UIMenu sender, UIMenuCheckboxItem checkbox, bool Checked)
    {
        // Other menus or checkboxes leave the button unchanged.
        if (sender == ActorsMunu && checkbox == ActorSetInVehicle)
        {
            if (ActorSetInVehicle.Checked)
            {
                ActorSeatIndexButton.Enabled = true;
            }
            if (!ActorSetInVehicle.Checked)
            {
                ActorSeatIndexButton.Enabled = false;
            }
        }
    }
}
