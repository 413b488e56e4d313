using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

using GTA;
using GTA.Math;
using GTA.Native;

using System.Drawing;

using AMLSNativeUI;

public partial class Mission_Maker11_10_20171 : Script
{
    /// <summary>The placement ring's prop; it stands at Spawn_loc while editing.</summary>
    Prop PlacementRing;

    // The model previews at the ring, one per picker; each goes when its menu closes.
    Entity PlayerModelPreview;
    Entity ActorModelPreview;
    Entity VehicleModelPreview;
    Entity PropModelPreview;
    Entity PickupModelPreview;
    Entity KillActorPickupModelPreview;

    /// <summary>
    /// Sets the thread's culture to en-US, whose numbers write and read back alike, and keeps
    /// its name in culture (SaveMission writes it as the Culture key).
    /// </summary>
    public void CheckCulture()
    {
        CultureInfo fixedCulture = CultureInfo.GetCultureInfo("en-US");
        Thread.CurrentThread.CurrentCulture = fixedCulture;
        Thread.CurrentThread.CurrentUICulture = fixedCulture;
        culture = fixedCulture.Name;
    }

    /// <summary>
    /// Called before objectives.Insert(at, ...): every stored objective number from at on goes
    /// up by one, so the links keep pointing at the same objectives.
    /// </summary>
    public void ShiftNeededForObjectiveAllInsert(int at)
    {
        ShiftNeededForObjectiveAll(at, true);
    }

    /// <summary>
    /// Called before objectives.RemoveAt(v): stored numbers above v go down by one, links to v
    /// are dropped, and a Remove_After or Survive_Number of v becomes 0.
    /// </summary>
    public void ShiftNeededForObjectiveAllDelete(int v)
    {
        ShiftNeededForObjectiveAll(v, false);
    }

    /// <summary>
    /// Renumbers the links of every actor, vehicle, prop and pickup of every objective for an
    /// insert at v (insert true) or a delete of v.
    /// </summary>
    void ShiftNeededForObjectiveAll(int v, bool insert)
    {
        foreach (Objective objective in objectives)
        {
            foreach (Actors a in objective.mission_Actors)
            {
                ShiftObjectiveNumbers(a.NeddedForObjectiveFollowActor, v, insert);
                ShiftObjectiveNumbers(a.NeededForObjectiveHint, v, insert);
                ShiftObjectiveNumbers(a.NeededForObjectiveSetPlayerActor, v, insert);
                ShiftObjectiveNumbers(a.NeededForObjectiveGoToActor, v, insert);
                ShiftObjectiveNumbers(a.NeededForObjectiveCutscene, v, insert);
                a.NeededForSetPlayerActorTask.RemoveAll(t => !insert && t.ObjectiveNumber == v);
                foreach (ActorNeededForSetPlayerActor t in a.NeededForSetPlayerActorTask)
                {
                    t.ObjectiveNumber = ShiftedObjectiveNumber(t.ObjectiveNumber, v, insert);
                }
                a.Remove_After = ShiftedOptionalObjectiveNumber(a.Remove_After, v, insert);
                a.Survive_Number = ShiftedOptionalObjectiveNumber(a.Survive_Number, v, insert);
            }

            foreach (Vec vec in objective.mission_Vehicles)
            {
                vec.NeededForActors.RemoveAll(n => !insert && n.ObjectiveNumber == v);
                foreach (VehicleNeededForActor n in vec.NeededForActors)
                {
                    n.ObjectiveNumber = ShiftedObjectiveNumber(n.ObjectiveNumber, v, insert);
                }
                vec.NeededForObjectives.RemoveAll(n => !insert && n.ObjectiveNumber == v);
                foreach (VehicleNeededForObjective n in vec.NeededForObjectives)
                {
                    n.ObjectiveNumber = ShiftedObjectiveNumber(n.ObjectiveNumber, v, insert);
                }
                vec.NeededForSetPlayerActor.RemoveAll(n => !insert && n.ObjectiveNumber == v);
                foreach (VehicleNeededForSetPlayerActor n in vec.NeededForSetPlayerActor)
                {
                    n.ObjectiveNumber = ShiftedObjectiveNumber(n.ObjectiveNumber, v, insert);
                }
                ShiftObjectiveNumbers(vec.NeededForObjectiveHint, v, insert);
                ShiftObjectiveNumbers(vec.NeededForObjectiveCutscene, v, insert);
                vec.Remove_After = ShiftedOptionalObjectiveNumber(vec.Remove_After, v, insert);
                vec.Survive_Number = ShiftedOptionalObjectiveNumber(vec.Survive_Number, v, insert);
            }

            foreach (MissionProp p in objective.mission_Props)
            {
                // NeededForObjectiveType runs parallel to NeededForObjectiveNumber, so an entry
                // dropped from one is dropped from the other.
                for (int i = p.NeededForObjectiveNumber.Count - 1; i >= 0; i--)
                {
                    if (!insert && p.NeededForObjectiveNumber[i] == v)
                    {
                        p.NeededForObjectiveNumber.RemoveAt(i);
                        if (i < p.NeededForObjectiveType.Count)
                        {
                            p.NeededForObjectiveType.RemoveAt(i);
                        }
                    }
                    else
                    {
                        p.NeededForObjectiveNumber[i] = ShiftedObjectiveNumber(p.NeededForObjectiveNumber[i], v, insert);
                    }
                }
                p.Needed_For_Prop_Objective.RemoveAll(n => !insert && n.ObjectiveNumber == v);
                foreach (NeededForPropObjective n in p.Needed_For_Prop_Objective)
                {
                    n.ObjectiveNumber = ShiftedObjectiveNumber(n.ObjectiveNumber, v, insert);
                }
            }

            foreach (MissionPickupProp p in objective.mission_Pickup_Props)
            {
                p.Needed_For_Pickup_Prop_Objective.RemoveAll(n => !insert && n.ObjectiveNumber == v);
                foreach (NeededForPickupPropObjective n in p.Needed_For_Pickup_Prop_Objective)
                {
                    n.ObjectiveNumber = ShiftedObjectiveNumber(n.ObjectiveNumber, v, insert);
                }
            }
        }
    }

    /// <summary>
    /// Renumbers a list of objective numbers; for a delete, entries equal to v are dropped.
    /// </summary>
    void ShiftObjectiveNumbers(List<int> numbers, int v, bool insert)
    {
        numbers.RemoveAll(n => !insert && n == v);
        for (int i = 0; i < numbers.Count; i++)
        {
            numbers[i] = ShiftedObjectiveNumber(numbers[i], v, insert);
        }
    }

    /// <summary>
    /// The number objective n gets: for an insert at v, n + 1 from v on; for a delete of v,
    /// n - 1 above v.
    /// </summary>
    int ShiftedObjectiveNumber(int n, int v, bool insert)
    {
        if (insert)
        {
            return n >= v ? n + 1 : n;
        }
        return n > v ? n - 1 : n;
    }

    /// <summary>
    /// As ShiftedObjectiveNumber for Remove_After and Survive_Number, where 0 means none: 0
    /// stays 0, and the deleted objective v becomes 0.
    /// </summary>
    int ShiftedOptionalObjectiveNumber(int n, int v, bool insert)
    {
        if (n <= 0)
        {
            return n;
        }
        if (!insert && n == v)
        {
            return 0;
        }
        return ShiftedObjectiveNumber(n, v, insert);
    }

    /// <summary>
    /// Each edit tick: the ring goes 5 metres ahead of the player, facing the player's heading;
    /// its prop is moved there and its marker drawn in ringcolor. Previews follow the ring and
    /// go when their menu closes.
    /// </summary>
    public void SetPlacementPos()
    {
        Ped player = Game.Player.Character;
        Spawn_Rotaion = player.Heading;
        // Heading 0 faces +Y and 90 faces -X, so forward is (-sin h, cos h, 0).
        double radians = Spawn_Rotaion * System.Math.PI / 180.0;
        Vector3 forward = new Vector3((float)-System.Math.Sin(radians), (float)System.Math.Cos(radians), 0f);
        Spawn_loc = player.Position + forward * 5f;

        if (PlacementRing == null || !PlacementRing.Exists())
        {
            PlacementRing = World.CreateProp(LoadModel("prop_mp_placement_sm"), Spawn_loc, new Vector3(0f, 0f, Spawn_Rotaion), false, false);
            PlacementRing.HasCollision = false;
            PlacementRing.IsPersistent = true;
        }
        PlacementRing.Position = Spawn_loc;
        PlacementRing.Heading = Spawn_Rotaion;

        World.DrawMarker(MarkerType.HorizontalCircleSkinny, Spawn_loc, Vector3.Zero, Vector3.Zero, new Vector3(1f, 1f, 1f), ringcolor);

        PlayerModelPreview = KeepPreview(PlayerModelPreview, PlayerMunu);
        ActorModelPreview = KeepPreview(ActorModelPreview, ActorsMunu);
        VehicleModelPreview = KeepPreview(VehicleModelPreview, VehiclesMunu);
        PropModelPreview = KeepPreview(PropModelPreview, PropsMunu);
        PickupModelPreview = KeepPreview(PickupModelPreview, PickupsMunu);
        KillActorPickupModelPreview = KeepPreview(KillActorPickupModelPreview, KillActorsPropertiesMunu);
    }

    /// <summary>
    /// Deletes the preview when its menu is closed (returning null); otherwise moves it to the
    /// ring.
    /// </summary>
    Entity KeepPreview(Entity preview, UIMenu menu)
    {
        if (preview == null)
        {
            return null;
        }
        if (!menu.Visible)
        {
            preview.Delete();
            return null;
        }
        preview.Position = Spawn_loc;
        preview.Heading = Spawn_Rotaion;
        return preview;
    }

    /// <summary>
    /// Shows the first objective whose link is missing as a red subtitle: an actor, vehicle,
    /// pickup or prop that no entity of any objective is linked to. Changes no data.
    /// </summary>
    public void CheckForObjectiveErrors()
    {
        for (int i = 0; i < objectives.Count; i++)
        {
            Objective o = objectives[i];
            string missing = "";
            if ((o.Type == "Follow_Actor" || o.Type == "GoTo_Actor"
                || (o.Type == "Hint_Objective" && o.Hint_Use_Actor)
                || (o.Type == "Cutscenes_Objective" && (o.Cutscenes_Point_At_Actor || o.Cutscenes_Follow_Actor)))
                && !ObjectiveHasLink(i, o.Type))
            {
                missing = "Actor";
            }
            else if ((o.Type == "Enter_Vehicle" || o.Type == "Destroy_Vehicle") && !ObjectiveHasLink(i, o.Type))
            {
                missing = "Vehicle";
            }
            else if (o.Type == "Collect_Pickup" && !ObjectiveHasLink(i, o.Type))
            {
                missing = "Pickup";
            }
            else if (o.Type == "Prop_Objective" && !ObjectiveHasLink(i, o.Type))
            {
                missing = "Prop";
            }

            if (missing != "")
            {
                UI.ShowSubtitle("~r~Objective " + i + " " + o.Type + ": Add A " + missing + " First", 1);
                return;
            }
        }
    }

    /// <summary>
    /// True when an actor, vehicle, pickup or prop of any objective is linked to objective i
    /// through the list that objectives of the given type use.
    /// </summary>
    bool ObjectiveHasLink(int i, string type)
    {
        foreach (Objective o in objectives)
        {
            foreach (Actors a in o.mission_Actors)
            {
                if ((type == "Follow_Actor" && a.NeddedForObjectiveFollowActor.Contains(i))
                    || (type == "GoTo_Actor" && a.NeededForObjectiveGoToActor.Contains(i))
                    || (type == "Hint_Objective" && a.NeededForObjectiveHint.Contains(i))
                    || (type == "Cutscenes_Objective" && a.NeededForObjectiveCutscene.Contains(i)))
                {
                    return true;
                }
            }
            foreach (Vec vec in o.mission_Vehicles)
            {
                if ((type == "Enter_Vehicle" || type == "Destroy_Vehicle") && vec.NeededForObjectives.Any(n => n.ObjectiveNumber == i))
                {
                    return true;
                }
            }
            foreach (MissionPickupProp p in o.mission_Pickup_Props)
            {
                if (type == "Collect_Pickup" && p.Needed_For_Pickup_Prop_Objective.Any(n => n.ObjectiveNumber == i))
                {
                    return true;
                }
            }
            foreach (MissionProp p in o.mission_Props)
            {
                if (type == "Prop_Objective" && p.Needed_For_Prop_Objective.Any(n => n.ObjectiveNumber == i))
                {
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Previews the player picker's model at the ring and gives the start point's ped that
    /// model: the ped is replaced by one of the new model at the same place, set up as
    /// LoadMission builds it.
    /// </summary>
    public void SetPlayerModel()
    {
        PlayerModelPreview = ShowPreview(PlayerModelPreview, PlayerSelectButton, m => World.CreatePed(m, Spawn_loc, Spawn_Rotaion));

        if (objectives.Count > 0 && objectives[0].Player_Start_Ped != null)
        {
            MissionPlayer start = objectives[0].Player_Start_Ped;
            string modelName = PickerModelName(PlayerSelectButton);
            Vector3 position = start.missionPlayer.Position;
            float heading = start.missionPlayer.Heading;
            start.missionPlayer.Delete();

            start.missionPlayer = World.CreatePed(LoadModel(modelName), position, heading);
            SetUpStartPed(start.missionPlayer);
            foreach (WeaponHash weapon in start.Weapon_Collection)
            {
                start.missionPlayer.Weapons.Give(weapon, 999999, true, true);
            }
            start.model = modelName;
        }
    }

    /// <summary>
    /// Previews the actor picker's model at the ring.
    /// </summary>
    public void SetActorModel()
    {
        ActorModelPreview = ShowPreview(ActorModelPreview, ActorSelectButton, m => World.CreatePed(m, Spawn_loc, Spawn_Rotaion));
    }

    /// <summary>
    /// Previews the vehicle picker's model at the ring.
    /// </summary>
    public void SetTempVehicleModel()
    {
        VehicleModelPreview = ShowPreview(VehicleModelPreview, VehicleSelectButton, m => World.CreateVehicle(m, Spawn_loc, Spawn_Rotaion));
    }

    /// <summary>
    /// Previews the prop picker's model at the ring.
    /// </summary>
    public void SetTempPropModel()
    {
        PropModelPreview = ShowPreview(PropModelPreview, PropsSelectButton, m => World.CreateProp(m, Spawn_loc, new Vector3(0f, 0f, Spawn_Rotaion), false, false));
    }

    /// <summary>
    /// Previews the pickup picker's model at the ring.
    /// </summary>
    public void SetTempPickupModel()
    {
        PickupModelPreview = ShowPreview(PickupModelPreview, PickupsSelectButton, m => World.CreateProp(m, Spawn_loc, new Vector3(0f, 0f, Spawn_Rotaion), false, false));
    }

    /// <summary>
    /// Previews the kill-actors pickup model at the ring and stores it as the pickup the
    /// edited Kill_Actors objective drops.
    /// </summary>
    public void SetTempKillActorPickupModel()
    {
        KillActorPickupModelPreview = ShowPreview(KillActorPickupModelPreview, KillActorsPickupCategoryListButton, m => World.CreateProp(m, Spawn_loc, new Vector3(0f, 0f, Spawn_Rotaion), false, false));
        if (KillActorsProperttIndex < objectives.Count)
        {
            objectives[KillActorsProperttIndex].Droped_Pickup_Model = PickerModelName(KillActorsPickupCategoryListButton);
        }
    }

    /// <summary>
    /// The model name the picker shows: the current item of its current category.
    /// </summary>
    string PickerModelName(CategoryListSelector picker)
    {
        return picker.ItemsItems[picker.CategoryIndex][picker.ItemsItemsIndex[picker.CategoryIndex]].ToString();
    }

    /// <summary>
    /// Requests the model and waits until it is loaded.
    /// </summary>
    Model LoadModel(string name)
    {
        Model model = new Model(name);
        model.Request(250);
        if (model.IsInCdImage && model.IsValid)
        {
            while (!model.IsLoaded) Script.Wait(50);
        }
        return model;
    }

    /// <summary>
    /// Deletes the old preview, loads the picker's model and creates the new preview at the
    /// ring with create; the preview has no collision and does not move.
    /// </summary>
    Entity ShowPreview(Entity oldPreview, CategoryListSelector picker, Func<Model, Entity> create)
    {
        if (oldPreview != null)
        {
            oldPreview.Delete();
        }
        Model model = LoadModel(PickerModelName(picker));
        Entity preview = create(model);
        if (preview != null)
        {
            preview.HasCollision = false;
            preview.FreezePosition = true;
        }
        model.MarkAsNoLongerNeeded();
        return preview;
    }

    /// <summary>
    /// Each edit tick: choosing a mission in LoadMissionsMenu replaces the edited objectives
    /// with that mission's (LoadMission), rebuilds the objective menus and closes the menu.
    /// </summary>
    public void ProcessLoadMissionsMenuButtons()
    {
        if (!LoadMissionsMenu.Visible || !LoadMissionsMenu.HasControlJustBeenPressed(UIMenu.MenuControls.Select))
        {
            return;
        }

        for (int i = 0; i < LoadMissionsMenu.MenuItems.Count; i++)
        {
            if (LoadMissionsMenu.MenuItems[i].Selected)
            {
                DeleteMissionEntities();
                // Emptying the menus here makes the rebuild below relabel them even when the
                // loaded mission has as many objectives as the old one.
                RefreshObjectiveMenus();

                TITLE = LoadMissionsMenu.MenuItems[i].Text;
                LoadMission();
                RefreshObjectiveMenus();
                SelectedObjective = objectives.Count - 1;

                // LoadMission disables both items while it runs.
                LoadMissions.Enabled = true;
                ExitEditMode.Enabled = true;
                LoadMissionsMenu.Visible = false;
                return;
            }
        }
    }

    /// <summary>
    /// Keeps the edit and delete menus at one item per objective ("i Type") and the objective
    /// number lists of InsertObjective (1..Count) and AddActorToObjective (0..Count-1) in step
    /// with objectives. Nothing is rebuilt while the counts match.
    /// </summary>
    public void RefreshObjectiveMenus()
    {
        RefreshObjectiveMenu(EditObjectivesMissionsMenu);
        RefreshObjectiveMenu(DeleteObjectivesMissionsMenu);
        // An insert puts the new objective at the chosen number and then steps Index on by one,
        // so the list goes one past the last objective: after an insert at the last number,
        // Index + 1 still names a position.
        RefreshObjectiveNumbers(InsertObjective, 1, System.Math.Max(objectives.Count, 1));
        RefreshObjectiveNumbers(AddActorToObjective, 0, System.Math.Max(objectives.Count - 1, 0));
    }

    /// <summary>
    /// Rebuilds the menu's items as "i Type" when their count differs from objectives.Count,
    /// keeping the selection in range.
    /// </summary>
    void RefreshObjectiveMenu(UIMenu menu)
    {
        if (menu.MenuItems.Count == objectives.Count)
        {
            return;
        }
        int selection = menu.CurrentSelection;
        menu.MenuItems.Clear();
        for (int i = 0; i < objectives.Count; i++)
        {
            menu.AddItem(new UIMenuItem(i + " " + objectives[i].Type));
        }
        menu.CurrentSelection = System.Math.Max(0, System.Math.Min(selection, objectives.Count - 1));
    }

    /// <summary>
    /// Gives the list item the numbers first..last when it holds other values, keeping its Index
    /// in range.
    /// </summary>
    void RefreshObjectiveNumbers(UIMenuListItem list, int first, int last)
    {
        int count = last - first + 1;
        if (list.Items.Count == count && Equals((object)list.Items[0], first))
        {
            return;
        }
        int index = list.Index;
        list.Items = Enumerable.Range(first, count).Cast<dynamic>().ToList();
        list.Index = System.Math.Min(index, count - 1);
    }
}
