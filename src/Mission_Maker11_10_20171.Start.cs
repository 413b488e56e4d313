/*
 * Builds the whole menu tree into one pool and sends its selections and checkbox changes to
 * handlers that edit the mission being made. The constructor first creates every menu. It then
 * fills each menu with rows through small local helpers that add a row and return it, so fields
 * hold the exact item objects the handlers later compare by reference; opener rows also bind a
 * submenu, which then opens on selection. Choosing Edit Mode turns on Edit_Mode and player
 * invincibility, and LeaveEditMode undoes both after deleting the placed entities and the ring.
 * The player start is kept as objectives[0], created on the first placement and moved on later
 * ones, and the random spawn properties menu writes every change back into
 * objectives[RandomSpawnProperttIndex]. Saved missions are listed as one row per folder under the
 * missions directory each time the play or load row is chosen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using GTA;
using GTA.Math;
using GTA.Native;
using AMLSNativeUI;

public partial class Mission_Maker11_10_20171 : Script
{
    /// <summary>
    /// Builds every menu and item of the script into _menuPool, binds the submenus so that each
    /// objective menu is reachable from the main menu, and subscribes the handlers. F10 opens and
    /// closes the main menu.
    /// </summary>
    public Mission_Maker11_10_20171()
    {
        // Runs before _menuPool is assigned and before any menu or item of this instance exists,
        // so it runs before any of the menus built below exist.
        CheckCulture();
        // Must exist before the first NewMenu call, since each menu is added to it; OnKeyDown
        // later asks it whether any menu is open and closes them all, which covers exactly the
        // menus registered through NewMenu.
        _menuPool = new MenuPool();

        // Every menu goes through here, so each gets the same "MISSION MAKER" subtitle and is
        // registered in _menuPool; a menu made with new UIMenu directly would be missed by the
        // pool's open check and by CloseAllMenus in OnKeyDown.
        UIMenu NewMenu(string title)
        {
            UIMenu menu = new UIMenu(title, "MISSION MAKER");
            _menuPool.Add(menu);
            return menu;
        }
        // Rows appear in the order these helpers are called, and the returned object is what the
        // handlers compare selectedItem against, so a field must hold the very item that was
        // added, not a fresh one with the same text.
        UIMenuItem NewItem(UIMenu menu, string text)
        {
            UIMenuItem item = new UIMenuItem(text);
            menu.AddItem(item);
            return item;
        }
        // index is the starting position in values, shown until the user changes it; values must
        // be a List<dynamic>, which is why the integer range of the task delete list is cast and
        // copied before it is passed in.
        UIMenuListItem NewList(UIMenu menu, string text, List<dynamic> values, int index)
        {
            UIMenuListItem item = new UIMenuListItem(text, values, index);
            menu.AddItem(item);
            return item;
        }
        // check is only the starting state of the box; later changes arrive through the menu's
        // OnCheckboxChange event where one is subscribed below.
        UIMenuCheckboxItem NewCheck(UIMenu menu, string text, bool check)
        {
            UIMenuCheckboxItem item = new UIMenuCheckboxItem(text, check);
            menu.AddItem(item);
            return item;
        }
        // An item that opens submenu; Back in submenu returns to menu.
        UIMenuItem NewOpener(UIMenu menu, UIMenu submenu, string text)
        {
            // The row is added to menu first and only then bound, so it keeps its place in menu's
            // row order like any other item.
            UIMenuItem item = NewItem(menu, text);
            // After binding, selecting the row opens submenu with no handler code; the handlers
            // below only act on an opener when they must prepare its submenu, as with the play and
            // load lists.
            menu.BindMenuToItem(submenu, item);
            return item;
        }

        //##########################MENUS#########################################################
        MainMenu = NewMenu("Mission Maker");
        // All menus are created before any row, so an opener can bind any menu whatever its place
        // in this list; MainMenu's rows need EditModeMenu and PlayMissionsMenu to exist when they
        // are bound.
        EditModeMenu = NewMenu("Mission Editor");
        PlayMissionsMenu = NewMenu("Play Mission");
        LoadMissionsMenu = NewMenu("Load Mission");
        EditObjectivesMissionsMenu = NewMenu("Edit Objectives");
        DeleteObjectivesMissionsMenu = NewMenu("Delete Objectives");
        PlayerMunu = NewMenu("Player Start");
        CheckpointsMunu = NewMenu("Add Checkpoint");
        CheckpointsAddEditDeleteMunu = NewMenu("Checkpoints At Ring");
        CheckpointPropertiesMunu = NewMenu("Checkpoint Properties");
        ActorsMunu = NewMenu("Actors");
        ActorsPropertiesMunu = NewMenu("Actor Properties");
        ActorsTaskSequenceDeleteMunu = NewMenu("Actor Task Sequence");
        VehiclesMunu = NewMenu("Vehicles");
        VehiclesEditPropertiesMunu = NewMenu("Edit Vehicle Properties");
        VehiclesPositionMunu = NewMenu("Move Vehicle");
        VehiclesDeleteMunu = NewMenu("Delete Vehicle");
        VehiclesPropertiesMunu = NewMenu("Vehicle Properties");
        PropsMunu = NewMenu("Props");
        PickupsMunu = NewMenu("Pickups");
        PickupsDeleteMunu = NewMenu("Delete Pickup");
        KillActorsMunu = NewMenu("Kill Actors");
        KillActorsPropertiesMunu = NewMenu("Kill Actors Properties");
        GoToActorsMunu = NewMenu("Go To Actor");
        GoToActorsPropertiesMunu = NewMenu("Go To Actor Properties");
        EnterVehiclessMunu = NewMenu("Enter Vehicle");
        EnterVehiclePropertiesMunu = NewMenu("Enter Vehicle Properties");
        DestroyVehiclessMunu = NewMenu("Destroy Vehicle");
        DestroyVehiclePropertiesMunu = NewMenu("Destroy Vehicle Properties");
        LeaveAreaMunu = NewMenu("Leave Area");
        LeaveAreaPropertiesMunu = NewMenu("Leave Area Properties");
        TimedSectionMunu = NewMenu("Timed Section");
        TimedSectionPropertiesMunu = NewMenu("Timed Section Properties");
        FollowActorMunu = NewMenu("Follow Actor");
        FollowActorPropertiesMunu = NewMenu("Follow Actor Properties");
        PropObjectiveMunu = NewMenu("Prop Objective");
        PropObjectivePropertiesMunu = NewMenu("Prop Objective Properties");
        CollectPickupsMunu = NewMenu("Collect Pickups");
        CollectPickupsPropertiesMunu = NewMenu("Collect Pickups Properties");
        TimeoutObjectiveMunu = NewMenu("Timeout");
        TimeoutObjectivePropertiesMunu = NewMenu("Timeout Properties");
        HintObjectiveMunu = NewMenu("Hint");
        HintObjectivePropertiesMunu = NewMenu("Hint Properties");
        CutscenesObjectiveMunu = NewMenu("Cutscene");
        CutscenesObjectivePropertiesMunu = NewMenu("Cutscene Properties");
        TeleportObjectiveMunu = NewMenu("Teleport");
        TeleportObjectivePropertiesMunu = NewMenu("Teleport Properties");
        MissionSettingsObjectiveMunu = NewMenu("Mission Settings");
        MissionSettingsObjectivePropertiesMunu = NewMenu("Mission Settings Properties");
        SetPlayerActorObjectiveMunu = NewMenu("Set Player/Actor");
        SetPlayerActorObjectivePropertiesMunu = NewMenu("Set Player/Actor Properties");
        SetPlayerActorPropertiesTaskMunu = NewMenu("Set Player/Actor Task");
        SetPlayerActorTaskPlayTalkingAnimationMunu = NewMenu("Talking Animation");
        DoorControlMunu = NewMenu("Door Control");
        DoorControlPropertiesMunu = NewMenu("Door Control Properties");
        HackMunu = NewMenu("Hack");
        HackPropertiesMunu = NewMenu("Hack Properties");
        SafeCrackingMunu = NewMenu("Safe Cracking");
        SafeCrackingPropertiesMunu = NewMenu("Safe Cracking Properties");
        RandomSpawnMunu = NewMenu("Random Spawn");
        RandomSpawnPropertiesMunu = NewMenu("Random Spawn Properties");

        //##########################MAIN MENU#####################################################
        EditModeButton = NewOpener(MainMenu, EditModeMenu, "Edit Mode");
        // Kept in a field because OnItemSelectMainMenu compares against it to refill
        // PlayMissionsMenu with the saved missions when it is chosen.
        PlayMissionButton = NewOpener(MainMenu, PlayMissionsMenu, "Play Mission");

        //##########################EDITOR MENU###################################################
        NewOpener(EditModeMenu, PlayerMunu, "Player Start Point");
        // Openers whose return value is dropped only open their submenu; the shown handlers never
        // need to recognise these rows, so no field holds them.
        NewOpener(EditModeMenu, CheckpointsMunu, "Checkpoints");
        NewOpener(EditModeMenu, CheckpointsAddEditDeleteMunu, "Checkpoints At Ring");
        NewOpener(EditModeMenu, ActorsMunu, "Actors");
        NewOpener(EditModeMenu, VehiclesMunu, "Vehicles");
        NewOpener(EditModeMenu, PropsMunu, "Props");
        NewOpener(EditModeMenu, PickupsMunu, "Pickups");
        NewOpener(EditModeMenu, KillActorsMunu, "Kill Actors");
        NewOpener(EditModeMenu, GoToActorsMunu, "Go To Actor");
        NewOpener(EditModeMenu, EnterVehiclessMunu, "Enter Vehicle");
        NewOpener(EditModeMenu, DestroyVehiclessMunu, "Destroy Vehicle");
        NewOpener(EditModeMenu, LeaveAreaMunu, "Leave Area");
        NewOpener(EditModeMenu, TimedSectionMunu, "Timed Section");
        NewOpener(EditModeMenu, FollowActorMunu, "Follow Actor");
        NewOpener(EditModeMenu, PropObjectiveMunu, "Prop Objective");
        NewOpener(EditModeMenu, CollectPickupsMunu, "Collect Pickups");
        NewOpener(EditModeMenu, TimeoutObjectiveMunu, "Timeout");
        NewOpener(EditModeMenu, HintObjectiveMunu, "Hint");
        NewOpener(EditModeMenu, CutscenesObjectiveMunu, "Cutscene");
        NewOpener(EditModeMenu, TeleportObjectiveMunu, "Teleport");
        NewOpener(EditModeMenu, MissionSettingsObjectiveMunu, "Mission Settings");
        NewOpener(EditModeMenu, SetPlayerActorObjectiveMunu, "Set Player/Actor");
        NewOpener(EditModeMenu, DoorControlMunu, "Door Control");
        NewOpener(EditModeMenu, HackMunu, "Hack");
        NewOpener(EditModeMenu, SafeCrackingMunu, "Safe Cracking");
        NewOpener(EditModeMenu, RandomSpawnMunu, "Random Spawn");
        NewOpener(EditModeMenu, EditObjectivesMissionsMenu, "Edit Objectives");
        NewOpener(EditModeMenu, DeleteObjectivesMissionsMenu, "Delete Objectives");
        // New objectives go after the selected one while AddAfter is checked; the objective list
        // is usable only then, as the delete code leaves both off together.
        AddAfter = NewCheck(EditModeMenu, "Add After Selected Objective", false);
        // Starts from a copy of ObjectiveSelect made with new List<dynamic>, so this row is not
        // handed the list object ObjectiveSelect refers to; the Remove After Objective row of the
        // actor properties menu is given ObjectiveSelect itself.
        InsertObjective = NewList(EditModeMenu, "Selected Objective", new List<dynamic>(ObjectiveSelect), 0);
        // Disabled to match AddAfter, which starts unchecked; OnCheckboxChangeEditMode switches it
        // with that box.
        InsertObjective.Enabled = false;
        // The title is baked into the row text, so OnItemSelectMainMenu and OnItemSelectEditMode
        // rebuild the text whenever TITLE may have changed.
        TitleButton = NewItem(EditModeMenu, "Title: " + TITLE);
        // Rebuilt only after the author is entered in OnItemSelectEditMode; unlike the title row
        // it is not refreshed on entering edit mode.
        AuthorButton = NewItem(EditModeMenu, "Author: " + Author);
        // The row label never changes; the entered text is shown as the item's Description
        // instead.
        DescriptionButton = NewItem(EditModeMenu, "Description");
        SaveMissionButton = NewItem(EditModeMenu, "Save Mission");
        // Both bound and kept: the binding opens LoadMissionsMenu, and the field lets
        // OnItemSelectEditMode refill that menu from the missions folder on each selection.
        LoadMissions = NewOpener(EditModeMenu, LoadMissionsMenu, "Load Mission");
        // Selecting it runs LeaveEditMode and then closes every menu in the pool.
        ExitEditMode = NewItem(EditModeMenu, "Exit Edit Mode");

        //##########################PLAYER START##################################################
        PlayerStartButton = NewItem(PlayerMunu, "Place Start Point");
        // A picker rather than a single row: it takes the menu itself, and OnItemSelectPlayer
        // reads the chosen model from it through PickerModelName when the start ped is first
        // created.
        PlayerSelectButton = new CategoryListSelector(PlayerMunu, "Player", PedCategories, PlayerModels);
        // Stored as the start ped's Variation string; only "Default" and "Random" make
        // OnItemSelectPlayer apply a native variation call, and only when the ped is created.
        PlayerVARIATIONListItem = NewList(PlayerMunu, "Clothes", Actors_VARIATION, 0);
        // Read by SetPlayerStartSettings with a string cast, as Time Of Day is, so WeatherType and
        // TimesOfDay must hold strings; the wanted, population and traffic rows are cast to int
        // instead.
        WeatherSetting = NewList(PlayerMunu, "Weather", WeatherType, 0);
        TimeOfDaySetting = NewList(PlayerMunu, "Time Of Day", TimesOfDay, 0);
        WantedSetting = NewList(PlayerMunu, "Wanted Level", WantedLevels, 0);
        // Uses the same WantedLevels values as Wanted Level, but starts at index 5 rather than 0.
        MaxWantedSetting = NewList(PlayerMunu, "Max Wanted Level", WantedLevels, 5);
        // Population and Traffic share PopulationLevels and both start at index 3.
        PopulationSetting = NewList(PlayerMunu, "Population", PopulationLevels, 3);
        TrafficSetting = NewList(PlayerMunu, "Traffic", PopulationLevels, 3);
        // These three boxes are copied into the start ped's data by SetPlayerStartSettings each
        // time the start point is placed or moved; No Gangs and Fade In start checked.
        NoGangs = NewCheck(PlayerMunu, "No Gangs", true);
        FadeInOnMissionStart = NewCheck(PlayerMunu, "Fade In On Mission Start", true);
        PoliceIgnorePlayer = NewCheck(PlayerMunu, "Police Ignore Player", false);
        // Components start at drawable/texture 0 (item 1), props at -1, no prop (item 0).
        PlayerCOMPONENT0VARIATIONListItem = NewList(PlayerMunu, "Face", PropCOMPONENT, 1);
        PlayerCOMPONENT0ColorVARIATIONListItem = NewList(PlayerMunu, "Face Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT1VARIATIONListItem = NewList(PlayerMunu, "Head", PropCOMPONENT, 1);
        PlayerCOMPONENT1ColorVARIATIONListItem = NewList(PlayerMunu, "Head Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT2VARIATIONListItem = NewList(PlayerMunu, "Hair", PropCOMPONENT, 1);
        PlayerCOMPONENT2ColorVARIATIONListItem = NewList(PlayerMunu, "Hair Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT3VARIATIONListItem = NewList(PlayerMunu, "Torso", PropCOMPONENT, 1);
        PlayerCOMPONENT3ColorVARIATIONListItem = NewList(PlayerMunu, "Torso Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT4VARIATIONListItem = NewList(PlayerMunu, "Legs", PropCOMPONENT, 1);
        PlayerCOMPONENT4ColorVARIATIONListItem = NewList(PlayerMunu, "Legs Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT5VARIATIONListItem = NewList(PlayerMunu, "Hands", PropCOMPONENT, 1);
        PlayerCOMPONENT5ColorVARIATIONListItem = NewList(PlayerMunu, "Hands Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT6VARIATIONListItem = NewList(PlayerMunu, "Feet", PropCOMPONENT, 1);
        PlayerCOMPONENT6ColorVARIATIONListItem = NewList(PlayerMunu, "Feet Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT7VARIATIONListItem = NewList(PlayerMunu, "Eyes", PropCOMPONENT, 1);
        PlayerCOMPONENT7ColorVARIATIONListItem = NewList(PlayerMunu, "Eyes Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT8VARIATIONListItem = NewList(PlayerMunu, "Accessories", PropCOMPONENT, 1);
        PlayerCOMPONENT8ColorVARIATIONListItem = NewList(PlayerMunu, "Accessories Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT9VARIATIONListItem = NewList(PlayerMunu, "Tasks", PropCOMPONENT, 1);
        PlayerCOMPONENT9ColorVARIATIONListItem = NewList(PlayerMunu, "Tasks Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT10VARIATIONListItem = NewList(PlayerMunu, "Textures", PropCOMPONENT, 1);
        PlayerCOMPONENT10ColorVARIATIONListItem = NewList(PlayerMunu, "Textures Texture", PropCOMPONENT, 1);
        PlayerCOMPONENT11VARIATIONListItem = NewList(PlayerMunu, "Torso2", PropCOMPONENT, 1);
        PlayerCOMPONENT11ColorVARIATIONListItem = NewList(PlayerMunu, "Torso2 Texture", PropCOMPONENT, 1);
        PlayerProp0VARIATIONListItem = NewList(PlayerMunu, "Hat", PropCOMPONENT, 0);
        PlayerProp0ColorVARIATIONListItem = NewList(PlayerMunu, "Hat Texture", PropCOMPONENT, 0);
        PlayerProp1VARIATIONListItem = NewList(PlayerMunu, "Glasses", PropCOMPONENT, 0);
        PlayerProp1ColorVARIATIONListItem = NewList(PlayerMunu, "Glasses Texture", PropCOMPONENT, 0);
        PlayerProp2VARIATIONListItem = NewList(PlayerMunu, "Ears", PropCOMPONENT, 0);
        PlayerProp2ColorVARIATIONListItem = NewList(PlayerMunu, "Ears Texture", PropCOMPONENT, 0);

        //##########################CHECKPOINTS###################################################
        AddCheckpoint = NewItem(CheckpointsMunu, "Add Checkpoint");
        // These rows sit beside AddCheckpoint on the menu whose selections go to
        // OnItemSelectAddCheckpoint; the properties menu further down has its own, separate rows
        // for the same settings.
        CheckpointType = NewList(CheckpointsMunu, "Type", CheckpointTypes, 0);
        CheckpointColor = NewList(CheckpointsMunu, "Color", CheckColors, 0);
        // IndexOf compares with Equals, so CheckColors needs an element equal to Color.White; with
        // none it returns -1, and that -1 reaches the list item as its start index.
        CheckpointIconColor = NewList(CheckpointsMunu, "Icon Color", CheckColors, CheckColors.IndexOf(System.Drawing.Color.White));
        // The boxed values in CheckpointSizes are compared by Equals, so only an element that is
        // the float 2f matches; a double 2.0 would not, and IndexOf would give -1.
        CheckpointSize = NewList(CheckpointsMunu, "Size", CheckpointSizes, CheckpointSizes.IndexOf(2f));
        // Min Height and Max Height draw on the same CheckpointSizes values as Size, starting at
        // 1f and 2f; the properties menu's height rows use that list too.
        CheckpointMinHight = NewList(CheckpointsMunu, "Min Height", CheckpointSizes, CheckpointSizes.IndexOf(1f));
        CheckpointMaxHight = NewList(CheckpointsMunu, "Max Height", CheckpointSizes, CheckpointSizes.IndexOf(2f));
        // Trigger distances come from their own list, again matched as the float 2f; the Follow
        // Actor distance rows further down reuse this list.
        CheckpointTriggerDistance = NewList(CheckpointsMunu, "Trigger Distance", CheckpointTriggerDistances, CheckpointTriggerDistances.IndexOf(2f));
        CheckpointReserved = NewList(CheckpointsMunu, "Reserved", CheckpointReservedList, 0);
        // Play Sound starts checked here but unchecked in the properties menu below.
        PlaySound = NewCheck(CheckpointsMunu, "Play Sound", true);
        CheckpointLoseWantedLevel = NewCheck(CheckpointsMunu, "Lose Wanted Level", false);
        CheckpointStopVehicle = NewCheck(CheckpointsMunu, "Stop Vehicle", false);

        // Rows of the at-ring menu, kept in fields so a selection can be told apart by reference.
        GoToEditCheckpoints = NewItem(CheckpointsAddEditDeleteMunu, "Edit Checkpoint Properties");
        GoToPositionCheckpoints = NewItem(CheckpointsAddEditDeleteMunu, "Move Checkpoint");
        GoToDeleteCheckpoints = NewItem(CheckpointsAddEditDeleteMunu, "Delete Checkpoint");

        // Every row of the properties menu starts at index 0 or unchecked, unlike the add menu's
        // chosen defaults; no row built in this constructor opens this menu.
        CheckpointPropertiesType = NewList(CheckpointPropertiesMunu, "Type", CheckpointTypes, 0);
        CheckpointPropertiesColor = NewList(CheckpointPropertiesMunu, "Color", CheckColors, 0);
        CheckpointPropertiesIconColor = NewList(CheckpointPropertiesMunu, "Icon Color", CheckColors, 0);
        CheckpointPropertiesSize = NewList(CheckpointPropertiesMunu, "Size", CheckpointSizes, 0);
        CheckpointPropertiesHight = NewList(CheckpointPropertiesMunu, "Min Height", CheckpointSizes, 0);
        CheckpointPropertiesMaxHight = NewList(CheckpointPropertiesMunu, "Max Height", CheckpointSizes, 0);
        CheckpointPropertiesTriggerDistance = NewList(CheckpointPropertiesMunu, "Trigger Distance", CheckpointTriggerDistances, 0);
        CheckpointPropertiesReserved = NewList(CheckpointPropertiesMunu, "Reserved", CheckpointReservedList, 0);
        CheckpointPropertiesPlaySound = NewCheck(CheckpointPropertiesMunu, "Play Sound", false);
        CheckpointPropertiesLoseWanted = NewCheck(CheckpointPropertiesMunu, "Lose Wanted Level", false);
        CheckpointPropertiesStopVehicle = NewCheck(CheckpointPropertiesMunu, "Stop Vehicle", false);
        // The Deliver Vehicle boxes and Deliver Prop By Cargobob are five separate checkboxes, so
        // several of them can be checked at the same time.
        CheckpointPropertiesDeliverVehicleOnly = NewCheck(CheckpointPropertiesMunu, "Deliver Vehicle Only", false);
        CheckpointPropertiesDeliverVehicleTrailor = NewCheck(CheckpointPropertiesMunu, "Deliver Vehicle By Trailer", false);
        CheckpointPropertiesDeliverVehicleTowTruck = NewCheck(CheckpointPropertiesMunu, "Deliver Vehicle By Tow Truck", false);
        CheckpointPropertiesDeliverVehicleCargobob = NewCheck(CheckpointPropertiesMunu, "Deliver Vehicle By Cargobob", false);
        CheckpointPropertiesDeliverPropCargobob = NewCheck(CheckpointPropertiesMunu, "Deliver Prop By Cargobob", false);
        CheckpointPropertiesObjectiveText = NewItem(CheckpointPropertiesMunu, "Objective Text");
        CheckpointPropertiesObjectiveFaildText = NewItem(CheckpointPropertiesMunu, "Failed Text");
        CheckpointPropertiesAdd = NewItem(CheckpointPropertiesMunu, "Add Vehicle");
        CheckpointPropertiesRemove = NewItem(CheckpointPropertiesMunu, "Remove Vehicle");
        CheckpointPropertiesPropAdd = NewItem(CheckpointPropertiesMunu, "Add Prop");
        CheckpointPropertiesPropRemove = NewItem(CheckpointPropertiesMunu, "Remove Prop");

        //##########################ACTORS########################################################
        AddActorToObjective = NewList(ActorsMunu, "Add Actor To Objective", new List<dynamic>(ObjectiveSelect), 0);
        ActorSelectButton = new CategoryListSelector(ActorsMunu, "Actor", PedCategories, PlayerModels);
        // The Seat row below starts disabled to match this box's unchecked start; checkbox changes
        // in ActorsMunu go to OnActorSeatIndexCheckboxChange.
        ActorSetInVehicle = NewCheck(ActorsMunu, "Set In Vehicle", false);
        // The same ActorSeatIndex values also serve the Enter Vehicle seat row further down.
        ActorSeatIndexButton = NewList(ActorsMunu, "Seat", ActorSeatIndex, 0);
        ActorSeatIndexButton.Enabled = false;
        // String IndexOf matches by value, so the group list needs an entry spelled exactly
        // "Enemy1" for the row to start there.
        ActorRelationshipGroupListItem = NewList(ActorsMunu, "Relationship Group", Actors_Relationship_Groups, Actors_Relationship_Groups.IndexOf("Enemy1"));
        // WeaponHash.Pistol is boxed as the enum, and a boxed enum equals only a boxed value of
        // the same enum type, so the list needs a WeaponHash element here; a plain number with the
        // same value would not match.
        ActorWeapoButton = NewList(ActorsMunu, "Weapon", WeaponList, WeaponList.IndexOf(WeaponHash.Pistol));
        // New actors start with Add Blip checked, while the properties menu's Add Blip starts
        // unchecked.
        ActorAddBlipCheckbox = NewCheck(ActorsMunu, "Add Blip", true);
        ActorVARIATIONListItem = NewList(ActorsMunu, "Clothes", Actors_VARIATION, 0);
        ActorCOMPONENT0VARIATIONListItem = NewList(ActorsMunu, "Face", PropCOMPONENT, 1);
        ActorCOMPONENT0ColorVARIATIONListItem = NewList(ActorsMunu, "Face Texture", PropCOMPONENT, 1);
        ActorCOMPONENT1VARIATIONListItem = NewList(ActorsMunu, "Head", PropCOMPONENT, 1);
        ActorCOMPONENT1ColorVARIATIONListItem = NewList(ActorsMunu, "Head Texture", PropCOMPONENT, 1);
        ActorCOMPONENT2VARIATIONListItem = NewList(ActorsMunu, "Hair", PropCOMPONENT, 1);
        ActorCOMPONENT2ColorVARIATIONListItem = NewList(ActorsMunu, "Hair Texture", PropCOMPONENT, 1);
        ActorCOMPONENT3VARIATIONListItem = NewList(ActorsMunu, "Torso", PropCOMPONENT, 1);
        ActorCOMPONENT3ColorVARIATIONListItem = NewList(ActorsMunu, "Torso Texture", PropCOMPONENT, 1);
        ActorCOMPONENT4VARIATIONListItem = NewList(ActorsMunu, "Legs", PropCOMPONENT, 1);
        ActorCOMPONENT4ColorVARIATIONListItem = NewList(ActorsMunu, "Legs Texture", PropCOMPONENT, 1);
        ActorCOMPONENT5VARIATIONListItem = NewList(ActorsMunu, "Hands", PropCOMPONENT, 1);
        ActorCOMPONENT5ColorVARIATIONListItem = NewList(ActorsMunu, "Hands Texture", PropCOMPONENT, 1);
        ActorCOMPONENT6VARIATIONListItem = NewList(ActorsMunu, "Feet", PropCOMPONENT, 1);
        ActorCOMPONENT6ColorVARIATIONListItem = NewList(ActorsMunu, "Feet Texture", PropCOMPONENT, 1);
        ActorCOMPONENT7VARIATIONListItem = NewList(ActorsMunu, "Eyes", PropCOMPONENT, 1);
        ActorCOMPONENT7ColorVARIATIONListItem = NewList(ActorsMunu, "Eyes Texture", PropCOMPONENT, 1);
        ActorCOMPONENT8VARIATIONListItem = NewList(ActorsMunu, "Accessories", PropCOMPONENT, 1);
        ActorCOMPONENT8ColorVARIATIONListItem = NewList(ActorsMunu, "Accessories Texture", PropCOMPONENT, 1);
        ActorCOMPONENT9VARIATIONListItem = NewList(ActorsMunu, "Tasks", PropCOMPONENT, 1);
        ActorCOMPONENT9ColorVARIATIONListItem = NewList(ActorsMunu, "Tasks Texture", PropCOMPONENT, 1);
        ActorCOMPONENT10VARIATIONListItem = NewList(ActorsMunu, "Textures", PropCOMPONENT, 1);
        ActorCOMPONENT10ColorVARIATIONListItem = NewList(ActorsMunu, "Textures Texture", PropCOMPONENT, 1);
        ActorCOMPONENT11VARIATIONListItem = NewList(ActorsMunu, "Torso2", PropCOMPONENT, 1);
        ActorCOMPONENT11ColorVARIATIONListItem = NewList(ActorsMunu, "Torso2 Texture", PropCOMPONENT, 1);
        ActorProp0VARIATIONListItem = NewList(ActorsMunu, "Hat", PropCOMPONENT, 0);
        ActorProp0ColorVARIATIONListItem = NewList(ActorsMunu, "Hat Texture", PropCOMPONENT, 0);
        ActorProp1VARIATIONListItem = NewList(ActorsMunu, "Glasses", PropCOMPONENT, 0);
        ActorProp1ColorVARIATIONListItem = NewList(ActorsMunu, "Glasses Texture", PropCOMPONENT, 0);
        ActorProp2VARIATIONListItem = NewList(ActorsMunu, "Ears", PropCOMPONENT, 0);
        ActorProp2ColorVARIATIONListItem = NewList(ActorsMunu, "Ears Texture", PropCOMPONENT, 0);

        // Like the other properties menus, every row here starts at index 0 or unchecked.
        ActorsTaskSequenceRepeatButton = NewCheck(ActorsPropertiesMunu, "Repeat Task Sequence", false);
        ActorPropertiesAddBlipCheckbox = NewCheck(ActorsPropertiesMunu, "Add Blip", false);
        ActorPropertiesShowBlipConeCheckbox = NewCheck(ActorsPropertiesMunu, "Show Blip Cone", false);
        ActorPropertiesInvincableCheckbox = NewCheck(ActorsPropertiesMunu, "Invincible", false);
        ActorPropertiesDieFromHeadShotCheckbox = NewCheck(ActorsPropertiesMunu, "Die From Head Shot", false);
        ActorPropertiesCanExitVehiclesCheckbox = NewCheck(ActorsPropertiesMunu, "Can Exit Vehicles", false);
        ActorPropertiesCanFightArmedPedsWhenNotArmedCheckbox = NewCheck(ActorsPropertiesMunu, "Fight Armed Peds When Unarmed", false);
        ActorPropertiesAlwaysFightCheckbox = NewCheck(ActorsPropertiesMunu, "Always Fight", false);
        // Health, combat movement, weapon and group each start at their first value; Weapon and
        // Relationship Group reuse the lists of the add menu.
        ActorPropertiesHealthButton = NewList(ActorsPropertiesMunu, "Health", SetHealthList, 0);
        ActorPropertiesCombatNovementButton = NewList(ActorsPropertiesMunu, "Combat Movement", COMBAT_MOVEMENTS, 0);
        ActorPropertiesWeapoButton = NewList(ActorsPropertiesMunu, "Weapon", WeaponList, 0);
        ActorPropertiesRelationshipGroupListItem = NewList(ActorsPropertiesMunu, "Relationship Group", Actors_Relationship_Groups, 0);
        ActorTaskButton = NewList(ActorsPropertiesMunu, "Task", ActorTasks, 0);
        // Guard Position, Wander Around and Play Scenario are each followed by the rows that set
        // them up; Use Nearest Scenario has none.
        TaskGaurdPositionButton = NewItem(ActorsPropertiesMunu, "Guard Position");
        ActorsTaskGaurdPositionRange = NewList(ActorsPropertiesMunu, "Guard Range", GuardRanges, 0);
        ActorTaskGaurdPositionStayInRangeCheckbox = NewCheck(ActorsPropertiesMunu, "Stay In Range", false);
        TaskWanderAroundButton = NewItem(ActorsPropertiesMunu, "Wander Around");
        ActorsWanderAroundRange = NewList(ActorsPropertiesMunu, "Wander Range", GuardRanges, 0);
        TaskPlaySCENARIOSButton = NewItem(ActorsPropertiesMunu, "Play Scenario");
        ActorsTaskSCENARIOS = NewList(ActorsPropertiesMunu, "Scenario", SCENARIOS, 0);
        TaskUSENEARESTSCENARIOSButton = NewItem(ActorsPropertiesMunu, "Use Nearest Scenario");
        TaskPerformTaskSequenceButton = NewItem(ActorsPropertiesMunu, "Task Sequence");
        // Bound after the fact instead of through NewOpener, with the same effect: the Task
        // Sequence row keeps its place among the rows and opens the delete menu.
        ActorsPropertiesMunu.BindMenuToItem(ActorsTaskSequenceDeleteMunu, TaskPerformTaskSequenceButton);
        // Given ObjectiveSelect itself rather than a copy, unlike InsertObjective and
        // AddActorToObjective.
        ActorsPropertiesRemoveAfter = NewList(ActorsPropertiesMunu, "Remove After Objective", ObjectiveSelect, 0);
        // Survive_Numbers is a list of its own, separate from ObjectiveSelect.
        ActorsPropertiesSurviveNumber = NewList(ActorsPropertiesMunu, "Must Survive Until Objective", Survive_Numbers, 0);

        // The values are the integers 1 to 100 boxed as dynamic, so index 0 shows 1 and index 4
        // shows 5; Cast and ToList are needed because NewList takes a List<dynamic>.
        ActorsTaskSequenceDeleteButton = NewList(ActorsTaskSequenceDeleteMunu, "Delete Task", Enumerable.Range(1, 100).Cast<dynamic>().ToList(), 0);

        //##########################VEHICLES, PROPS, PICKUPS######################################
        VehicleSelectButton = new CategoryListSelector(VehiclesMunu, "Vehicle", VehicleCategories, VehicleModels);
        NewOpener(VehiclesMunu, VehiclesEditPropertiesMunu, "Edit Vehicle Properties");
        NewOpener(VehiclesMunu, VehiclesPositionMunu, "Move Vehicle");
        NewOpener(VehiclesMunu, VehiclesDeleteMunu, "Delete Vehicle");
        // Each of these three submenus gets a single row.
        EditVehicleProperties = NewItem(VehiclesEditPropertiesMunu, "Edit Vehicle At Ring");
        VehiclesPositionButton = NewItem(VehiclesPositionMunu, "Move Vehicle At Ring");
        VehiclesDeleteButton = NewItem(VehiclesDeleteMunu, "Delete Vehicle At Ring");
        // VehiclesPropertiesMunu gets only this Failed Text row, and no row built here opens it.
        VehiclesPropertiesFailedText = NewItem(VehiclesPropertiesMunu, "Failed Text");

        // Props get only a picker; unlike vehicles and pickups there is no opener for moving or
        // deleting them.
        PropsSelectButton = new CategoryListSelector(PropsMunu, "Prop", PropCategories, PropModels);

        // Pickup picker first, then an opener for the delete menu, whose one row is Delete Pickup
        // At Ring.
        PickupsSelectButton = new CategoryListSelector(PickupsMunu, "Pickup", PickupCategories, PickupModels);
        NewOpener(PickupsMunu, PickupsDeleteMunu, "Delete Pickup");
        PickupsDeleteButton = NewItem(PickupsDeleteMunu, "Delete Pickup At Ring");

        //##########################OBJECTIVES####################################################
        EditKillActors = NewItem(KillActorsMunu, "Edit Kill Actors");
        DeleteKillActors = NewItem(KillActorsMunu, "Delete Kill Actors");
        // Two separate boxes for the two enemy groups, one of them the "Enemy1" group the
        // add-actor menu starts on.
        KillAllEnemy1 = NewCheck(KillActorsPropertiesMunu, "Kill All Enemy1", false);
        KillAllEnemy2 = NewCheck(KillActorsPropertiesMunu, "Kill All Enemy2", false);
        DropsPickup = NewCheck(KillActorsPropertiesMunu, "Drops Pickup", false);
        KillActorsAddBlips = NewCheck(KillActorsPropertiesMunu, "Add Blips", false);
        KillActorsAddMarkers = NewCheck(KillActorsPropertiesMunu, "Add Markers", false);
        // The Kill Actors pickup picker reuses the pickup categories and models of the Pickups
        // menu.
        KillActorsPickupCategoryListButton = new CategoryListSelector(KillActorsPropertiesMunu, "Pickup", PickupCategories, PickupModels);
        KillActorsPropertiesObjectiveText = NewItem(KillActorsPropertiesMunu, "Objective Text");
        KillActorsPropertiesObjectivePickupText = NewItem(KillActorsPropertiesMunu, "Pickup Text");

        EditGoToActors = NewItem(GoToActorsMunu, "Edit Go To Actor");
        DeleteGoToActors = NewItem(GoToActorsMunu, "Delete Go To Actor");
        GoToActorsPropertiesChangeToCompanion = NewCheck(GoToActorsPropertiesMunu, "Change To Companion", false);
        GoToActorsPropertiesRemoveBlip = NewCheck(GoToActorsPropertiesMunu, "Remove Blip", false);
        // GoToRanges is used only by this row.
        GoToActorsPropertiesGoToRange = NewList(GoToActorsPropertiesMunu, "Range", GoToRanges, 0);
        GoToActorsPropertiesObjectiveText = NewItem(GoToActorsPropertiesMunu, "Objective Text");

        EditEnterVehicle = NewItem(EnterVehiclessMunu, "Edit Enter Vehicle");
        DeleteEnterVehicle = NewItem(EnterVehiclessMunu, "Delete Enter Vehicle");
        // Its seat row reuses ActorSeatIndex but, unlike the add-actor seat row, starts enabled.
        EnterVehiclePropertiesAsPassenger = NewCheck(EnterVehiclePropertiesMunu, "As Passenger", false);
        EnterVehiclePropertiesCanExit = NewCheck(EnterVehiclePropertiesMunu, "Can Exit", false);
        EnterVehiclePropertiesSetWanted = NewCheck(EnterVehiclePropertiesMunu, "Set Wanted", false);
        EnterVehiclePropertiesSeatIndex = NewList(EnterVehiclePropertiesMunu, "Seat", ActorSeatIndex, 0);
        EnterVehiclePropertiesObjectiveText = NewItem(EnterVehiclePropertiesMunu, "Objective Text");
        EnterVehiclePropertiesObjectiveFaildText = NewItem(EnterVehiclePropertiesMunu, "Failed Text");
        EnterVehiclePropertiesAdd = NewItem(EnterVehiclePropertiesMunu, "Add Vehicle");
        EnterVehiclePropertiesRemove = NewItem(EnterVehiclePropertiesMunu, "Remove Vehicle");

        EditDestroyVehicle = NewItem(DestroyVehiclessMunu, "Edit Destroy Vehicle");
        DeleteDestroyVehicle = NewItem(DestroyVehiclessMunu, "Delete Destroy Vehicle");
        DestroyVehiclePropertiesObjectiveText = NewItem(DestroyVehiclePropertiesMunu, "Objective Text");
        DestroyVehiclePropertiesAdd = NewItem(DestroyVehiclePropertiesMunu, "Add Vehicle");
        DestroyVehiclePropertiesRemove = NewItem(DestroyVehiclePropertiesMunu, "Remove Vehicle");

        EditLeaveArea = NewItem(LeaveAreaMunu, "Edit Leave Area");
        DeleteLeaveArea = NewItem(LeaveAreaMunu, "Delete Leave Area");
        // Use Objective Position and Distance sit together on one menu; Distance draws on
        // Leave_Range.
        LeaveAreaUseObjectivePositionProperties = NewCheck(LeaveAreaPropertiesMunu, "Use Objective Position", false);
        LeaveAreaDistanceProperties = NewList(LeaveAreaPropertiesMunu, "Distance", Leave_Range, 0);
        LeaveAreaPropertiesObjectiveText = NewItem(LeaveAreaPropertiesMunu, "Objective Text");

        EditTimedSection = NewItem(TimedSectionMunu, "Edit Timed Section");
        DeleteTimedSection = NewItem(TimedSectionMunu, "Delete Timed Section");
        // Start, Add, Show, Subtract and End are five separate boxes, so any mix of them can be
        // checked.
        TimedSectionStartTimedSectionProperties = NewCheck(TimedSectionPropertiesMunu, "Start Timed Section", false);
        TimedSectionAddTimeProperties = NewCheck(TimedSectionPropertiesMunu, "Add Time", false);
        TimedSectionShowTimeProperties = NewCheck(TimedSectionPropertiesMunu, "Show Time", false);
        TimedSectionSubtractTimeProperties = NewCheck(TimedSectionPropertiesMunu, "Subtract Time", false);
        TimedSectionEndTimedSectionProperties = NewCheck(TimedSectionPropertiesMunu, "End Timed Section", false);
        // Minutes and seconds are separate rows over the same Min_Seconds_List values, both
        // starting at index 0.
        TimedSectionMinProperties = NewList(TimedSectionPropertiesMunu, "Minutes", Min_Seconds_List, 0);
        TimedSectionSecProperties = NewList(TimedSectionPropertiesMunu, "Seconds", Min_Seconds_List, 0);
        TimedSectionPropertiesObjectiveFailedText = NewItem(TimedSectionPropertiesMunu, "Failed Text");

        AddFollowActor = NewItem(FollowActorMunu, "Add Follow Actor");
        EditFollowActor = NewItem(FollowActorMunu, "Edit Follow Actor");
        DeleteFollowActor = NewItem(FollowActorMunu, "Delete Follow Actor");
        // Four boxes, then four distance lists; all four distances share
        // CheckpointTriggerDistances and start at its first value, unlike the checkpoint menu,
        // which starts at 2f.
        FollowActorWaitForPlayerProperties = NewCheck(FollowActorPropertiesMunu, "Wait For Player", false);
        FollowActorUseSpookOMeterProperties = NewCheck(FollowActorPropertiesMunu, "Use Spook-O-Meter", false);
        FollowActorUseMaxDistanceProperties = NewCheck(FollowActorPropertiesMunu, "Use Max Distance", false);
        FollowActorUseMaxDistanceFailedProperties = NewCheck(FollowActorPropertiesMunu, "Fail At Max Distance", false);
        FollowActorTriggerDistanceProperties = NewList(FollowActorPropertiesMunu, "Trigger Distance", CheckpointTriggerDistances, 0);
        FollowActorMinDistanceProperties = NewList(FollowActorPropertiesMunu, "Min Distance", CheckpointTriggerDistances, 0);
        FollowActorMaxDistanceProperties = NewList(FollowActorPropertiesMunu, "Max Distance", CheckpointTriggerDistances, 0);
        FollowActorMaxWarningDistanceProperties = NewList(FollowActorPropertiesMunu, "Max Warning Distance", CheckpointTriggerDistances, 0);
        // ActorDriveSpeed values appear only in this row.
        FollowActorWaitForPlayerDriveResumeSpeedProperties = NewList(FollowActorPropertiesMunu, "Resume Drive Speed", ActorDriveSpeed, 0);
        FollowActorPropertiesObjectiveText = NewItem(FollowActorPropertiesMunu, "Objective Text");
        FollowActorPropertiesObjectiveFailedText = NewItem(FollowActorPropertiesMunu, "Failed Text");
        // The warning and failed texts and Add Actor are plain items, each kept in a field.
        FollowActorPropertiesMinWarningText = NewItem(FollowActorPropertiesMunu, "Min Warning Text");
        FollowActorPropertiesMinFailedText = NewItem(FollowActorPropertiesMunu, "Min Failed Text");
        FollowActorPropertiesMaxWarningText = NewItem(FollowActorPropertiesMunu, "Max Warning Text");
        FollowActorPropertiesMaxFailedText = NewItem(FollowActorPropertiesMunu, "Max Failed Text");
        FollowActorPropertiesObjectiveAddActor = NewItem(FollowActorPropertiesMunu, "Add Actor");

        EditPropObjective = NewItem(PropObjectiveMunu, "Edit Prop Objective");
        DeletePropObjective = NewItem(PropObjectiveMunu, "Delete Prop Objective");
        // Drops Pickup here goes with the Pickup_Misk list below, not with the category picker
        // Kill Actors uses.
        PropObjectiveDropsPickup = NewCheck(PropObjectivePropertiesMunu, "Drops Pickup", false);
        PropObjectiveAllProperties = NewCheck(PropObjectivePropertiesMunu, "All Props", false);
        PropObjectiveDamageProperties = NewCheck(PropObjectivePropertiesMunu, "Damage", false);
        PropObjectiveKillProperties = NewCheck(PropObjectivePropertiesMunu, "Kill", false);
        PropObjectiveBreakProperties = NewCheck(PropObjectivePropertiesMunu, "Break", false);
        PropObjectiveShowBlipProperties = NewCheck(PropObjectivePropertiesMunu, "Show Blip", false);
        PropObjectivePickupListButton = NewList(PropObjectivePropertiesMunu, "Pickup", Pickup_Misk, 0);
        PropObjectiveObjectiveText = NewItem(PropObjectivePropertiesMunu, "Objective Text");
        PropObjectivePickupText = NewItem(PropObjectivePropertiesMunu, "Pickup Text");
        PropObjectivePropertiesAdd = NewItem(PropObjectivePropertiesMunu, "Add Prop");
        PropObjectivePropertiesRemove = NewItem(PropObjectivePropertiesMunu, "Remove Prop");

        EditCollectPickups = NewItem(CollectPickupsMunu, "Edit Collect Pickups");
        DeleteCollectPickups = NewItem(CollectPickupsMunu, "Delete Collect Pickups");
        CollectPickupsPropertiesAddBlips = NewCheck(CollectPickupsPropertiesMunu, "Add Blips", false);
        CollectPickupsPropertiesObjectiveText = NewItem(CollectPickupsPropertiesMunu, "Objective Text");
        CollectPickupsPropertiesAdd = NewItem(CollectPickupsPropertiesMunu, "Add Pickup");
        CollectPickupsPropertiesRemove = NewItem(CollectPickupsPropertiesMunu, "Remove Pickup");

        EditTimeoutObjective = NewItem(TimeoutObjectiveMunu, "Edit Timeout");
        DeleteTimeoutObjective = NewItem(TimeoutObjectiveMunu, "Delete Timeout");
        // Timeout minutes and seconds share Min_Seconds_List with the timed section, hint and
        // cutscene rows.
        TimeoutObjectiveMinListButton = NewList(TimeoutObjectivePropertiesMunu, "Minutes", Min_Seconds_List, 0);
        TimeoutObjectiveSecListButton = NewList(TimeoutObjectivePropertiesMunu, "Seconds", Min_Seconds_List, 0);
        TimeoutObjectiveText = NewItem(TimeoutObjectivePropertiesMunu, "Objective Text");

        EditHintObjective = NewItem(HintObjectiveMunu, "Edit Hint");
        DeleteHintObjective = NewItem(HintObjectiveMunu, "Delete Hint");
        HintObjectiveSecListButton = NewList(HintObjectivePropertiesMunu, "Seconds", Min_Seconds_List, 0);
        // Hint_FOV_List is shared with the cutscene Field Of View row.
        HintObjectiveFOVListButton = NewList(HintObjectivePropertiesMunu, "Field Of View", Hint_FOV_List, 0);
        // Use Position, Use Actor and Use Vehicle are separate boxes.
        HintObjectiveUsePosition = NewCheck(HintObjectivePropertiesMunu, "Use Position", false);
        HintObjectiveUseActor = NewCheck(HintObjectivePropertiesMunu, "Use Actor", false);
        HintObjectiveUseVehicle = NewCheck(HintObjectivePropertiesMunu, "Use Vehicle", false);
        HintObjectiveText = NewItem(HintObjectivePropertiesMunu, "Objective Text");

        AddCutscenesObjective = NewItem(CutscenesObjectiveMunu, "Add Cutscene");
        EditCutscenesObjective = NewItem(CutscenesObjectiveMunu, "Edit Cutscene");
        DeleteCutscenesObjective = NewItem(CutscenesObjectiveMunu, "Delete Cutscene");
        // Seconds and Transition Seconds are separate rows over the same Min_Seconds_List.
        CutscenesObjectiveTimeSecListButton = NewList(CutscenesObjectivePropertiesMunu, "Seconds", Min_Seconds_List, 0);
        CutscenesObjectiveSecListButton = NewList(CutscenesObjectivePropertiesMunu, "Transition Seconds", Min_Seconds_List, 0);
        CutscenesObjectiveFOVListButton = NewList(CutscenesObjectivePropertiesMunu, "Field Of View", Hint_FOV_List, 0);
        // Shake type, amplitude, follow distance, height and angle each draw on their own value
        // list.
        CutscenesObjectiveShakeTypeListButton = NewList(CutscenesObjectivePropertiesMunu, "Shake", Shake_Types, 0);
        CutscenesObjectiveAmplitudeListButton = NewList(CutscenesObjectivePropertiesMunu, "Shake Amplitude", amplitude, 0);
        CutscenesObjectiveDistanceListButton = NewList(CutscenesObjectivePropertiesMunu, "Follow Distance", Cam_Distance, 0);
        CutscenesObjectiveHeightListButton = NewList(CutscenesObjectivePropertiesMunu, "Follow Height", Cam_Height, 0);
        CutscenesObjectiveAngleListButton = NewList(CutscenesObjectivePropertiesMunu, "Follow Angle", Cam_Angle, 0);
        // Ten boxes follow: fade out, fade in, end, four look-at targets and three follow targets,
        // each separate from the others.
        CutscenesObjectiveUseFadeOut = NewCheck(CutscenesObjectivePropertiesMunu, "Fade Out", false);
        CutscenesObjectiveUseFadeIn = NewCheck(CutscenesObjectivePropertiesMunu, "Fade In", false);
        CutscenesObjectiveEnd = NewCheck(CutscenesObjectivePropertiesMunu, "End Cutscene", false);
        CutscenesObjectiveUsePosition = NewCheck(CutscenesObjectivePropertiesMunu, "Look At Position", false);
        CutscenesObjectiveUsePlayer = NewCheck(CutscenesObjectivePropertiesMunu, "Look At Player", false);
        CutscenesObjectiveUseActor = NewCheck(CutscenesObjectivePropertiesMunu, "Look At Actor", false);
        CutscenesObjectiveUseVehicle = NewCheck(CutscenesObjectivePropertiesMunu, "Look At Vehicle", false);
        CutscenesObjectiveFollowPlayer = NewCheck(CutscenesObjectivePropertiesMunu, "Follow Player", false);
        CutscenesObjectiveFollowActor = NewCheck(CutscenesObjectivePropertiesMunu, "Follow Actor", false);
        CutscenesObjectiveFollowVehicle = NewCheck(CutscenesObjectivePropertiesMunu, "Follow Vehicle", false);
        CutscenesObjectiveText = NewItem(CutscenesObjectivePropertiesMunu, "Objective Text");

        EditTeleportObjective = NewItem(TeleportObjectiveMunu, "Edit Teleport");
        DeleteTeleportObjective = NewItem(TeleportObjectiveMunu, "Delete Teleport");
        TeleportObjectiveText = NewItem(TeleportObjectivePropertiesMunu, "Objective Text");

        // Selections in MissionSettingsObjectiveMunu go to
        // OnItemSelectAddMissionSettingsObjective, subscribed below.
        AddMissionSettingsObjective = NewItem(MissionSettingsObjectiveMunu, "Add Mission Settings");
        EditMissionSettingsObjective = NewItem(MissionSettingsObjectiveMunu, "Edit Mission Settings");
        DeleteMissionSettingsObjective = NewItem(MissionSettingsObjectiveMunu, "Delete Mission Settings");
        MissionSettingsObjectiveWeatherListButton = NewList(MissionSettingsObjectivePropertiesMunu, "Weather", WeatherType, 0);
        MissionSettingsObjectiveTimeListButton = NewList(MissionSettingsObjectivePropertiesMunu, "Time Of Day", TimesOfDay, 0);
        // The wanted rows here use WantedLevelsObjective, a different list from the WantedLevels
        // of the player start menu.
        MissionSettingsObjectiveMaxWantedListButton = NewList(MissionSettingsObjectivePropertiesMunu, "Max Wanted Level", WantedLevelsObjective, 0);
        MissionSettingsObjectiveSetWantedNowListButton = NewList(MissionSettingsObjectivePropertiesMunu, "Set Wanted Level Now", WantedLevelsObjective, 0);
        MissionSettingsObjectiveMusicListButton = NewList(MissionSettingsObjectivePropertiesMunu, "Music", Music, 0);
        // Start and stop for nightvision, thermal vision and music are separate boxes, so both
        // boxes of a pair can be checked together.
        MissionSettingsObjectiveStartNightvision = NewCheck(MissionSettingsObjectivePropertiesMunu, "Start Nightvision", false);
        MissionSettingsObjectiveStopNightvision = NewCheck(MissionSettingsObjectivePropertiesMunu, "Stop Nightvision", false);
        MissionSettingsObjectiveStartSeethrough = NewCheck(MissionSettingsObjectivePropertiesMunu, "Start Thermal Vision", false);
        MissionSettingsObjectiveStopSeethrough = NewCheck(MissionSettingsObjectivePropertiesMunu, "Stop Thermal Vision", false);
        MissionSettingsObjectiveStartMusic = NewCheck(MissionSettingsObjectivePropertiesMunu, "Start Music", false);
        MissionSettingsObjectiveStopMusic = NewCheck(MissionSettingsObjectivePropertiesMunu, "Stop Music", false);

        AddSetPlayerActorObjective = NewItem(SetPlayerActorObjectiveMunu, "Add Set Player/Actor");
        EditSetPlayerActorObjective = NewItem(SetPlayerActorObjectiveMunu, "Edit Set Player/Actor");
        DeleteSetPlayerActorObjective = NewItem(SetPlayerActorObjectiveMunu, "Delete Set Player/Actor");
        SetPlayerActorObjectiveUsePlayer = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Use Player", false);
        SetPlayerActorObjectivePlayerControllable = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Player Controllable", false);
        SetPlayerActorObjectivePlayerCanExitVehicle = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Player Can Exit Vehicle", false);
        SetPlayerActorObjectiveUseActor = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Use Actor", false);
        SetPlayerActorObjectiveSetRelationshipGroupChange = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Change Relationship Group", false);
        SetPlayerActorObjectiveRelationshipGroupListItem = NewList(SetPlayerActorObjectivePropertiesMunu, "Relationship Group", Actors_Relationship_Groups, 0);
        SetPlayerActorObjectiveSetInvincableChange = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Change Invincible", false);
        SetPlayerActorObjectiveSetInvincable = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Invincible", false);
        SetPlayerActorObjectiveSetNewTask = NewCheck(SetPlayerActorObjectivePropertiesMunu, "Set New Task", false);
        // An opener kept in a field, so the task menu opens on selection and code can still refer
        // to the row.
        SetPlayerActorObjectiveGoToTaskMenue = NewOpener(SetPlayerActorObjectivePropertiesMunu, SetPlayerActorPropertiesTaskMunu, "Task");
        SetPlayerActorObjectiveText = NewItem(SetPlayerActorObjectivePropertiesMunu, "Objective Text");

        // Rows 0 to 6 are the task list and the buttons of tasks 1, 2, 3, 4, 5 and 99, in the
        // order the edit code selects them.
        SetPlayerActorTaskButton = NewList(SetPlayerActorPropertiesTaskMunu, "Task", SetPlayerActorTasksNumbers, 0);
        SetPlayerActorTaskGaurdPositionButton = NewItem(SetPlayerActorPropertiesTaskMunu, "Guard Position");
        SetPlayerActorTaskWanderAroundButton = NewItem(SetPlayerActorPropertiesTaskMunu, "Wander Around");
        SetPlayerActorTaskPlaySCENARIOSButton = NewItem(SetPlayerActorPropertiesTaskMunu, "Play Scenario");
        SetPlayerActorTaskUSENEARESTSCENARIOSButton = NewItem(SetPlayerActorPropertiesTaskMunu, "Use Nearest Scenario");
        // Row 5 both opens the talking animation submenu and is kept in a field.
        SetPlayerActorTaskPlayTalkingAnimationButton = NewOpener(SetPlayerActorPropertiesTaskMunu, SetPlayerActorTaskPlayTalkingAnimationMunu, "Talking Animation");
        SetPlayerActorTaskPerformTaskSequenceButton = NewItem(SetPlayerActorPropertiesTaskMunu, "Task Sequence");
        // These four rows come after the seven the edit code selects by position, as rows 7 to 10;
        // a row inserted above them would shift those positions.
        SetPlayerActorTaskGaurdPositionRange = NewList(SetPlayerActorPropertiesTaskMunu, "Guard Range", GuardRanges, 0);
        SetPlayerActorWanderAroundRange = NewList(SetPlayerActorPropertiesTaskMunu, "Wander Range", GuardRanges, 0);
        SetPlayerActorTaskSequenceRepeatButton = NewCheck(SetPlayerActorPropertiesTaskMunu, "Repeat Task Sequence", false);
        SetPlayerActorTaskSequenceTimeOutButton = NewCheck(SetPlayerActorPropertiesTaskMunu, "Task Sequence Timeout", false);

        // Picker for talking animations, built on the talking animation menu and followed by its
        // Seconds row.
        SetPlayerActorTaskPlayTalkingAnimationListButton = new CategoryListSelector(SetPlayerActorTaskPlayTalkingAnimationMunu, "Animation", TalkingAnimationCategories, TalkingAnimations);
        SetPlayerActorTaskPlayTalkingAnimationSecondsButton = NewList(SetPlayerActorTaskPlayTalkingAnimationMunu, "Seconds", Min_Seconds_List, 0);

        // Door Control gets only Edit and Delete; DoorControlPropertiesMunu is given no rows in
        // this constructor.
        EditDoorControl = NewItem(DoorControlMunu, "Edit Door Control");
        DeleteDoorControl = NewItem(DoorControlMunu, "Delete Door Control");

        EditHack = NewItem(HackMunu, "Edit Hack");
        DeleteHack = NewItem(HackMunu, "Delete Hack");
        // Both Animations is a box beside a single Animation list over HackingAnim.
        HackBothProperties = NewCheck(HackPropertiesMunu, "Both Animations", false);
        HackAnimProperties = NewList(HackPropertiesMunu, "Animation", HackingAnim, 0);
        HackObjectiveText = NewItem(HackPropertiesMunu, "Objective Text");

        EditSafeCracking = NewItem(SafeCrackingMunu, "Edit Safe Cracking");
        DeleteSafeCracking = NewItem(SafeCrackingMunu, "Delete Safe Cracking");
        // The safe cracking prop is picked from SafeCracking_Props, starting at its first entry.
        SafeCrackingPropList = NewList(SafeCrackingPropertiesMunu, "Prop", SafeCracking_Props, 0);
        SafeCrackingObjectiveText = NewItem(SafeCrackingPropertiesMunu, "Objective Text");

        // Selections on this menu go to OnItemSelectAddRandomSpawn.
        AddRandomSpawn = NewItem(RandomSpawnMunu, "Add Random Spawn");
        EditRandomSpawn = NewItem(RandomSpawnMunu, "Edit Random Spawn");
        DeleteRandomSpawn = NewItem(RandomSpawnMunu, "Delete Random Spawn");
        // The vehicle and actor pickers on this menu are not read by StoreRandomSpawnProperties,
        // which copies only the plain lists and boxes.
        RandomSpawnVehicleModelList = new CategoryListSelector(RandomSpawnPropertiesMunu, "Vehicle", VehicleCategories, VehicleModels);
        // Both colour rows share the Colors list and are cast to VehicleColor when stored.
        RandomSpawnVehiclePrimaryColorList = NewList(RandomSpawnPropertiesMunu, "Primary Color", Colors, 0);
        RandomSpawnVehicleSecondaryColorList = NewList(RandomSpawnPropertiesMunu, "Secondary Color", Colors, 0);
        RandomSpawnActorModelList = new CategoryListSelector(RandomSpawnPropertiesMunu, "Actor", PedCategories, PlayerModels);
        RandomSpawnWeaponList = NewList(RandomSpawnPropertiesMunu, "Weapon", WeaponList, 0);
        // How Many and Respawns are cast to int when stored into the objective.
        RandomSpawnHowManyList = NewList(RandomSpawnPropertiesMunu, "How Many", Random_Spawn_Amount, 0);
        RandomSpawnTimesList = NewList(RandomSpawnPropertiesMunu, "Respawns", Random_Spawn_times, 0);
        // Each of these eight boxes is copied into the edited objective on any change to the menu,
        // not only the box that changed.
        RandomSpawnActorEnd = NewCheck(RandomSpawnPropertiesMunu, "End Random Spawns", false);
        RandomSpawnActorOnly = NewCheck(RandomSpawnPropertiesMunu, "Actors Only", false);
        RandomSpawnActorLand = NewCheck(RandomSpawnPropertiesMunu, "In Land Vehicles", false);
        RandomSpawnActorWater = NewCheck(RandomSpawnPropertiesMunu, "In Boats", false);
        RandomSpawnActorHeli = NewCheck(RandomSpawnPropertiesMunu, "In Helicopters", false);
        RandomSpawnActorPlane = NewCheck(RandomSpawnPropertiesMunu, "In Planes", false);
        RandomSpawnAddPassenger = NewCheck(RandomSpawnPropertiesMunu, "Add Passenger", false);
        RandomSpawnAddOccupants = NewCheck(RandomSpawnPropertiesMunu, "Add Occupants", false);

        //##########################HANDLERS######################################################
        MainMenu.OnItemSelect += OnItemSelectMainMenu;
        // The editor menu gets two subscriptions: one for row selections and one for the AddAfter
        // checkbox.
        EditModeMenu.OnItemSelect += OnItemSelectEditMode;
        EditModeMenu.OnCheckboxChange += OnCheckboxChangeEditMode;
        PlayerMunu.OnItemSelect += OnItemSelectPlayer;
        PlayMissionsMenu.OnItemSelect += OnItemSelectPlayMission;
        CheckpointsMunu.OnItemSelect += OnItemSelectAddCheckpoint;
        ActorsMunu.OnItemSelect += OnItemSelectAddActor;
        ActorsMunu.OnCheckboxChange += OnActorSeatIndexCheckboxChange;
        FollowActorMunu.OnItemSelect += OnItemSelectAddFollowActor;
        CutscenesObjectiveMunu.OnItemSelect += OnItemSelectAddCutscenesObjective;
        MissionSettingsObjectiveMunu.OnItemSelect += OnItemSelectAddMissionSettingsObjective;
        SetPlayerActorObjectiveMunu.OnItemSelect += OnItemSelectAddSetPlayerActorObjective;
        RandomSpawnMunu.OnItemSelect += OnItemSelectAddRandomSpawn;
        // Both events run StoreRandomSpawnProperties, so any list or box change writes the whole
        // menu back; RandomSpawnProperttIndex must point at an existing objective whenever this
        // menu can be changed, or the indexer in StoreRandomSpawnProperties fails.
        RandomSpawnPropertiesMunu.OnListChange += OnListChangeRandomSpawnProperties;
        RandomSpawnPropertiesMunu.OnCheckboxChange += OnCheckboxChangeRandomSpawnProperties;
        // OnTick runs on each script tick; KeyDown brings F10 presses to OnKeyDown.
        Tick += OnTick;
        KeyDown += OnKeyDown;
    }

    /// <summary>
    /// F10 opens the main menu, or closes every open menu.
    /// </summary>
    public void OnKeyDown(object sender, KeyEventArgs e)
    {
        // KeyCode carries no modifier bits, so Shift+F10 and Ctrl+F10 reach the toggle too; every
        // other key returns at once.
        if (e.KeyCode != Keys.F10)
        {
            return;
        }
        // Any open menu in the pool counts, so F10 pressed in a submenu closes everything instead
        // of going back one level.
        if (_menuPool.IsAnyMenuOpen())
        {
            _menuPool.CloseAllMenus();
        }
        else
        {
            // Only MainMenu is ever opened here, so F10 always starts at the top, never at the
            // submenu last shown.
            MainMenu.Visible = true;
        }
    }

    /// <summary>
    /// Main menu: "Edit Mode" enters the editor (its menu opens through the binding); "Play
    /// Mission" lists the saved missions before its menu opens.
    /// </summary>
    public void OnItemSelectMainMenu(UIMenu sender, UIMenuItem selectedItem, int index)
    {
        // Events raised by other menus are ignored.
        if (sender != MainMenu)
        {
            return;
        }
        if (selectedItem == EditModeButton)
        {
            // Edit_Mode and invincibility are both set here and both undone by LeaveEditMode;
            // choosing Edit Mode again while already editing only sets them again.
            Edit_Mode = true;
            Game.Player.Character.IsInvincible = true;
            // A mission loaded since the editor menu was last shown brings its own title.
            TitleButton.Text = "Title: " + TITLE;
        }
        if (selectedItem == PlayMissionButton)
        {
            // Filled each time the row is chosen, so folders added since the last look appear.
            FillMissionsMenu(PlayMissionsMenu);
        }
    }

    /// <summary>
    /// Editor menu: title, author and description are asked for; save, load (the saved missions
    /// are listed before the load menu opens) and exit.
    /// </summary>
    public void OnItemSelectEditMode(UIMenu sender, UIMenuItem selectedItem, int index)
    {
        if (sender != EditModeMenu)
        {
            return;
        }
        if (selectedItem == TitleButton)
        {
            // The current title is offered as the starting text, up to 250 characters, and
            // whatever GetUserInput returns replaces TITLE before the row text is rebuilt.
            TITLE = Game.GetUserInput(TITLE, 250);
            TitleButton.Text = "Title: " + TITLE;
        }
        if (selectedItem == AuthorButton)
        {
            // Same pattern for the author: the old value is the starting text and the row then
            // shows the new one.
            Author = Game.GetUserInput(Author, 250);
            AuthorButton.Text = "Author: " + Author;
        }
        if (selectedItem == DescriptionButton)
        {
            // The text is kept both in Description and as the row's Description, leaving the row
            // label "Description".
            Description = Game.GetUserInput(Description, 250);
            DescriptionButton.Description = Description;
        }
        if (selectedItem == SaveMissionButton)
        {
            SaveMission();
        }
        if (selectedItem == LoadMissions)
        {
            FillMissionsMenu(LoadMissionsMenu);
        }
        if (selectedItem == ExitEditMode)
        {
            // Edit-mode state is torn down first; CloseAllMenus then shuts every pool menu, this
            // one included.
            LeaveEditMode();
            _menuPool.CloseAllMenus();
        }
    }

    /// <summary>
    /// Leaves edit mode: every objective's checkpoint and entities go, the start ped included,
    /// and so does the placement ring; the player is no longer invincible.
    /// </summary>
    void LeaveEditMode()
    {
        // Called before the selection is reset; this method's own lines leave the objectives list
        // in place and only reset the selection.
        DeleteMissionEntities();
        if (PlacementRing != null)
        {
            // The field is set to null after Delete, so a second LeaveEditMode skips the ring
            // instead of deleting it again.
            PlacementRing.Delete();
            PlacementRing = null;
        }
        // The next time the editor starts, the selection points at objective 0, the start point.
        SelectedObjective = 0;
        // Undoes the invincibility set when Edit Mode was chosen in the main menu.
        Game.Player.Character.IsInvincible = false;
        Edit_Mode = false;
    }

    /// <summary>
    /// Editor menu: the insert position can be chosen only while AddAfter is checked.
    /// </summary>
    public void OnCheckboxChangeEditMode(UIMenu sender, UIMenuCheckboxItem checkbox, bool Checked)
    {
        if (sender == EditModeMenu && checkbox == AddAfter)
        {
            // Enabled follows the box both ways: checking enables the objective list, unchecking
            // disables it again.
            InsertObjective.Enabled = Checked;
        }
    }

    /// <summary>
    /// Player menu: "Place Start Point" creates the Player_Start objective (objective 0) at the
    /// ring, a ped of the picker's model set up as LoadMission sets it up; when it exists it is
    /// moved to the ring. Either way it takes the start settings shown in the menu.
    /// </summary>
    public void OnItemSelectPlayer(UIMenu sender, UIMenuItem selectedItem, int index)
    {
        // Only the Place Start Point row acts; selecting any list or box row on this menu does
        // nothing here.
        if (sender != PlayerMunu || selectedItem != PlayerStartButton)
        {
            return;
        }
        // Any objective at all means the start exists: this method adds the start only when the
        // list is empty, so it is objectives[0].
        if (objectives.Count > 0)
        {
            // Moves the existing ped and records the same position and heading on the objective,
            // so the stored objective and the visible ped agree.
            objectives[0].Player_Start_Ped.missionPlayer.Position = Spawn_loc;
            objectives[0].Player_Start_Ped.missionPlayer.Heading = Spawn_Rotaion;
            objectives[0].ObjectivePosition = Spawn_loc;
            objectives[0].ObjectiveRotation = Spawn_Rotaion;
            // Refreshes the stored settings from the menu, but the existing ped keeps its model
            // and clothes: the Default/Random switch below runs only when the ped is created.
            SetPlayerStartSettings(objectives[0].Player_Start_Ped);
            UI.Notify("Start Point Moved");
            return;
        }

        // The model comes from the player picker; Spawn_loc and Spawn_Rotaion give position and
        // heading, as in the move branch.
        var missionPlayer = new MissionPlayer(PickerModelName(PlayerSelectButton), Spawn_loc, Spawn_Rotaion);
        // Set up first, so the placeholder behaviour and the blip are in place before the settings
        // are copied.
        SetUpStartPed(missionPlayer.missionPlayer);
        // Must come before the switch, which reads the Variation this call has just copied from
        // the Clothes row; any other Variation value leaves the ped's components as they are.
        SetPlayerStartSettings(missionPlayer);
        switch (missionPlayer.Variation)
        {
            case "Default":
                // Clothes set to "Default" gives the default component variation; "Random" gives a
                // random one, with true as the second argument.
                Function.Call(Hash.SET_PED_DEFAULT_COMPONENT_VARIATION, missionPlayer.missionPlayer);
                break;
            case "Random":
                Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, missionPlayer.missionPlayer, true);
                break;
        }
        // Added to an empty list, so it becomes objectives[0], where the move branch above looks
        // for it.
        objectives.Add(new Objective(missionPlayer));
        SelectedObjective = 0;
        UI.Notify("Start Point Placed");
    }

    /// <summary>
    /// The start ped is an editor placeholder: not targetable, ignoring world events, collision
    /// proof and persistent, with a white "Player" blip.
    /// </summary>
    void SetUpStartPed(Ped ped)
    {
        ped.CanBeTargetted = false;
        ped.BlockPermanentEvents = true;
        ped.IsCollisionProof = true;
        ped.IsPersistent = true;
        // The blip must exist before CurrentBlip is styled on the following lines.
        ped.AddBlip();
        ped.CurrentBlip.Color = BlipColor.White;
        ped.CurrentBlip.Sprite = (BlipSprite)304;
        ped.CurrentBlip.Name = "Player";
    }

    /// <summary>
    /// Copies the start settings shown in the player menu into the start ped's objective data.
    /// </summary>
    void SetPlayerStartSettings(MissionPlayer player)
    {
        // Each row's shown value is read with IndexToItem(Index) and cast to the field's type; a
        // value that cannot be converted to that type makes the cast throw at run time.
        player.Variation = (string)PlayerVARIATIONListItem.IndexToItem(PlayerVARIATIONListItem.Index);
        player.SetWeather = (string)WeatherSetting.IndexToItem(WeatherSetting.Index);
        player.SetTime = (string)TimeOfDaySetting.IndexToItem(TimeOfDaySetting.Index);
        // Wanted level, max wanted level, population and traffic come out as int.
        player.WantedLevel = (int)WantedSetting.IndexToItem(WantedSetting.Index);
        player.MaxWantedLevel = (int)MaxWantedSetting.IndexToItem(MaxWantedSetting.Index);
        player.ActorPopulation = (int)PopulationSetting.IndexToItem(PopulationSetting.Index);
        player.VehiclePopulation = (int)TrafficSetting.IndexToItem(TrafficSetting.Index);
        // The three checkboxes are copied as they stand.
        player.NoGangs = NoGangs.Checked;
        player.FadeInOnMissionStart = FadeInOnMissionStart.Checked;
        player.PoliceIgnorePlayer = PoliceIgnorePlayer.Checked;
    }

    /// <summary>
    /// Random spawn properties: a changed list or checkbox is stored in the edited objective.
    /// </summary>
    public void OnListChangeRandomSpawnProperties(UIMenu sender, UIMenuListItem listItem, int newIndex)
    {
        StoreRandomSpawnProperties();
    }

    public void OnCheckboxChangeRandomSpawnProperties(UIMenu sender, UIMenuCheckboxItem checkbox, bool Checked)
    {
        StoreRandomSpawnProperties();
    }

    /// <summary>
    /// Copies what the random spawn properties menu shows into objectives[RandomSpawnProperttIndex],
    /// the reverse of what the add and edit code show when the menu opens.
    /// </summary>
    void StoreRandomSpawnProperties()
    {
        // An index outside objectives fails here, before any field is written.
        Objective objective = objectives[RandomSpawnProperttIndex];
        // Index is turned back into the value it shows: if Random_Spawn_Amount held 1, 2 and 3,
        // Index 2 would store 3, not 2.
        objective.Random_Actors_Max_Count = (int)RandomSpawnHowManyList.IndexToItem(RandomSpawnHowManyList.Index);
        objective.Random_Actors_Max_ReSpawn = (int)RandomSpawnTimesList.IndexToItem(RandomSpawnTimesList.Index);
        // Cast to WeaponHash, the type the add-actor menu's IndexOf(WeaponHash.Pistol) also
        // matches against in WeaponList.
        objective.Random_Actors_Weapon_Model_Name = (WeaponHash)RandomSpawnWeaponList.IndexToItem(RandomSpawnWeaponList.Index);
        // Both colours are read from rows over the shared Colors list.
        objective.Random_Actors_Vehicle_Primary_Color = (VehicleColor)RandomSpawnVehiclePrimaryColorList.IndexToItem(RandomSpawnVehiclePrimaryColorList.Index);
        objective.Random_Actors_Vehicle_Secondary_Color = (VehicleColor)RandomSpawnVehicleSecondaryColorList.IndexToItem(RandomSpawnVehicleSecondaryColorList.Index);
        // All eight boxes are copied on every change, so the objective matches the whole menu, not
        // just the box last touched.
        objective.Random_Actors_Spawn_End = RandomSpawnActorEnd.Checked;
        objective.Random_Actors_Spawn_Actors_Only = RandomSpawnActorOnly.Checked;
        objective.Random_Actors_Spawn_Actors_In_Vehicle_Land = RandomSpawnActorLand.Checked;
        objective.Random_Actors_Spawn_Actors_In_Vehicle_Water = RandomSpawnActorWater.Checked;
        objective.Random_Actors_Spawn_Actors_In_Vehicle_Heli = RandomSpawnActorHeli.Checked;
        objective.Random_Actors_Spawn_Actors_In_Vehicle_Plane = RandomSpawnActorPlane.Checked;
        objective.Random_Actors_Passenger = RandomSpawnAddPassenger.Checked;
        objective.Random_Actors_Fill_With_Occupants = RandomSpawnAddOccupants.Checked;
    }

    /// <summary>
    /// Fills menu with one row per saved mission: the sub-folders of
    /// scripts//MissionMaker//missions//, sorted by name (none when the folder is missing).
    /// </summary>
    void FillMissionsMenu(UIMenu menu)
    {
        // Cleared first, so choosing the row again does not append a second copy of every mission.
        menu.Clear();
        // A relative path, so it is resolved against the process's current directory.
        var path = "scripts//MissionMaker//missions//";
        // With no such folder the menu is left empty.
        if (System.IO.Directory.Exists(path))
        {
            // GetDirectories returns paths that begin with the given path, and GetFileName keeps
            // only the last part, so "scripts//MissionMaker//missions//Heist" becomes "Heist"; the
            // ordinal sort puts upper case first, so "Zeta" comes before "alpha".
            foreach (var folder in System.IO.Directory.GetDirectories(path).Select(System.IO.Path.GetFileName).OrderBy(name => name, StringComparer.Ordinal))
            {
                // The row text is the bare folder name, with no other data attached to the item.
                menu.AddItem(new UIMenuItem(folder));
            }
        }
    }
}
