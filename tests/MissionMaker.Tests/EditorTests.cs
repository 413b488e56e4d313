/*
 * Drives the mission editor the way a user would. Each test opens a ScriptRun in a using block, so
 * it is disposed when the test ends, and sends it keys, menu choices and Ticks. It then checks the
 * objective list, which menus are visible, the text on screen and the entities in World. The two
 * static helpers build shared starting points, and later assertions depend on the links they set
 * up. The order of steps matters: a start point is placed before any other objective is added, and
 * a Tick runs before list items or the edit menu are read, so that their items reflect the current
 * objectives.
 */
using System.Linq;
using AMLSNativeUI;
using GTA;
using GTA.Math;
using Xunit;

/// <summary>
/// The editor's jobs, driven through the menus as the user drives them.
/// </summary>
public class EditorTests
{
    [Fact]
    public void F10OpensTheMainMenuAndItsItemsNavigate()
    {
        using (var run = new ScriptRun())
        {
            UIMenu main = run.Get<UIMenu>("MainMenu");
            // The Tick after the key-down lets the script handle F10 before the main menu's
            // visibility and title are checked.
            run.Script.DoKeyDown(System.Windows.Forms.Keys.F10);
            run.Tick();
            Assert.True(main.Visible);
            Assert.True(run.Shows("Mission Maker"));

            // One step down from the first item lands on PlayMissionButton. Stepping back up and
            // accepting picks the first item, which the next asserts show enters edit mode and
            // opens EditModeMenu.
            run.Press(Control.FrontendDown);
            Assert.True(run.Get<UIMenuItem>("PlayMissionButton").Selected);
            run.Press(Control.FrontendUp);
            run.Press(Control.FrontendAccept);
            Assert.True(run.Get<bool>("Edit_Mode"));
            Assert.True(run.Get<UIMenu>("EditModeMenu").Visible);

            // A second F10 while in edit mode hides EditModeMenu, so the key toggles the menus
            // rather than only opening them.
            run.Script.DoKeyDown(System.Windows.Forms.Keys.F10);
            run.Tick();
            Assert.False(run.Get<UIMenu>("EditModeMenu").Visible);
        }
    }

    [Fact]
    public void PlacesTheStartPointAtTheRingAndMovesItThere()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            Assert.Equal("Player_Start", run.Objectives.Single().Type);
            Ped start = run.Objectives[0].Player_Start_Ped.missionPlayer;
            Assert.Equal(run.Get<Vector3>("Spawn_loc"), start.Position);

            // The player moves 100 units away before PlayerStartButton is chosen again. The
            // existing start ped must follow the ring to Spawn_loc, within 10 units of the player,
            // and no second Player_Start objective may be added.
            run.Player.Position = new Vector3(100, 0, 0);
            run.Choose("PlayerMunu", "PlayerStartButton");
            Assert.Single(run.Objectives);
            Assert.Equal(run.Get<Vector3>("Spawn_loc"), start.Position);
            Assert.True(start.Position.DistanceTo(run.Player.Position) < 10f);
        }
    }

    [Fact]
    public void AddHandlersAskForTheStartPointFirst()
    {
        using (var run = new ScriptRun())
        {
            run.EnterEditMode();
            // With no start point, the checkpoint is refused: the list stays empty and the prompt
            // is shown instead.
            run.AddCheckpoint(Vector3.Zero, "text");
            Assert.Empty(run.Objectives);
            Assert.True(run.Shows("Place A Startpoint First"));
        }
    }

    [Fact]
    public void AddsACheckpointAtTheEndWithItsText()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            // The checkpoint becomes objective 1, after Player_Start. Its text keeps the ~y~ color
            // code as typed, and its position is compared with Spawn_loc, the ring, rather than
            // with the vector passed here. Adding it opens its properties menu directly.
            run.AddCheckpoint(new Vector3(0, 50, 0), "Go ~y~there");
            Objective checkpoint = run.Objectives[1];
            Assert.Equal("Checkpoint", checkpoint.Type);
            Assert.Equal("Go ~y~there", checkpoint.Text);
            Assert.Equal(run.Get<Vector3>("Spawn_loc"), checkpoint.mission_Checkpoint.position);
            Assert.True(run.Get<UIMenu>("CheckpointPropertiesMunu").Visible);
        }
    }

    /// <summary>
    /// Two checkpoints and an actor of objective 1 that objective 2 needs; a checkpoint is then
    /// added after objective 1.
    /// </summary>
    static void ActorNeededByObjectiveTwo(ScriptRun run)
    {
        run.StartPointPlaced();
        run.AddCheckpoint(new Vector3(0, 20, 0), "one");
        run.AddCheckpoint(new Vector3(0, 40, 0), "two");
        // The list item's Index picks the objective number the actor joins. Index 1 puts the actor
        // on Objectives[1], the first checkpoint, as the tests that use this helper read it. The
        // Tick runs before the index is set.
        UIMenuListItem objective = run.Get<UIMenuListItem>("AddActorToObjective");
        run.Tick();
        objective.Index = 1;
        // Choosing the list item itself adds the actor.
        run.Choose("ActorsMunu", objective);
        // The link to objective 2 is written straight into the actor's list, so that inserting or
        // deleting objectives can be checked to renumber it.
        run.Objectives[1].mission_Actors.Single().NeededForObjectiveGoToActor.Add(2);
    }

    [Fact]
    public void InsertsACheckpointAfterTheSelectedObjectiveAndRenumbersTheLinks()
    {
        using (var run = new ScriptRun())
        {
            ActorNeededByObjectiveTwo(run);
            // AddAfter turns on insert mode and enables InsertObjective. The index is found with
            // IndexOf on the value 2, so the test chooses by the item's value, not its position.
            run.Choose("EditModeMenu", "AddAfter");
            UIMenuListItem insert = run.Get<UIMenuListItem>("InsertObjective");
            Assert.True(insert.Enabled);
            insert.Index = insert.Items.IndexOf(2);

            // Inserting at value 2 turns [start, one, two] into [start, one, between, two]. The
            // actor's GoToActor link to "two" moves from 2 to 3, and the insert list now selects
            // 3, so a further insert lands after "between".
            run.AddCheckpoint(new Vector3(0, 30, 0), "between");
            Assert.Equal(new[] { "one", "between", "two" }, run.Objectives.Skip(1).Select(o => o.Text));
            Assert.Equal(new[] { 3 }, run.Objectives[1].mission_Actors[0].NeededForObjectiveGoToActor);
            Assert.Equal(3, (int)insert.IndexToItem(insert.Index));
        }
    }

    [Fact]
    public void AddsAnActorToTheChosenObjectiveAndTogglesItsSeat()
    {
        using (var run = new ScriptRun())
        {
            ActorNeededByObjectiveTwo(run);
            Actors actor = run.Objectives[1].mission_Actors.Single();
            // The new actor stands at the ring, within 1 unit of Spawn_loc.
            Assert.True(actor.actor.Position.DistanceTo(run.Get<Vector3>("Spawn_loc")) <= 1f);
            Assert.True(run.Get<UIMenu>("ActorsPropertiesMunu").Visible);

            // The seat list must be enabled exactly when ActorSetInVehicle is checked. The value
            // saved before the toggle proves the choice actually flipped it, rather than the two
            // values already matching.
            UIMenuListItem seat = run.Get<UIMenuListItem>("ActorSeatIndexButton");
            bool before = seat.Enabled;
            run.Choose("ActorsMunu", "ActorSetInVehicle");
            Assert.Equal(run.Get<UIMenuCheckboxItem>("ActorSetInVehicle").Checked, seat.Enabled);
            Assert.NotEqual(before, seat.Enabled);
        }
    }

    /// <summary>
    /// Each row gives the add menu, its add item, the Type string the new objective gets, and the
    /// properties menu that must open.
    /// </summary>
    [Theory]
    [InlineData("FollowActorMunu", "AddFollowActor", "Follow_Actor", "FollowActorPropertiesMunu")]
    [InlineData("CutscenesObjectiveMunu", "AddCutscenesObjective", "Cutscenes_Objective", "CutscenesObjectivePropertiesMunu")]
    [InlineData("MissionSettingsObjectiveMunu", "AddMissionSettingsObjective", "Mission_Settings_Objective", "MissionSettingsObjectivePropertiesMunu")]
    [InlineData("SetPlayerActorObjectiveMunu", "AddSetPlayerActorObjective", "Set_Player_Actor_Objective", "SetPlayerActorObjectivePropertiesMunu")]
    [InlineData("RandomSpawnMunu", "AddRandomSpawn", "Random_Spawn_Objective", "RandomSpawnPropertiesMunu")]
    public void AddsEachObjectiveTypeAndOpensItsProperties(string menu, string item, string type, string properties)
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            // The objective text is queued before Choose, because the add handler takes its text
            // while the choice is handled.
            Frame.QueueInput("objective text");
            run.Choose(menu, item);
            Assert.Equal(type, run.Objectives.Last().Type);
            // A count of 2 is the start point plus the one new objective, so none of these types
            // adds extra objectives.
            Assert.Equal(2, run.Objectives.Count);
            Assert.True(run.Get<UIMenu>(properties).Visible);
        }
    }

    [Fact]
    public void ChoosingAnObjectiveInTheEditMenuOpensItsPropertiesWithItsValues()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            run.AddCheckpoint(new Vector3(0, 20, 0), "one");
            run.AddCheckpoint(new Vector3(0, 40, 0), "two");
            UIMenuListItem trigger = run.Get<UIMenuListItem>("CheckpointPropertiesTriggerDistance");
            // The trigger distance is set to the third value of the properties list. Opening the
            // menu must then select index 2 from the stored value.
            run.Objectives[1].mission_Checkpoint.triggerDistance = (float)trigger.Items[2];

            UIMenu edit = run.Get<UIMenu>("EditObjectivesMissionsMenu");
            // After a Tick the edit menu lists each objective as its number and Type.
            run.Tick();
            Assert.Equal(new[] { "0 Player_Start", "1 Checkpoint", "2 Checkpoint" }, edit.MenuItems.Select(i => i.Text));
            run.Choose("EditObjectivesMissionsMenu", edit.MenuItems[1]);
            Assert.True(run.Get<UIMenu>("CheckpointPropertiesMunu").Visible);
            // CheckpointProperttIndex records which objective the open properties menu edits.
            Assert.Equal(1, run.Get<int>("CheckpointProperttIndex"));
            Assert.Equal(2, trigger.Index);

            // A vehicle on objective 0 that objective 1 needs, stored at index 0 of that list.
            // Highlighting Remove must then warn where the dependency spawns, as "Spawns on 0
            // Index 0".
            var vehicle = new Vec("adder", run.Get<Vector3>("Spawn_loc"), 0f);
            vehicle.NeededForObjectives.Add(new VehicleNeededForObjective(1, 0));
            run.Objectives[0].mission_Vehicles.Add(vehicle);
            UIMenu properties = run.Get<UIMenu>("CheckpointPropertiesMunu");
            properties.CurrentSelection = properties.MenuItems.IndexOf(run.Get<UIMenuItem>("CheckpointPropertiesRemove"));
            run.Tick();
            Assert.True(run.Shows("Spawns on 0 Index 0"));
        }
    }

    [Fact]
    public void ChoosingAnObjectiveInTheDeleteMenuRemovesItAndRenumbersTheLaterLinks()
    {
        using (var run = new ScriptRun())
        {
            ActorNeededByObjectiveTwo(run);
            // The hint link points at objective 1, the one being deleted, so it must be dropped.
            // The GoToActor link to 2 must become 1.
            run.Objectives[1].mission_Actors[0].NeededForObjectiveHint.Add(1);
            MoveActorToObjectiveTwo(run);
            UIMenu delete = run.Get<UIMenu>("DeleteObjectivesMissionsMenu");
            run.Tick();
            // MenuItems[1] is objective 1. After the delete, "two" shifts to index 1 and the
            // delete menu is rebuilt with two items.
            run.Choose("DeleteObjectivesMissionsMenu", delete.MenuItems[1]);

            Assert.Equal(new[] { "Player_Start", "Checkpoint" }, run.Objectives.Select(o => o.Type));
            Assert.Equal("two", run.Objectives[1].Text);
            Actors actor = run.Objectives[1].mission_Actors.Single();
            Assert.Equal(new[] { 1 }, actor.NeededForObjectiveGoToActor);
            Assert.Empty(actor.NeededForObjectiveHint);
            Assert.Equal(new[] { "0 Player_Start", "1 Checkpoint" }, delete.MenuItems.Select(i => i.Text));
        }
    }

    /// <summary>
    /// The actor of objective 1 moves to objective 2, so that deleting objective 1 keeps it.
    /// </summary>
    static void MoveActorToObjectiveTwo(ScriptRun run)
    {
        // Objective 1's actor list is emptied and the same actor appended to objective 2's.
        Actors actor = run.Objectives[1].mission_Actors[0];
        run.Objectives[1].mission_Actors.Clear();
        run.Objectives[2].mission_Actors.Add(actor);
    }

    [Fact]
    public void TheOverlayCountsObjectivesAndTheRingFollowsThePlayer()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            run.AddCheckpoint(new Vector3(0, 20, 0), "one");
            run.Tick();
            // With Player_Start and one checkpoint, the overlay reads a count of 1.
            Assert.True(run.Shows("objectives count = 1"));

            UIMenu atRing = run.Get<UIMenu>("CheckpointsAddEditDeleteMunu");
            // All menus close and only the ring menu opens, with GoToDeleteCheckpoints
            // highlighted. Highlighting it alone sets the delete prompt and turns the ring red.
            run.Get<MenuPool>("_menuPool").CloseAllMenus();
            atRing.Visible = true;
            atRing.CurrentSelection = atRing.MenuItems.IndexOf(run.Get<UIMenuItem>("GoToDeleteCheckpoints"));
            run.Tick();
            Assert.True(run.Shows("Select To Delete Checkpoint. Objective 1"));
            Assert.Equal(System.Drawing.Color.Red, run.Get<System.Drawing.Color>("ringcolor"));

            // The player stands at (200,300,10) facing heading 90. The ring must sit 5 units away
            // (to three decimals) at a smaller X, and Spawn_Rotaion takes the heading. A placement
            // prop must lie within 1 unit of the ring.
            run.Player.Position = new Vector3(200, 300, 10);
            run.Player.Heading = 90;
            run.Tick();
            Vector3 ring = run.Get<Vector3>("Spawn_loc");
            Assert.Equal(5f, ring.DistanceTo(run.Player.Position), 3);
            Assert.True(ring.X < 200);
            Assert.Equal(90f, run.Get<float>("Spawn_Rotaion"));
            Assert.Contains(World.GetNearbyProps(ring, 1f), p => p.Model.Hash == new Model("prop_mp_placement_sm").Hash);
        }
    }

    [Fact]
    public void ThePlayerPickerPreviewsAtTheRingAndChangesTheStartPed()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            CategoryListSelector picker = run.Get<CategoryListSelector>("PlayerSelectButton");
            // The category button is chosen and FrontendRight steps to the next item. The picked
            // model is read from the current category at that category's own item index.
            run.Choose("PlayerMunu", picker.CategoryItemButton);
            run.Press(Control.FrontendRight);
            string model = picker.ItemsItems[picker.CategoryIndex][picker.ItemsItemsIndex[picker.CategoryIndex]].ToString();

            // The start objective's model name, its ped's model hash and a ped standing at the
            // ring all follow the picked model.
            Assert.Equal(model, run.Objectives[0].Player_Start_Ped.model);
            Assert.Equal(new Model(model).Hash, run.Objectives[0].Player_Start_Ped.missionPlayer.Model.Hash);
            Assert.Contains(World.GetAllPeds(), p => p.Model.Hash == new Model(model).Hash && p.Position == run.Get<Vector3>("Spawn_loc"));
        }
    }

    [Fact]
    public void AnObjectiveWithoutItsActorIsFlaggedUntilOneIsLinked()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            Frame.QueueInput("follow him");
            // A Follow_Actor objective with no actor linked. Once the menus close, a Tick must
            // show the warning naming objective 1 and its type.
            run.Choose("FollowActorMunu", "AddFollowActor");
            run.Get<MenuPool>("_menuPool").CloseAllMenus();
            run.Tick();
            Assert.True(run.Shows("Objective 1 Follow_Actor: Add A Actor First"));

            UIMenuListItem objective = run.Get<UIMenuListItem>("AddActorToObjective");
            // Index 0 puts the actor on objective 0. Linking it to objective 1 through
            // NeddedForObjectiveFollowActor must clear the warning, and no line may start with the
            // red code ~r~.
            objective.Index = 0;
            run.Choose("ActorsMunu", objective);
            run.Objectives[0].mission_Actors[0].NeddedForObjectiveFollowActor.Add(1);
            run.Get<MenuPool>("_menuPool").CloseAllMenus();
            run.Tick();
            Assert.DoesNotContain(Frame.Lines, line => line.StartsWith("~r~"));
            Assert.False(run.Shows("Add A Actor First"));
        }
    }

    [Fact]
    public void TheKillActorsPickupPickerStoresItsModelInTheEditedObjective()
    {
        using (var run = new ScriptRun())
        {
            run.StartPointPlaced();
            // The Kill_Actors objective is added straight to the list, without the menus, then
            // opened through the edit menu as objective 1.
            run.Objectives.Add(new Objective("Kill_Actors") { DropPickups = true });
            UIMenu edit = run.Get<UIMenu>("EditObjectivesMissionsMenu");
            run.Tick();
            run.Choose("EditObjectivesMissionsMenu", edit.MenuItems[1]);
            Assert.True(run.Get<UIMenu>("KillActorsPropertiesMunu").Visible);

            CategoryListSelector picker = run.Get<CategoryListSelector>("KillActorsPickupCategoryListButton");
            // FrontendRight steps the pickup picker. The picked model must be stored in the edited
            // objective's Droped_Pickup_Model and shown as a prop at the ring.
            run.Choose("KillActorsPropertiesMunu", picker.CategoryItemButton, Control.FrontendRight);
            string model = picker.ItemsItems[picker.CategoryIndex][picker.ItemsItemsIndex[picker.CategoryIndex]].ToString();
            Assert.Equal(model, run.Objectives[1].Droped_Pickup_Model);
            Assert.Contains(World.GetNearbyProps(run.Get<Vector3>("Spawn_loc"), 1f), p => p.Model.Hash == new Model(model).Hash);
        }
    }
}
