/*
 * Declares the shared state of one partial script class that both edits and plays missions. That
 * state is the UI menu and menu-item references, the value lists that list items and model pickers
 * offer, and the mode flags. It also holds the objective list with its save metadata, the editor's
 * placement state, the relationship group handles and a timer. Menus, items, the camera, peds and
 * vehicles start null and must be built or assigned before any of their members is used. Lists are
 * filled by their initializers when the script object is constructed or start empty.
 * SelectedObjective and every per-menu property index start at 0, the Player_Start.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA;
using GTA.Math;
using AMLSNativeUI;

public partial class Mission_Maker11_10_20171 : Script
{
    //##########################MENUS#############################################################

    /// <summary>
    /// The pool every menu of the script is added to; OnTick processes it each frame.
    /// </summary>
    MenuPool _menuPool;

    // The start menus: the main menu (F10), the editor menu and the list of saved missions to
    // play.
    UIMenu MainMenu;
    /// <summary>
    /// Each UIMenu field stays null until it is constructed, so reading a member of one before then
    /// throws NullReferenceException; any code that opens, binds or adds items to a submenu must
    /// run after that menu is built.
    /// </summary>
    UIMenu EditModeMenu;
    UIMenu PlayMissionsMenu;
    UIMenu ActorsMunu;
    UIMenu ActorsPropertiesMunu;
    UIMenu ActorsTaskSequenceDeleteMunu;
    UIMenu CheckpointPropertiesMunu;
    UIMenu CheckpointsAddEditDeleteMunu;
    UIMenu CheckpointsMunu;
    UIMenu CollectPickupsMunu;
    UIMenu CollectPickupsPropertiesMunu;
    UIMenu CutscenesObjectiveMunu;
    UIMenu CutscenesObjectivePropertiesMunu;
    UIMenu DeleteObjectivesMissionsMenu;
    UIMenu DestroyVehiclePropertiesMunu;
    UIMenu DestroyVehiclessMunu;
    UIMenu DoorControlMunu;
    UIMenu DoorControlPropertiesMunu;
    UIMenu EditObjectivesMissionsMenu;
    UIMenu EnterVehiclePropertiesMunu;
    UIMenu EnterVehiclessMunu;
    UIMenu FollowActorMunu;
    UIMenu FollowActorPropertiesMunu;
    UIMenu GoToActorsMunu;
    UIMenu GoToActorsPropertiesMunu;
    UIMenu HackMunu;
    UIMenu HackPropertiesMunu;
    UIMenu HintObjectiveMunu;
    UIMenu HintObjectivePropertiesMunu;
    UIMenu KillActorsMunu;
    UIMenu KillActorsPropertiesMunu;
    UIMenu LeaveAreaMunu;
    UIMenu LeaveAreaPropertiesMunu;
    UIMenu LoadMissionsMenu;
    UIMenu MissionSettingsObjectiveMunu;
    UIMenu MissionSettingsObjectivePropertiesMunu;
    UIMenu PickupsDeleteMunu;
    UIMenu PickupsMunu;
    UIMenu PlayerMunu;
    UIMenu PropObjectiveMunu;
    UIMenu PropObjectivePropertiesMunu;
    UIMenu PropsMunu;
    UIMenu RandomSpawnMunu;
    UIMenu RandomSpawnPropertiesMunu;
    UIMenu SafeCrackingMunu;
    UIMenu SafeCrackingPropertiesMunu;
    UIMenu SetPlayerActorObjectiveMunu;
    UIMenu SetPlayerActorObjectivePropertiesMunu;
    UIMenu SetPlayerActorPropertiesTaskMunu;
    UIMenu SetPlayerActorTaskPlayTalkingAnimationMunu;
    UIMenu TeleportObjectiveMunu;
    UIMenu TeleportObjectivePropertiesMunu;
    UIMenu TimedSectionMunu;
    UIMenu TimedSectionPropertiesMunu;
    UIMenu TimeoutObjectiveMunu;
    UIMenu TimeoutObjectivePropertiesMunu;
    UIMenu VehiclesDeleteMunu;
    UIMenu VehiclesEditPropertiesMunu;
    UIMenu VehiclesMunu;
    UIMenu VehiclesPositionMunu;
    UIMenu VehiclesPropertiesMunu;

    //##########################MENU ITEMS########################################################

    // Main menu and editor menu
    UIMenuItem EditModeButton;
    UIMenuItem PlayMissionButton;
    UIMenuItem TitleButton;
    UIMenuItem SaveMissionButton;

    // PlayerMunu: places or moves the Player_Start objective
    UIMenuItem PlayerStartButton;

    // CheckpointsAddEditDeleteMunu
    UIMenuItem GoToDeleteCheckpoints;
    UIMenuItem GoToPositionCheckpoints;
    UIMenuItem GoToEditCheckpoints;

    // CheckpointsMunu
    UIMenuItem AddCheckpoint;
    /// <summary>
    /// The CheckpointTypes list comes from Enumerable.Range(0, 50), so list index and marker type
    /// number are equal for every entry, from 0 up to 49; type 45 sits at index 45.
    /// </summary>
    UIMenuListItem CheckpointType;
    UIMenuListItem CheckpointColor;
    UIMenuListItem CheckpointIconColor;
    UIMenuListItem CheckpointSize;
    /// <summary>
    /// Minimum and maximum height are two separate items, each a float picked from the size list,
    /// so a cylinder reaching from 1 to 4 takes two settings: 1f in the first item and 4f in the
    /// second.
    /// </summary>
    UIMenuListItem CheckpointMinHight;
    UIMenuListItem CheckpointMaxHight;
    /// <summary>
    /// The trigger distances are 18 floats from 1f to 200f, growing in coarser steps as they rise
    /// (8, 10, 15, 20 and so on). The same list feeds the follow-actor distances, so editing it
    /// changes both menus.
    /// </summary>
    UIMenuListItem CheckpointTriggerDistance;
    UIMenuListItem CheckpointReserved;
    UIMenuCheckboxItem PlaySound;
    UIMenuCheckboxItem CheckpointLoseWantedLevel;
    UIMenuCheckboxItem CheckpointStopVehicle;

    // CheckpointPropertiesMunu
    UIMenuListItem CheckpointPropertiesType;
    UIMenuListItem CheckpointPropertiesColor;
    UIMenuListItem CheckpointPropertiesIconColor;
    UIMenuListItem CheckpointPropertiesSize;
    UIMenuListItem CheckpointPropertiesHight;
    UIMenuListItem CheckpointPropertiesMaxHight;
    UIMenuListItem CheckpointPropertiesTriggerDistance;
    UIMenuListItem CheckpointPropertiesReserved;
    UIMenuCheckboxItem CheckpointPropertiesPlaySound;
    UIMenuCheckboxItem CheckpointPropertiesLoseWanted;
    UIMenuCheckboxItem CheckpointPropertiesStopVehicle;
    UIMenuCheckboxItem CheckpointPropertiesDeliverVehicleOnly;
    UIMenuCheckboxItem CheckpointPropertiesDeliverVehicleTrailor;
    UIMenuCheckboxItem CheckpointPropertiesDeliverVehicleTowTruck;
    UIMenuCheckboxItem CheckpointPropertiesDeliverVehicleCargobob;
    UIMenuCheckboxItem CheckpointPropertiesDeliverPropCargobob;
    UIMenuItem CheckpointPropertiesObjectiveText;
    UIMenuItem CheckpointPropertiesObjectiveFaildText;
    UIMenuItem CheckpointPropertiesAdd;
    UIMenuItem CheckpointPropertiesRemove;
    UIMenuItem CheckpointPropertiesPropAdd;
    UIMenuItem CheckpointPropertiesPropRemove;

    // KillActorsMunu
    UIMenuItem EditKillActors;
    UIMenuItem DeleteKillActors;

    // KillActorsPropertiesMunu
    UIMenuCheckboxItem KillAllEnemy1;
    UIMenuCheckboxItem KillAllEnemy2;
    UIMenuCheckboxItem DropsPickup;
    UIMenuCheckboxItem KillActorsAddBlips;
    UIMenuCheckboxItem KillActorsAddMarkers;
    CategoryListSelector KillActorsPickupCategoryListButton;
    UIMenuItem KillActorsPropertiesObjectiveText;
    UIMenuItem KillActorsPropertiesObjectivePickupText;

    // GoToActorsMunu
    UIMenuItem EditGoToActors;
    UIMenuItem DeleteGoToActors;

    // GoToActorsPropertiesMunu
    UIMenuCheckboxItem GoToActorsPropertiesChangeToCompanion;
    UIMenuCheckboxItem GoToActorsPropertiesRemoveBlip;
    UIMenuListItem GoToActorsPropertiesGoToRange;
    UIMenuItem GoToActorsPropertiesObjectiveText;

    // EnterVehiclessMunu
    UIMenuItem EditEnterVehicle;
    UIMenuItem DeleteEnterVehicle;

    // EnterVehiclePropertiesMunu
    UIMenuCheckboxItem EnterVehiclePropertiesAsPassenger;
    UIMenuCheckboxItem EnterVehiclePropertiesCanExit;
    UIMenuCheckboxItem EnterVehiclePropertiesSetWanted;
    /// <summary>
    /// The seat list holds VehicleSeat numbers, so list index i carries seat i − 1: index 0 is −1,
    /// index 1 is 0, and index 3 is 2.
    /// </summary>
    UIMenuListItem EnterVehiclePropertiesSeatIndex;
    UIMenuItem EnterVehiclePropertiesObjectiveText;
    UIMenuItem EnterVehiclePropertiesObjectiveFaildText;
    UIMenuItem EnterVehiclePropertiesAdd;
    UIMenuItem EnterVehiclePropertiesRemove;

    // DestroyVehiclessMunu
    UIMenuItem EditDestroyVehicle;
    UIMenuItem DeleteDestroyVehicle;

    // DestroyVehiclePropertiesMunu
    UIMenuItem DestroyVehiclePropertiesObjectiveText;
    UIMenuItem DestroyVehiclePropertiesAdd;
    UIMenuItem DestroyVehiclePropertiesRemove;

    // LeaveAreaMunu
    UIMenuItem EditLeaveArea;
    UIMenuItem DeleteLeaveArea;

    // LeaveAreaPropertiesMunu
    UIMenuCheckboxItem LeaveAreaUseObjectivePositionProperties;
    UIMenuListItem LeaveAreaDistanceProperties;
    UIMenuItem LeaveAreaPropertiesObjectiveText;

    // TimedSectionMunu
    UIMenuItem EditTimedSection;
    UIMenuItem DeleteTimedSection;

    // TimedSectionPropertiesMunu
    UIMenuCheckboxItem TimedSectionStartTimedSectionProperties;
    UIMenuCheckboxItem TimedSectionAddTimeProperties;
    UIMenuCheckboxItem TimedSectionShowTimeProperties;
    UIMenuCheckboxItem TimedSectionSubtractTimeProperties;
    UIMenuCheckboxItem TimedSectionEndTimedSectionProperties;
    /// <summary>
    /// Minutes and seconds are separate items, each from 0 to 59 in Min_Seconds_List. A time of 90
    /// seconds is therefore entered as 1 minute and 30 seconds, never as 0 and 90.
    /// </summary>
    UIMenuListItem TimedSectionMinProperties;
    UIMenuListItem TimedSectionSecProperties;
    UIMenuItem TimedSectionPropertiesObjectiveFailedText;

    // FollowActorMunu
    UIMenuItem AddFollowActor;
    UIMenuItem EditFollowActor;
    UIMenuItem DeleteFollowActor;

    // FollowActorPropertiesMunu
    UIMenuCheckboxItem FollowActorWaitForPlayerProperties;
    UIMenuCheckboxItem FollowActorUseSpookOMeterProperties;
    UIMenuCheckboxItem FollowActorUseMaxDistanceProperties;
    UIMenuCheckboxItem FollowActorUseMaxDistanceFailedProperties;
    UIMenuListItem FollowActorTriggerDistanceProperties;
    UIMenuListItem FollowActorMinDistanceProperties;
    UIMenuListItem FollowActorMaxDistanceProperties;
    UIMenuListItem FollowActorMaxWarningDistanceProperties;
    /// <summary>
    /// The resume speeds are 11 floats from 5f to 100f. The list has no zero, so whichever entry is
    /// chosen the actor resumes at a nonzero speed.
    /// </summary>
    UIMenuListItem FollowActorWaitForPlayerDriveResumeSpeedProperties;
    UIMenuItem FollowActorPropertiesObjectiveText;
    UIMenuItem FollowActorPropertiesObjectiveFailedText;
    UIMenuItem FollowActorPropertiesMinWarningText;
    UIMenuItem FollowActorPropertiesMinFailedText;
    UIMenuItem FollowActorPropertiesMaxWarningText;
    UIMenuItem FollowActorPropertiesMaxFailedText;
    UIMenuItem FollowActorPropertiesObjectiveAddActor;

    // PropObjectiveMunu
    UIMenuItem EditPropObjective;
    UIMenuItem DeletePropObjective;

    // PropObjectivePropertiesMunu
    UIMenuCheckboxItem PropObjectiveDropsPickup;
    UIMenuCheckboxItem PropObjectiveAllProperties;
    UIMenuCheckboxItem PropObjectiveDamageProperties;
    UIMenuCheckboxItem PropObjectiveKillProperties;
    UIMenuCheckboxItem PropObjectiveBreakProperties;
    UIMenuCheckboxItem PropObjectiveShowBlipProperties;
    UIMenuListItem PropObjectivePickupListButton;
    UIMenuItem PropObjectiveObjectiveText;
    UIMenuItem PropObjectivePickupText;
    UIMenuItem PropObjectivePropertiesAdd;
    UIMenuItem PropObjectivePropertiesRemove;

    // CollectPickupsMunu
    UIMenuItem EditCollectPickups;
    UIMenuItem DeleteCollectPickups;

    // CollectPickupsPropertiesMunu
    UIMenuCheckboxItem CollectPickupsPropertiesAddBlips;
    UIMenuItem CollectPickupsPropertiesObjectiveText;
    UIMenuItem CollectPickupsPropertiesAdd;
    UIMenuItem CollectPickupsPropertiesRemove;

    // TimeoutObjectiveMunu
    UIMenuItem EditTimeoutObjective;
    UIMenuItem DeleteTimeoutObjective;

    // TimeoutObjectivePropertiesMunu
    UIMenuListItem TimeoutObjectiveMinListButton;
    /// <summary>
    /// With both parts spanning 0 to 59, the longest timeout that can be chosen is 59 minutes 59
    /// seconds, which is 3599 seconds. Zero minutes and zero seconds is also a value the items can
    /// hold.
    /// </summary>
    UIMenuListItem TimeoutObjectiveSecListButton;
    UIMenuItem TimeoutObjectiveText;

    // HintObjectiveMunu
    UIMenuItem EditHintObjective;
    UIMenuItem DeleteHintObjective;

    // HintObjectivePropertiesMunu
    UIMenuListItem HintObjectiveSecListButton;
    /// <summary>
    /// The field of view comes from Hint_FOV_List, 12 floats from 5f to 90f; a smaller value gives
    /// a narrower, closer view.
    /// </summary>
    UIMenuListItem HintObjectiveFOVListButton;
    UIMenuCheckboxItem HintObjectiveUsePosition;
    UIMenuCheckboxItem HintObjectiveUseActor;
    UIMenuCheckboxItem HintObjectiveUseVehicle;
    UIMenuItem HintObjectiveText;

    // CutscenesObjectiveMunu
    UIMenuItem AddCutscenesObjective;
    UIMenuItem EditCutscenesObjective;
    UIMenuItem DeleteCutscenesObjective;

    // CutscenesObjectivePropertiesMunu
    UIMenuListItem CutscenesObjectiveTimeSecListButton;
    /// <summary>
    /// The cutscene time and the hint time draw from the same 0 to 59 seconds list, so a single
    /// cutscene shot can be set to at most 59 seconds.
    /// </summary>
    UIMenuListItem CutscenesObjectiveSecListButton;
    UIMenuListItem CutscenesObjectiveFOVListButton;
    UIMenuListItem CutscenesObjectiveShakeTypeListButton;
    UIMenuListItem CutscenesObjectiveAmplitudeListButton;
    UIMenuListItem CutscenesObjectiveDistanceListButton;
    UIMenuListItem CutscenesObjectiveHeightListButton;
    /// <summary>
    /// Cam_Angle steps by 45 degrees through a full turn in eight entries. It stops at 315f because
    /// 360 would be the same direction as 0f.
    /// </summary>
    UIMenuListItem CutscenesObjectiveAngleListButton;
    UIMenuCheckboxItem CutscenesObjectiveUseFadeOut;
    UIMenuCheckboxItem CutscenesObjectiveUseFadeIn;
    UIMenuCheckboxItem CutscenesObjectiveEnd;
    UIMenuCheckboxItem CutscenesObjectiveUsePosition;
    UIMenuCheckboxItem CutscenesObjectiveUsePlayer;
    UIMenuCheckboxItem CutscenesObjectiveUseActor;
    UIMenuCheckboxItem CutscenesObjectiveUseVehicle;
    UIMenuCheckboxItem CutscenesObjectiveFollowPlayer;
    UIMenuCheckboxItem CutscenesObjectiveFollowActor;
    UIMenuCheckboxItem CutscenesObjectiveFollowVehicle;
    UIMenuItem CutscenesObjectiveText;

    // TeleportObjectiveMunu
    UIMenuItem EditTeleportObjective;
    UIMenuItem DeleteTeleportObjective;

    // TeleportObjectivePropertiesMunu
    UIMenuItem TeleportObjectiveText;

    // MissionSettingsObjectiveMunu
    UIMenuItem AddMissionSettingsObjective;
    UIMenuItem EditMissionSettingsObjective;
    UIMenuItem DeleteMissionSettingsObjective;

    // MissionSettingsObjectivePropertiesMunu
    UIMenuListItem MissionSettingsObjectiveWeatherListButton;
    /// <summary>
    /// WeatherType holds 15 strings with "Current" at index 0; the real weather names start at
    /// index 1, so ExtraSunny is index 1 and Halloween is index 14.
    /// </summary>
    UIMenuListItem MissionSettingsObjectiveTimeListButton;
    UIMenuListItem MissionSettingsObjectiveMaxWantedListButton;
    UIMenuListItem MissionSettingsObjectiveSetWantedNowListButton;
    UIMenuListItem MissionSettingsObjectiveMusicListButton;
    UIMenuCheckboxItem MissionSettingsObjectiveStartNightvision;
    UIMenuCheckboxItem MissionSettingsObjectiveStopNightvision;
    UIMenuCheckboxItem MissionSettingsObjectiveStartSeethrough;
    UIMenuCheckboxItem MissionSettingsObjectiveStopSeethrough;
    UIMenuCheckboxItem MissionSettingsObjectiveStartMusic;
    UIMenuCheckboxItem MissionSettingsObjectiveStopMusic;

    // SetPlayerActorObjectiveMunu
    UIMenuItem AddSetPlayerActorObjective;
    UIMenuItem EditSetPlayerActorObjective;
    UIMenuItem DeleteSetPlayerActorObjective;

    // SetPlayerActorObjectivePropertiesMunu
    UIMenuCheckboxItem SetPlayerActorObjectiveUsePlayer;
    UIMenuCheckboxItem SetPlayerActorObjectivePlayerControllable;
    UIMenuCheckboxItem SetPlayerActorObjectivePlayerCanExitVehicle;
    UIMenuCheckboxItem SetPlayerActorObjectiveUseActor;
    UIMenuCheckboxItem SetPlayerActorObjectiveSetRelationshipGroupChange;
    UIMenuCheckboxItem SetPlayerActorObjectiveSetInvincableChange;
    UIMenuCheckboxItem SetPlayerActorObjectiveSetInvincable;
    UIMenuCheckboxItem SetPlayerActorObjectiveSetNewTask;
    /// <summary>
    /// The relationship names are compared as strings, so "Enemy1/Pickup" is one whole entry; a
    /// text comparison against "Enemy1" alone is false for it.
    /// </summary>
    UIMenuListItem SetPlayerActorObjectiveRelationshipGroupListItem;
    UIMenuItem SetPlayerActorObjectiveGoToTaskMenue;
    UIMenuItem SetPlayerActorObjectiveText;

    // SetPlayerActorPropertiesTaskMunu
    UIMenuListItem SetPlayerActorTaskButton;
    UIMenuItem SetPlayerActorTaskGaurdPositionButton;
    UIMenuItem SetPlayerActorTaskWanderAroundButton;
    UIMenuItem SetPlayerActorTaskPlaySCENARIOSButton;
    UIMenuItem SetPlayerActorTaskUSENEARESTSCENARIOSButton;
    UIMenuItem SetPlayerActorTaskPlayTalkingAnimationButton;
    UIMenuItem SetPlayerActorTaskPerformTaskSequenceButton;
    UIMenuListItem SetPlayerActorTaskGaurdPositionRange;
    UIMenuListItem SetPlayerActorWanderAroundRange;
    UIMenuCheckboxItem SetPlayerActorTaskSequenceRepeatButton;
    UIMenuCheckboxItem SetPlayerActorTaskSequenceTimeOutButton;

    // SetPlayerActorTaskPlayTalkingAnimationMunu
    CategoryListSelector SetPlayerActorTaskPlayTalkingAnimationListButton;
    UIMenuListItem SetPlayerActorTaskPlayTalkingAnimationSecondsButton;

    // DoorControlMunu
    UIMenuItem EditDoorControl;
    UIMenuItem DeleteDoorControl;

    // HackMunu
    UIMenuItem EditHack;
    UIMenuItem DeleteHack;

    // HackPropertiesMunu
    UIMenuCheckboxItem HackBothProperties;
    UIMenuListItem HackAnimProperties;
    UIMenuItem HackObjectiveText;

    // SafeCrackingMunu
    UIMenuItem EditSafeCracking;
    UIMenuItem DeleteSafeCracking;

    // SafeCrackingPropertiesMunu
    UIMenuListItem SafeCrackingPropList;
    UIMenuItem SafeCrackingObjectiveText;

    // RandomSpawnMunu
    UIMenuItem AddRandomSpawn;
    UIMenuItem EditRandomSpawn;
    UIMenuItem DeleteRandomSpawn;

    // RandomSpawnPropertiesMunu
    CategoryListSelector RandomSpawnVehicleModelList;
    CategoryListSelector RandomSpawnActorModelList;
    UIMenuListItem RandomSpawnVehiclePrimaryColorList;
    UIMenuListItem RandomSpawnVehicleSecondaryColorList;
    UIMenuListItem RandomSpawnWeaponList;
    UIMenuListItem RandomSpawnHowManyList;
    UIMenuListItem RandomSpawnTimesList;
    UIMenuCheckboxItem RandomSpawnActorEnd;
    UIMenuCheckboxItem RandomSpawnActorOnly;
    UIMenuCheckboxItem RandomSpawnActorLand;
    UIMenuCheckboxItem RandomSpawnActorWater;
    UIMenuCheckboxItem RandomSpawnActorHeli;
    UIMenuCheckboxItem RandomSpawnActorPlane;
    UIMenuCheckboxItem RandomSpawnAddPassenger;
    UIMenuCheckboxItem RandomSpawnAddOccupants;

    // ActorsMunu
    UIMenuListItem AddActorToObjective;
    CategoryListSelector ActorSelectButton;
    /// <summary>
    /// As with the enter-vehicle seat item, index 0 of ActorSeatIndex is the driver seat −1, so an
    /// actor placed with index 2 takes seat 1.
    /// </summary>
    UIMenuListItem ActorSeatIndexButton;
    UIMenuCheckboxItem ActorSetInVehicle;
    UIMenuListItem ActorRelationshipGroupListItem;
    UIMenuListItem ActorVARIATIONListItem;
    UIMenuListItem ActorWeapoButton;
    UIMenuCheckboxItem ActorAddBlipCheckbox;
    /// <summary>
    /// Components 0 to 11 and props 0 to 2 each get one drawable item and one colour item, 30 items
    /// in all. The player block below repeats the same 30-item layout.
    /// </summary>
    UIMenuListItem ActorCOMPONENT0VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT0ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT1VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT1ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT2VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT2ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT3VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT3ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT4VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT4ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT5VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT5ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT6VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT6ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT7VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT7ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT8VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT8ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT9VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT9ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT10VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT10ColorVARIATIONListItem;
    UIMenuListItem ActorCOMPONENT11VARIATIONListItem;
    UIMenuListItem ActorCOMPONENT11ColorVARIATIONListItem;
    UIMenuListItem ActorProp0VARIATIONListItem;
    UIMenuListItem ActorProp0ColorVARIATIONListItem;
    UIMenuListItem ActorProp1VARIATIONListItem;
    UIMenuListItem ActorProp1ColorVARIATIONListItem;
    UIMenuListItem ActorProp2VARIATIONListItem;
    UIMenuListItem ActorProp2ColorVARIATIONListItem;

    // ActorsPropertiesMunu
    UIMenuCheckboxItem ActorsTaskSequenceRepeatButton;
    UIMenuCheckboxItem ActorPropertiesAddBlipCheckbox;
    UIMenuCheckboxItem ActorPropertiesShowBlipConeCheckbox;
    UIMenuCheckboxItem ActorPropertiesInvincableCheckbox;
    UIMenuCheckboxItem ActorPropertiesDieFromHeadShotCheckbox;
    UIMenuCheckboxItem ActorPropertiesCanExitVehiclesCheckbox;
    UIMenuCheckboxItem ActorPropertiesCanFightArmedPedsWhenNotArmedCheckbox;
    UIMenuCheckboxItem ActorPropertiesAlwaysFightCheckbox;
    UIMenuListItem ActorPropertiesHealthButton;
    UIMenuListItem ActorPropertiesCombatNovementButton;
    UIMenuListItem ActorPropertiesWeapoButton;
    UIMenuListItem ActorPropertiesRelationshipGroupListItem;
    /// <summary>
    /// ActorTasks jumps from 4 to 99, so list index 5 carries code 99 and index equals code only
    /// for 0 to 4. In SetPlayerActorTasksNumbers the 99 sits at index 6, because 5 there is the
    /// talking animation.
    /// </summary>
    UIMenuListItem ActorTaskButton;
    UIMenuListItem ActorsTaskGaurdPositionRange;
    UIMenuListItem ActorsWanderAroundRange;
    UIMenuListItem ActorsTaskSCENARIOS;
    /// <summary>
    /// Survive_Numbers runs from 0 to 199, the same shape as ObjectiveSelect, but it is a separate
    /// list object, so changing one does not change the other.
    /// </summary>
    UIMenuListItem ActorsPropertiesRemoveAfter;
    UIMenuListItem ActorsPropertiesSurviveNumber;
    UIMenuCheckboxItem ActorTaskGaurdPositionStayInRangeCheckbox;
    UIMenuItem TaskGaurdPositionButton;
    UIMenuItem TaskWanderAroundButton;
    UIMenuItem TaskPlaySCENARIOSButton;
    UIMenuItem TaskUSENEARESTSCENARIOSButton;
    UIMenuItem TaskPerformTaskSequenceButton;

    // ActorsTaskSequenceDeleteMunu
    UIMenuListItem ActorsTaskSequenceDeleteButton;

    // PlayerMunu
    CategoryListSelector PlayerSelectButton;
    UIMenuListItem PlayerVARIATIONListItem;
    /// <summary>
    /// Mirrors the actor component items one for one, twelve component pairs and three prop pairs,
    /// so code that walks one block by component number fits the other.
    /// </summary>
    UIMenuListItem PlayerCOMPONENT0VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT0ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT1VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT1ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT2VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT2ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT3VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT3ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT4VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT4ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT5VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT5ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT6VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT6ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT7VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT7ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT8VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT8ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT9VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT9ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT10VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT10ColorVARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT11VARIATIONListItem;
    UIMenuListItem PlayerCOMPONENT11ColorVARIATIONListItem;
    UIMenuListItem PlayerProp0VARIATIONListItem;
    UIMenuListItem PlayerProp0ColorVARIATIONListItem;
    UIMenuListItem PlayerProp1VARIATIONListItem;
    UIMenuListItem PlayerProp1ColorVARIATIONListItem;
    UIMenuListItem PlayerProp2VARIATIONListItem;
    UIMenuListItem PlayerProp2ColorVARIATIONListItem;

    // Player-start settings (PlayerMunu)
    UIMenuListItem WeatherSetting;
    /// <summary>
    /// TimesOfDay puts "Current" at index 0 and stores each hour as a string, so hour h is at index
    /// h + 1: noon, "12", is index 13 and "23" is index 24, the last of 25 entries.
    /// </summary>
    UIMenuListItem TimeOfDaySetting;
    UIMenuListItem WantedSetting;
    UIMenuListItem MaxWantedSetting;
    UIMenuListItem PopulationSetting;
    UIMenuListItem TrafficSetting;
    UIMenuCheckboxItem NoGangs;
    UIMenuCheckboxItem FadeInOnMissionStart;
    UIMenuCheckboxItem PoliceIgnorePlayer;

    // VehiclesMunu
    CategoryListSelector VehicleSelectButton;

    // VehiclesEditPropertiesMunu
    UIMenuItem EditVehicleProperties;

    // VehiclesPositionMunu
    UIMenuItem VehiclesPositionButton;

    // VehiclesDeleteMunu
    UIMenuItem VehiclesDeleteButton;

    // VehiclesPropertiesMunu
    UIMenuItem VehiclesPropertiesFailedText;

    // PropsMunu
    CategoryListSelector PropsSelectButton;

    // PickupsMunu
    CategoryListSelector PickupsSelectButton;

    // PickupsDeleteMunu
    UIMenuItem PickupsDeleteButton;

    // Global editor items (editor menu)
    UIMenuListItem InsertObjective;
    UIMenuCheckboxItem AddAfter;
    UIMenuItem AuthorButton;
    UIMenuItem DescriptionButton;
    UIMenuItem LoadMissions;
    UIMenuItem ExitEditMode;

    //##########################VALUES SHOWN BY THE LIST ITEMS####################################
    // List items show List<dynamic>; IndexToItem hands the value back for the casts (int),
    // (float), (Color), (string) and (WeaponHash) the handlers use, and the scans compare the
    // values with the objective's own field, so each list holds values of that field's type.

    /// <summary>Checkpoint marker types; 45 is the start ring.</summary>
    List<dynamic> CheckpointTypes = Enumerable.Range(0, 50).Cast<dynamic>().ToList();
    /// <summary>
    /// System.Drawing.Color values, which are a different type from the VehicleColor entries in
    /// Colors, so a cast meant for one list fails on values from the other. Index 0 is yellow and
    /// index 9 is black.
    /// </summary>
    List<dynamic> CheckColors = new List<dynamic> { Color.Yellow, Color.Red, Color.Green, Color.Blue, Color.White, Color.Orange, Color.Purple, Color.Pink, Color.Cyan, Color.Black };
    /// <summary>Checkpoint diameters and cylinder heights.</summary>
    List<dynamic> CheckpointSizes = new List<dynamic> { 0.5f, 1f, 1.5f, 2f, 2.5f, 3f, 4f, 5f, 6f, 8f, 10f, 15f, 20f };
    /// <summary>Trigger distances of checkpoints and the follow-actor distances.</summary>
    List<dynamic> CheckpointTriggerDistances = new List<dynamic> { 1f, 2f, 3f, 4f, 5f, 6f, 8f, 10f, 15f, 20f, 25f, 30f, 40f, 50f, 75f, 100f, 150f, 200f };
    /// <summary>
    /// Enumerable.Range(0, 10) yields the ten ints 0 to 9, so index and value coincide here.
    /// </summary>
    List<dynamic> CheckpointReservedList = Enumerable.Range(0, 10).Cast<dynamic>().ToList();
    /// <summary>Follow-actor: the drive speed the actor resumes when the player is close again.</summary>
    List<dynamic> ActorDriveSpeed = new List<dynamic> { 5f, 10f, 15f, 20f, 25f, 30f, 40f, 50f, 60f, 80f, 100f };
    /// <summary>The relationship group names the actor code switches on.</summary>
    List<dynamic> Actors_Relationship_Groups = new List<dynamic> { "Friend", "Enemy1", "Enemy2", "Enemy1/Pickup", "Neutral", "Companion" };
    /// <summary>
    /// Three strings with no numbers behind them, so code reading this choice compares text;
    /// renaming an entry breaks any comparison against the old text.
    /// </summary>
    List<dynamic> Actors_VARIATION = new List<dynamic> { "Default", "Random", "Custom" };
    /// <summary>Vehicle seats as VehicleSeat numbers: driver, passenger, left rear, right rear.</summary>
    List<dynamic> ActorSeatIndex = new List<dynamic> { -1, 0, 1, 2 };
    /// <summary>Actor task codes: none, guard, wander, scenario, nearest scenario, sequence.</summary>
    List<dynamic> ActorTasks = new List<dynamic> { 0, 1, 2, 3, 4, 99 };
    /// <summary>Set-player/actor task codes; 5 is the talking animation.</summary>
    List<dynamic> SetPlayerActorTasksNumbers = new List<dynamic> { 0, 1, 2, 3, 4, 5, 99 };
    /// <summary>
    /// Three strings in the order Stationary, Defensive, Offensive; the chosen value is text, not a
    /// numeric combat movement code.
    /// </summary>
    List<dynamic> COMBAT_MOVEMENTS = new List<dynamic> { "Stationary", "Defensive", "Offensive" };
    /// <summary>
    /// Boxed ints, unlike the float range lists around it: ten health values from 100 to 5000, with
    /// gaps that widen as the values grow.
    /// </summary>
    List<dynamic> SetHealthList = new List<dynamic> { 100, 150, 200, 300, 400, 500, 750, 1000, 2000, 5000 };
    /// <summary>
    /// Seven floats from 1f to 20f, a finer and shorter spread than GuardRanges, which reaches 100f
    /// in nine steps.
    /// </summary>
    List<dynamic> GoToRanges = new List<dynamic> { 1f, 2f, 3f, 5f, 10f, 15f, 20f };
    List<dynamic> GuardRanges = new List<dynamic> { 1f, 2f, 5f, 10f, 15f, 20f, 30f, 50f, 100f };
    /// <summary>
    /// Leave_Range spans 5f to 500f in 11 floats; its smallest value is larger than the smallest
    /// go-to range.
    /// </summary>
    List<dynamic> Leave_Range = new List<dynamic> { 5f, 10f, 20f, 30f, 50f, 75f, 100f, 150f, 200f, 300f, 500f };
    /// <summary>Minutes and seconds of timers, hint, cutscene and talking times.</summary>
    List<dynamic> Min_Seconds_List = Enumerable.Range(0, 60).Cast<dynamic>().ToList();
    /// <summary>
    /// Twelve floats; the spacing widens from 5 to 10 after 30f, so 35f cannot be chosen.
    /// </summary>
    List<dynamic> Hint_FOV_List = new List<dynamic> { 5f, 10f, 15f, 20f, 25f, 30f, 40f, 50f, 60f, 70f, 80f, 90f };
    /// <summary>
    /// CameraShake enum values stored directly rather than their names, so the chosen entry is
    /// already the enum value with no string parsing.
    /// </summary>
    List<dynamic> Shake_Types = new List<dynamic> { CameraShake.Hand, CameraShake.SmallExplosion, CameraShake.MediumExplosion, CameraShake.LargeExplosion, CameraShake.Jolt, CameraShake.Vibrate, CameraShake.RoadVibration, CameraShake.Drunk, CameraShake.SkyDiving, CameraShake.FamilyDrugTrip, CameraShake.DeathFail };
    /// <summary>
    /// Starts at 0f, so a cutscene can choose no shake strength even when a shake type is set.
    /// </summary>
    List<dynamic> amplitude = new List<dynamic> { 0f, 0.5f, 1f, 1.5f, 2f, 3f, 4f, 5f };
    List<dynamic> Cam_Distance = new List<dynamic> { 1f, 2f, 3f, 5f, 10f, 15f, 20f, 30f, 50f };
    List<dynamic> Cam_Height = new List<dynamic> { 0f, 1f, 2f, 3f, 5f, 10f, 20f };
    /// <summary>
    /// The distance, height and angle lists are floats; Cam_Height starts at 0f, so a camera can
    /// sit at its target's height, while Cam_Distance starts at 1f, so it can never sit at zero
    /// distance.
    /// </summary>
    List<dynamic> Cam_Angle = new List<dynamic> { 0f, 45f, 90f, 135f, 180f, 225f, 270f, 315f };
    /// <summary>Weather names as the start and mission-settings code switches on them.</summary>
    List<dynamic> WeatherType = new List<dynamic> { "Current", "ExtraSunny", "Clear", "Clouds", "Smog", "Foggy", "Overcast", "Raining", "ThunderStorm", "Clearing", "Neutral", "Snowing", "Snowlight", "Christmas", "Halloween" };
    /// <summary>"Current" or the hour "0" to "23".</summary>
    List<dynamic> TimesOfDay = new List<dynamic> { "Current" }.Concat(Enumerable.Range(0, 24).Select(h => (dynamic)h.ToString())).ToList();
    /// <summary>Start wanted levels; item i is level i (LoadMission sets the index to the level).</summary>
    List<dynamic> WantedLevels = new List<dynamic> { 0, 1, 2, 3, 4, 5 };
    /// <summary>
    /// "Current" at index 0 shifts every level by one: level 3 is index 3 in WantedLevels but index
    /// 4 here. Its entries are strings, not ints, unlike WantedLevels.
    /// </summary>
    List<dynamic> WantedLevelsObjective = new List<dynamic> { "Current", "0", "1", "2", "3", "4", "5" };
    /// <summary>Ped and vehicle population budgets.</summary>
    List<dynamic> PopulationLevels = new List<dynamic> { 0, 1, 2, 3 };
    List<dynamic> Music = new List<dynamic> { "AH3B_BURNTOUT_RT", "MP_MC_ACTION", "MP_MC_START_GUNS", "MP_DM_START_ALL", "MP_DM_COUNTDOWN_KILL" };
    /// <summary>Objective numbers; 0 means none.</summary>
    List<dynamic> ObjectiveSelect = Enumerable.Range(0, 200).Cast<dynamic>().ToList();
    /// <summary>
    /// Enumerable.Range(0, 200) yields 0 to 199; the value 0 is included and 200 is not.
    /// </summary>
    List<dynamic> Survive_Numbers = Enumerable.Range(0, 200).Cast<dynamic>().ToList();
    /// <summary>Drawable and texture numbers of ped components and props; -1 is no prop.</summary>
    List<dynamic> PropCOMPONENT = Enumerable.Range(-1, 42).Cast<dynamic>().ToList();
    /// <summary>
    /// Enumerable.Range(1, 20) starts at 1, so this list has no zero and index i holds i + 1: index
    /// 0 is one spawn and index 19 is twenty.
    /// </summary>
    List<dynamic> Random_Spawn_Amount = Enumerable.Range(1, 20).Cast<dynamic>().ToList();
    /// <summary>
    /// Enumerable.Range(0, 21) yields 0 to 20, so index equals value and zero is a choice here,
    /// unlike in the amount list above.
    /// </summary>
    List<dynamic> Random_Spawn_times = Enumerable.Range(0, 21).Cast<dynamic>().ToList();
    /// <summary>
    /// Twenty VehicleColor values; the same list is offered for primary and secondary colours, so
    /// both can be set to the same colour.
    /// </summary>
    List<dynamic> Colors = new List<dynamic> { VehicleColor.PureWhite, VehicleColor.MetallicBlack, VehicleColor.MetallicGraphiteBlack, VehicleColor.MetallicSilver, VehicleColor.MetallicRed, VehicleColor.MetallicOrange, VehicleColor.MetallicYellow, VehicleColor.MetallicGreen, VehicleColor.MetallicBlue, VehicleColor.MetallicWhite, VehicleColor.MatteBlack, VehicleColor.MatteRed, VehicleColor.MatteWhite, VehicleColor.Red, VehicleColor.Orange, VehicleColor.Yellow, VehicleColor.Green, VehicleColor.Blue, VehicleColor.Brown, VehicleColor.Chrome };
    /// <summary>
    /// Twenty-nine WeaponHash values with Unarmed at index 0, so the first entry of the list gives
    /// no weapon.
    /// </summary>
    List<dynamic> WeaponList = new List<dynamic> { WeaponHash.Unarmed, WeaponHash.Knife, WeaponHash.Nightstick, WeaponHash.Bat, WeaponHash.Pistol, WeaponHash.CombatPistol, WeaponHash.APPistol, WeaponHash.Pistol50, WeaponHash.HeavyPistol, WeaponHash.MicroSMG, WeaponHash.SMG, WeaponHash.AssaultSMG, WeaponHash.AssaultRifle, WeaponHash.CarbineRifle, WeaponHash.AdvancedRifle, WeaponHash.SpecialCarbine, WeaponHash.MG, WeaponHash.CombatMG, WeaponHash.PumpShotgun, WeaponHash.SawnOffShotgun, WeaponHash.AssaultShotgun, WeaponHash.SniperRifle, WeaponHash.HeavySniper, WeaponHash.RPG, WeaponHash.GrenadeLauncher, WeaponHash.Minigun, WeaponHash.Grenade, WeaponHash.StickyBomb, WeaponHash.Molotov };
    /// <summary>
    /// Two strings; index 0 is "Keypad" and index 1 is "Laptop", matched by text.
    /// </summary>
    List<dynamic> HackingAnim = new List<dynamic> { "Keypad", "Laptop" };
    /// <summary>Models of the prop a safe-cracking objective guards.</summary>
    List<dynamic> SafeCracking_Props = new List<dynamic> { "prop_money_bag_01", "prop_cash_pile_01", "prop_cash_case_01", "prop_gold_bar", "prop_drug_package" };
    /// <summary>Models a prop objective can drop as its pickup.</summary>
    List<dynamic> Pickup_Misk = new List<dynamic> { "prop_drug_package", "hei_prop_hei_cs_keyboard", "prop_money_bag_01", "prop_cash_pile_01", "prop_ld_health_pack" };
    /// <summary>
    /// Thirteen scenario names passed as strings; an entry's position has no meaning beyond its
    /// index in the list.
    /// </summary>
    List<dynamic> SCENARIOS = new List<dynamic> { "WORLD_HUMAN_SMOKING", "WORLD_HUMAN_GUARD_STAND", "WORLD_HUMAN_STAND_MOBILE", "WORLD_HUMAN_DRINKING", "WORLD_HUMAN_CLIPBOARD", "WORLD_HUMAN_LEANING", "WORLD_HUMAN_AA_COFFEE", "WORLD_HUMAN_HANG_OUT_STREET", "WORLD_HUMAN_WELDING", "WORLD_HUMAN_PUSH_UPS", "WORLD_HUMAN_SIT_UPS", "WORLD_HUMAN_YOGA", "WORLD_HUMAN_TOURIST_MAP" };

    // The model pickers: category names and, per category, the model names.
    List<string> PedCategories = new List<string> { "Story", "Gangs", "Police", "Army", "Civilians", "Special" };
    /// <summary>
    /// Parallel to PedCategories: inner list c holds the models for category c, six of each. Adding
    /// a category needs a model list at the same index, or an index past the end throws
    /// ArgumentOutOfRangeException.
    /// </summary>
    List<List<dynamic>> PlayerModels = new List<List<dynamic>>
    {
        new List<dynamic> { "player_zero", "player_one", "player_two" },
        new List<dynamic> { "g_m_y_strpunk_01", "g_m_y_strpunk_02", "g_m_y_ballaorig_01", "g_m_y_famca_01", "g_m_y_lost_01", "g_m_y_mexgoon_01" },
        new List<dynamic> { "s_m_y_cop_01", "s_f_y_cop_01", "s_m_y_sheriff_01", "s_m_y_hwaycop_01", "s_m_y_swat_01" },
        new List<dynamic> { "s_m_y_marine_01", "s_m_y_marine_03", "s_m_m_marine_01" },
        new List<dynamic> { "a_m_y_business_01", "a_f_y_business_01", "a_m_m_farmer_01", "a_m_y_hipster_01", "a_f_y_tourist_01" },
        new List<dynamic> { "u_m_y_zombie_01", "s_m_y_clown_01", "u_m_y_imporage" },
    };
    List<string> VehicleCategories = new List<string> { "Compacts", "Sedans", "Sports", "Super", "SUVs", "Emergency", "Motorcycles", "Helicopters", "Planes", "Boats", "Trucks" };
    /// <summary>
    /// Eleven inner lists matching the eleven VehicleCategories by index, so "Helicopters" at index
    /// 7 maps to the list starting "buzzard".
    /// </summary>
    List<List<dynamic>> VehicleModels = new List<List<dynamic>>
    {
        new List<dynamic> { "blista", "issi2", "panto", "prairie", "rhapsody" },
        new List<dynamic> { "asea", "fugitive", "premier", "stanier", "tailgater" },
        new List<dynamic> { "banshee", "buffalo", "comet2", "elegy2", "sultan" },
        new List<dynamic> { "adder", "entityxf", "t20", "zentorno" },
        new List<dynamic> { "baller", "cavalcade", "granger", "landstalker" },
        new List<dynamic> { "police", "police2", "fbi", "ambulance", "firetruk" },
        new List<dynamic> { "akuma", "bati", "sanchez", "faggio2" },
        new List<dynamic> { "buzzard", "frogger", "maverick", "polmav" },
        new List<dynamic> { "cuban800", "dodo", "duster", "lazer" },
        new List<dynamic> { "dinghy", "jetmax", "seashark", "squalo" },
        new List<dynamic> { "mule", "benson", "phantom", "packer" },
    };
    List<string> PropCategories = new List<string> { "Doors", "Hacking", "Safes", "Barriers", "Wrecks", "Boxes" };
    /// <summary>
    /// Six lists matching PropCategories by index. The Doors, Hacking and Safes lists hold the same
    /// names in the same order as Doors, HackingProps and SafeCracking_Prop_Doors, so a model
    /// picked from those categories is found in the matching list.
    /// </summary>
    List<List<dynamic>> PropModels = new List<List<dynamic>>
    {
        new List<dynamic> { "prop_ch1_07_door_01l", "prop_ch1_07_door_01r", "v_ilev_ph_gendoor004", "prop_gate_prison_01", "prop_facgate_07b" },
        new List<dynamic> { "prop_ld_keypad_01", "prop_ld_keypad_01b", "hei_prop_hei_keypad_01", "prop_laptop_01a" },
        new List<dynamic> { "v_ilev_gangsafedoor", "p_v_43_safe_s", "prop_ld_int_safe_01" },
        new List<dynamic> { "prop_barrier_work05", "prop_mp_barrier_02b", "prop_roadcone02a", "prop_barrier_wat_03b" },
        new List<dynamic> { "prop_rub_buswreck_01", "prop_rub_carwreck_3", "prop_rub_carwreck_10" },
        new List<dynamic> { "prop_boxpile_07d", "prop_mb_sandblock_01", "prop_box_wood02a" },
    };
    List<string> PickupCategories = new List<string> { "Drugs", "Money", "Items" };
    /// <summary>
    /// Three lists matching PickupCategories by index; several names here also appear in
    /// Pickup_Misk and SafeCracking_Props.
    /// </summary>
    List<List<dynamic>> PickupModels = new List<List<dynamic>>
    {
        new List<dynamic> { "prop_drug_package", "prop_weed_block_01" },
        new List<dynamic> { "prop_money_bag_01", "prop_cash_pile_01", "prop_cash_case_01" },
        new List<dynamic> { "hei_prop_hei_cs_keyboard", "prop_ld_health_pack", "prop_laptop_01a", "prop_cs_heist_bag_02" },
    };
    /// <summary>Talking animations by dictionary: facial, gestures and swat hand signals.</summary>
    List<string> TalkingAnimationCategories = new List<string> { "Facial", "Gestures", "Swat" };
    /// <summary>
    /// Matches TalkingAnimationCategories by index; the "Facial" list holds one entry, so that
    /// category offers a single choice.
    /// </summary>
    List<List<dynamic>> TalkingAnimations = new List<List<dynamic>>
    {
        new List<dynamic> { "mic_chatter" },
        new List<dynamic> { "gesture_come_here_hard", "gesture_come_here_soft", "gesture_bring_it_on", "gesture_bye_hard", "gesture_why_left", "gesture_easy_now", "gesture_you_hard", "gesture_damn", "gesture_me", "gesture_i_will", "gesture_nod_no_soft", "gesture_nod_no_hard", "gesture_me_hard", "gesture_hello", "gesture_nod_yes_hard", "gesture_you_soft", "gesture_nod_yes_soft", "gesture_displeased", "getsure_its_mine", "gesture_head_no", "gesture_pleased", "gesture_point", "gesture_what_hard", "gesture_hand_right", "gesture_shrug_hard", "gesture_shrug_soft", "gesture_no_way", "gesture_hand_left", "gesture_what_soft", "gesture_hand_down", "gesture_why" },
        new List<dynamic> { "understood", "you_back", "freeze", "you_left", "go_fwd", "you_right", "rally_point", "you_fwd", "come" },
    };

    //##########################OTHER DATA LISTS##################################################

    /// <summary>Door models the door-control objective looks for at the ring.</summary>
    List<string> Doors = new List<string> { "prop_ch1_07_door_01l", "prop_ch1_07_door_01r", "v_ilev_ph_gendoor004", "prop_gate_prison_01", "prop_facgate_07b" };
    /// <summary>Models a hack objective can use as its terminal.</summary>
    List<string> HackingProps = new List<string> { "prop_ld_keypad_01", "prop_ld_keypad_01b", "hei_prop_hei_keypad_01", "prop_laptop_01a" };
    /// <summary>Safe door models a safe-cracking objective can use.</summary>
    List<string> SafeCracking_Prop_Doors = new List<string> { "v_ilev_gangsafedoor", "p_v_43_safe_s", "prop_ld_int_safe_01" };
    /// <summary>A hack objective gets one of these at random as its password.</summary>
    List<string> HackingPasswords = new List<string> { "password", "letmein", "qwerty", "dragon", "monkey", "sunshine", "shadow", "master" };
    /// <summary>The weapons and attachments of the player saved at mission start.</summary>
    List<WeaponHash> AllWeapons = Enum.GetValues(typeof(WeaponHash)).Cast<WeaponHash>().Where(w => w != WeaponHash.Unarmed).ToList();
    /// <summary>
    /// Built once at construction from Enum.GetValues, as AllWeapons above is, which orders entries
    /// by their underlying values rather than by declaration. Filtering out Invalid means a loop
    /// over this list never meets that value.
    /// </summary>
    List<WeaponComponent> AllWeaponComponents = Enum.GetValues(typeof(WeaponComponent)).Cast<WeaponComponent>().Where(c => c != WeaponComponent.Invalid).ToList();

    //##########################MODES#############################################################

    bool Edit_Mode = false;
    /// <summary>
    /// The mode flags all start false, so the script neither edits nor plays a mission until some
    /// action sets one.
    /// </summary>
    bool Play_Mode = false;
    bool mission_run = false;
    bool DebugMode = false;
    bool load = false;
    bool play_mission_end = false;
    bool Continue_Check_Mission_Failed = false;
    bool check = false;
    bool Enable_Edit_ActorProperties = false;
    bool GoBackToActorAddMunu = false;
    bool Set_No_Gangs = false;

    //##########################MISSION###########################################################

    /// <summary>The mission being edited or played; objective 0 is the Player_Start.</summary>
    List<Objective> objectives = new List<Objective>();
    /// <summary>The number of the objective RunMission builds next.</summary>
    float mission_flow = 0;
    int mission_count = 0;
    /// <summary>The mission's folder under scripts/MissionMaker/missions.</summary>
    string TITLE = "";
    /// <summary>
    /// A mission whose author was never set keeps "unknown". Description and TITLE start as empty
    /// strings, not null, so string operations on them need no null check.
    /// </summary>
    string Author = "unknown";
    string Description = "";
    /// <summary>The culture CheckCulture sets; saved beside the numbers.</summary>
    string culture = "";
    /// <summary>
    /// Null until a settings file is loaded into it, so any read or write through it before then
    /// throws NullReferenceException.
    /// </summary>
    ScriptSettings missionData;
    List<PlayerProperties> Player_Properties = new List<PlayerProperties>();
    /// <summary>
    /// Null until a camera is created, so code ending a cutscene must check for null before it uses
    /// or destroys this field.
    /// </summary>
    Camera CutsceneCam;
    float Follow_Actor_Float = 0;
    int Group_Player;
    /// <summary>
    /// Starts at 5, the highest entry in WantedLevels.
    /// </summary>
    int MAXIMUM_WANTED_LEVEL = 5;

    //##########################EDITOR############################################################

    /// <summary>The placement ring: where and facing what the next entity is placed.</summary>
    Vector3 Spawn_loc;
    /// <summary>
    /// Spawn_loc is a Vector3 struct, so it starts at the origin; together with this heading of 0
    /// it describes a ring at (0,0,0) facing 0 until the ring is first moved.
    /// </summary>
    float Spawn_Rotaion;
    Color ringcolor = Color.Blue;
    /// <summary>
    /// Starts at 0, the Player_Start, so editor code that acts on the selected objective before any
    /// selection is made works on objective 0.
    /// </summary>
    int SelectedObjective = 0;
    Actors Edit_Actor_Actor;
    /// <summary>
    /// These editing lists start empty rather than null, so they can be enumerated or counted
    /// before anything is added.
    /// </summary>
    List<CheckpointPlus> Edit_Properties_Checkpoint = new List<CheckpointPlus>();
    List<Vec> Edit_Properties_Vec = new List<Vec>();
    List<CheckpointPlus> Temp_Checkpoint = new List<CheckpointPlus>();
    List<Ped> Temp_Animation_Actor = new List<Ped>();
    /// <summary>
    /// The ped and vehicle held for random-spawn properties start null and must be checked before
    /// use.
    /// </summary>
    Ped RandomSpawnPropertiesPed;
    Vehicle RandomSpawnPropertiesVehicle;
    /// <summary>The screen size the overlay text is laid out for.</summary>
    SizeF ScreenRes = new SizeF(1280, 720);

    // The objective each properties menu edits while it is open.
    int CheckpointProperttIndex = 0;
    /// <summary>
    /// Every property index starts at 0, the Player_Start, so a properties menu that reads its
    /// index before one is set edits objective 0 rather than failing.
    /// </summary>
    int CollectPickupsProperttIndex = 0;
    int CutscenesObjectiveProperttIndex = 0;
    int DestroyVehiclesProperttIndex = 0;
    int DoorControlProperttIndex = 0;
    int EnterVehiclesProperttIndex = 0;
    int FollowActorProperttIndex = 0;
    int GoToActorsProperttIndex = 0;
    int HackProperttIndex = 0;
    int HintObjectiveProperttIndex = 0;
    int KillActorsProperttIndex = 0;
    int LeaveAreaProperttIndex = 0;
    int MissionSettingsObjectiveProperttIndex = 0;
    int PropObjectiveProperttIndex = 0;
    int RandomSpawnProperttIndex = 0;
    int SafeCrackingProperttIndex = 0;
    int SetPlayerActorObjectiveProperttIndex = 0;
    int TeleportObjectiveProperttIndex = 0;
    int TimedSectionProperttIndex = 0;
    int TimeoutObjectiveProperttIndex = 0;

    //##########################RELATIONSHIP GROUPS###############################################

    int Player_Relationship_Group;
    /// <summary>Static: the nested RandomSpawnHandler gives its spawns this group.</summary>
    static int Enemy_Relationship_Group;
    /// <summary>
    /// Unlike the static enemy group, these are instance fields; each holds 0 until a relationship
    /// group is created and stored in it.
    /// </summary>
    int Enemy_Relationship_Group_Two;
    int Friend_Relationship_group;
    int Companion_Relationship_group;
    int Neutral_Relationship_group;

    //##########################TIMERS############################################################

    VariableTimer MyTimer;
    /// <summary>
    /// Both timer flags start false, so the timer neither runs nor shows its time until something
    /// sets them.
    /// </summary>
    bool MyTimer_Is_Active = false;
    bool MyTimer_Show_Time = false;
    /// <summary>
    /// Starts at 0 and has no initializer, so any interval arithmetic on it sees zero until it is
    /// assigned.
    /// </summary>
    int Door_Check_Intervel;
}
