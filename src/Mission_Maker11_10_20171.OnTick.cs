/*
 * Acts as the editor's main loop and runs once per script tick. It does play-mode work first.
 * While Edit_Mode is set, it then draws world highlights for whichever property menu is open,
 * calls the per-tick editor helpers, and handles the category and item list controls with their
 * preview entities. After the menu pool is processed, ringcolor is reset to blue, and a long run
 * of checks looks for objectives of the selected type within 2 units of Spawn_loc, showing a
 * subtitle and setting ringcolor. The state these steps share is the objectives list, the
 * ProperttIndex fields that name the objective a properties menu is editing, Spawn_loc and
 * ringcolor; mission logic is stepped last, after all edits of the tick.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.Remoting.Messaging;
using GTA;
using GTA.Native;
using GTA.Math;
using AMLSNativeUI;
using System.Drawing;
using System.Collections.Generic;
using System.IO.MemoryMappedFiles;
using System.Resources;
using System.Media;
using Microsoft.Win32;
using System.Dynamic;

public partial class Mission_Maker11_10_20171 : Script
{
	//##########################MAIN LOOP#########################################################
	
	// main loop 
	public void OnTick(object o, EventArgs e)
	{
		var player = Game.Player;
		var ped = Game.Player.Character;

		// Play mode and edit mode are two separate checks rather than an if/else. If both flags
		// are set in the same tick, PlayModeStuff runs first and all the editor work below still
		// runs after it.
		if (Play_Mode == true)
		{

			PlayModeStuff();
		
		}

		if (Edit_Mode == true)
		{

			// This raw-hash native is called twice per edit tick, once with 2 and 19 and once with
			// 2 and 27. It is issued again on every tick that Edit_Mode holds rather than set
			// once, so the calls stop as soon as Edit_Mode is cleared.
			Function.Call((Hash)0xFE99B66D079CF6BC, 2, 19, true);
			Function.Call((Hash)0xFE99B66D079CF6BC, 2, 27, true);
			// Invincibility is reapplied on every edit tick. No line in this method sets it back
			// to false, so leaving edit mode does not by itself undo it here.
			Game.Player.Character.IsInvincible = true;

			//DOOR CONTROL LOCATION REQUIRED FOR DUPLICATE DOORS FUNCTION ONLY
			//*****************
			if (DoorControlPropertiesMunu.Visible == true)
			{

				// Candidate doors are found by model rather than by mission data: every prop
				// within 2 units of Spawn_loc is tested against every name in Doors. With 3 nearby
				// props and 5 door names, that is 15 comparisons per tick. An empty Doors list or
				// an empty area draws nothing.
				Prop[] props = World.GetNearbyProps(Spawn_loc, 2f);

				if (props.Count() > 0)
				{
					for (int i = 0; i < Doors.Count(); i++)
					{
						if (props.Count() > 0)
						{
							for (int x = 0; x < props.Count(); x++)
							{
								// Doors holds model names, not hashes, so each name is hashed with
								// GET_HASH_KEY at the point of comparison. A name whose hash
								// matches no nearby prop's model produces no marker.
								if (props[x].Model == Function.Call<int>(Hash.GET_HASH_KEY, Doors[i]))
								{
									// A match gets a white upside-down cone over the prop, sized 2
									// by 2 by 5, and the matching door name as a subtitle. The
									// subtitle is shown for 10 ms and redrawn every tick the prop
									// stays in range.
									World.DrawMarker(MarkerType.UpsideDownCone, props[x].Position, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(2f, 2f, 5f), Color.White, false, true, 2);
									UI.ShowSubtitle(Doors[i], 10);
								}
							}
						}
					}
				}

			}

			// This pass shows the doors already saved on the objective at
			// DoorControlProperttIndex. The objectives.Count check guards only against an empty
			// list, so DoorControlProperttIndex must itself point at an existing objective while
			// this menu is visible.
			if (DoorControlPropertiesMunu.Visible == true && objectives.Count > 0)
			{
				if (objectives[DoorControlProperttIndex].Door_Settings.Count > 0)
				{

					for (int i = 0; i < objectives[DoorControlProperttIndex].Door_Settings.Count; i++)
					{

						// Each saved door setting is resolved back to a prop in the world by a
						// raw-hash native. The native is given the setting's saved X, Y and Z, a
						// radius of 0.1, the GET_HASH_KEY of the saved model name and three false
						// flags.
						Prop p = Function.Call<Prop>((Hash)0xE143FA2249364369, objectives[DoorControlProperttIndex].Door_Settings[i].Position.X, objectives[DoorControlProperttIndex].Door_Settings[i].Position.Y, objectives[DoorControlProperttIndex].Door_Settings[i].Position.Z, 0.1f, Function.Call<int>(Hash.GET_HASH_KEY, objectives[DoorControlProperttIndex].Door_Settings[i].Model), false, false, false);

						// When the lookup returns null, the setting is skipped for this tick, so a
						// door that cannot be resolved simply shows no marker or line.
						if (p != null)
						{

							// The colour encodes the saved lock state: red while Locked is true
							// and green when it is false. The sphere takes the door's own rotation
							// so that it lines up with the door.
							System.Drawing.Color color_1 = System.Drawing.Color.Red;
							if (objectives[DoorControlProperttIndex].Door_Settings[i].Locked == false)
							{
								color_1 = System.Drawing.Color.Green;
							}

							World.DrawMarker(MarkerType.DebugSphere, p.Position, new Vector3(0, 0, 0), new Vector3(p.Rotation.X, p.Rotation.Y, p.Rotation.Z), new Vector3(0.5f, 0.5f, 0.5f), color_1, false, false, 2, false, "", "", false);
							// The connecting line starts one unit above the objective position.
							// For example, an objective at (0, 0, 5) and a door at (10, 0, 5) give
							// a line from (0, 0, 6) to (10, 0, 5), drawn in opaque green (0, 255,
							// 0, 255).
							Function.Call(Hash.DRAW_LINE, objectives[DoorControlProperttIndex].ObjectivePosition.X, objectives[DoorControlProperttIndex].ObjectivePosition.Y, objectives[DoorControlProperttIndex].ObjectivePosition.Z + 1, p.Position.X, p.Position.Y, p.Position.Z, 0, 255, 0, 255);


						}

					}
				}
			}

			//HACK OBJECTIVE
			//*******************
			if (HackPropertiesMunu.Visible == true)
			{

				// This block shows the hack objective being edited: a yellow sphere at its stored
				// Hack_Prop_Position and a green line from one unit above its ObjectivePosition.
				// objectives is indexed here without a count check, so HackProperttIndex must name
				// an existing objective whenever HackPropertiesMunu is visible.
				World.DrawMarker(MarkerType.DebugSphere, objectives[HackProperttIndex].Hack_Prop_Position, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.Yellow, false, true, 2);
				Function.Call(Hash.DRAW_LINE, objectives[HackProperttIndex].ObjectivePosition.X, objectives[HackProperttIndex].ObjectivePosition.Y, objectives[HackProperttIndex].ObjectivePosition.Z + 1, objectives[HackProperttIndex].Hack_Prop_Position.X, objectives[HackProperttIndex].Hack_Prop_Position.Y, objectives[HackProperttIndex].Hack_Prop_Position.Z, 0, 255, 0, 255);
				// The same nearby-model scan as for doors runs here, this time against the names
				// in HackingProps within 2 units of Spawn_loc. Each matching prop gets a small
				// green sphere, and the matched name is shown as a subtitle.
				Prop[] props = World.GetNearbyProps(Spawn_loc, 2);

				if (props.Count() > 0)
				{
					for (int i = 0; i < HackingProps.Count(); i++)
					{
						if (props.Count() > 0)
						{
							for (int x = 0; x < props.Count(); x++)
							{
								// As with doors, each HackingProps entry is a model name, hashed
								// at the comparison. If two entries hash to the same model, the
								// prop is drawn twice and the later name's subtitle is the one
								// left showing.
								if (props[x].Model == Function.Call<int>(Hash.GET_HASH_KEY, HackingProps[i]))
								{
									World.DrawMarker(MarkerType.DebugSphere, props[x].Position, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.Green, false, true, 2);
									UI.ShowSubtitle(HackingProps[i], 10);
								}
							}
						}
					}
				}



			}

			//SAFECRACK LOCATION
			//*******************
			if (SafeCrackingPropertiesMunu.Visible == true)
			{

				// This block is the safe-cracking counterpart of the hack block: a yellow sphere
				// at SafeCracking_Prop_Position and a line from one unit above the objective.
				// SafeCrackingProperttIndex must point at an existing objective, because the list
				// is indexed without a count check.
				World.DrawMarker(MarkerType.DebugSphere, objectives[SafeCrackingProperttIndex].SafeCracking_Prop_Position, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.Yellow, false, true, 2);
				Function.Call(Hash.DRAW_LINE, objectives[SafeCrackingProperttIndex].ObjectivePosition.X, objectives[SafeCrackingProperttIndex].ObjectivePosition.Y, objectives[SafeCrackingProperttIndex].ObjectivePosition.Z + 1, objectives[SafeCrackingProperttIndex].SafeCracking_Prop_Position.X, objectives[SafeCrackingProperttIndex].SafeCracking_Prop_Position.Y, objectives[SafeCrackingProperttIndex].SafeCracking_Prop_Position.Z, 0, 255, 0, 255);
				// Candidate safe props within 2 units of Spawn_loc are matched against the model
				// names in SafeCracking_Prop_Doors, marked with a green sphere and named in a
				// subtitle.
				Prop[] props = World.GetNearbyProps(Spawn_loc, 2);

				if (props.Count() > 0)
				{
					for (int i = 0; i < SafeCracking_Prop_Doors.Count(); i++)
					{
						if (props.Count() > 0)
						{
							for (int x = 0; x < props.Count(); x++)
							{
								if (props[x].Model == Function.Call<int>(Hash.GET_HASH_KEY, SafeCracking_Prop_Doors[i]))
								{
									World.DrawMarker(MarkerType.DebugSphere, props[x].Position, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(0.5f, 0.5f, 0.5f), Color.Green, false, true, 2);
									UI.ShowSubtitle(SafeCracking_Prop_Doors[i], 10);
								}
							}
						}
					}
				}



			}

			//PROP OBJECTIVE PROPERTIES LOCATION
			//*************
			if (PropObjectivePropertiesMunu.Visible == true)
			{

				// Every mission prop of every objective is walked, and the props whose
				// Needed_For_Prop_Objective entries name PropObjectiveProperttIndex are outlined.
				// This shows which props the edited objective depends on, even when they belong to
				// earlier objectives. A prop that lists the same index twice is drawn twice.
				if (objectives.Count > 0)
				{
					for (int i = 0; i < objectives.Count(); i++)
					{

						if (objectives[i].mission_Props.Count > 0)
						{

							for (int j = 0; j < objectives[i].mission_Props.Count; j++)
							{

								if (objectives[i].mission_Props[j].Needed_For_Prop_Objective.Count > 0)
								{
									for (int z = 0; z < objectives[i].mission_Props[j].Needed_For_Prop_Objective.Count; z++)
									{
										// Entries are matched on their ObjectiveNumber field, not
										// on their position in the list. With the edited index at
										// 3, a prop whose list holds entries numbered 1 and 3 is
										// outlined once.
										if (objectives[i].mission_Props[j].Needed_For_Prop_Objective[z].ObjectiveNumber == PropObjectiveProperttIndex)
										{
											// GET_MODEL_DIMENSIONS fills in the model's minimum
											// and maximum corners, and only the maximum corner
											// sizes the marker, padded by 0.2 on each axis. For
											// example, a maximum corner of (0.5, 0.4, 1.0) gives a
											// sphere scaled (0.7, 0.6, 1.2).
											OutputArgument outputMin = new OutputArgument();
											OutputArgument outputMax = new OutputArgument();
											Function.Call(Hash.GET_MODEL_DIMENSIONS, objectives[i].mission_Props[j].prop.Model.Hash, outputMin, outputMax);
											Vector3 results1 = outputMin.GetResult<Vector3>();
											Vector3 results2 = outputMax.GetResult<Vector3>();
											// The outline is a white debug sphere at alpha 150 out
											// of 255, turned to the prop's own rotation so that it
											// follows the prop's orientation.
											World.DrawMarker(MarkerType.DebugSphere, objectives[i].mission_Props[j].prop.Position, new Vector3(0, 0, 0), new Vector3(objectives[i].mission_Props[j].prop.Rotation.X, objectives[i].mission_Props[j].prop.Rotation.Y, objectives[i].mission_Props[j].prop.Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 255, 255));
											// The line runs from one unit above the objective
											// being edited, not from the objective that owns the
											// prop. This ties each dependency back to the
											// objective under edit.
											Function.Call(Hash.DRAW_LINE, objectives[PropObjectiveProperttIndex].ObjectivePosition.X, objectives[PropObjectiveProperttIndex].ObjectivePosition.Y, objectives[PropObjectiveProperttIndex].ObjectivePosition.Z + 1, objectives[i].mission_Props[j].prop.Position.X, objectives[i].mission_Props[j].prop.Position.Y, objectives[i].mission_Props[j].prop.Position.Z, 0, 255, 0, 255);

										}

									}
								}


							}
						}
					}
				}

				// When the Add item is selected, props within 1 unit of Spawn_loc are matched by
				// handle against every objective's mission props. Only props owned by objectives
				// at or before the edited index are outlined in green. For example, while
				// objective 2 is edited, a prop owned by objective 4 stays unmarked.
				if (PropObjectivePropertiesAdd.Selected == true)
				{


					Prop[] props = World.GetNearbyProps(Spawn_loc, 1);
					List<Prop> propsList = new List<Prop>();

					foreach (Prop i in props)
					{

						// Props whose model hashes to "prop_mp_placement_sm" are dropped from the
						// candidate list, so that model is never outlined by this pass.
						if (i.Model.Hash != Function.Call<int>(Hash.GET_HASH_KEY, "prop_mp_placement_sm"))
						{
							propsList.Add(i);
						}

					}


					if (objectives.Count > 0)
					{
						for (int a = 0; a < objectives.Count(); a++)
						{
							if (objectives[a].mission_Props.Count > 0)
							{
								if (propsList.Count() > 0)
								{
									for (int p = 0; p < propsList.Count(); p++)
									{
										for (int i = 0; i < objectives[a].mission_Props.Count; i++)
										{
											// Handles are compared through their string forms,
											// which are equal exactly when the integer handles are
											// equal.
											if (objectives[a].mission_Props[i].prop.Handle.ToString() == propsList[p].Handle.ToString())
											{
												// Owner objective a must be at or below
												// PropObjectiveProperttIndex. With the edited index
												// at 2, owners 0, 1 and 2 qualify and owner 3 does
												// not.
												if (a <= PropObjectiveProperttIndex)
												{



													OutputArgument outputMin = new OutputArgument();
													OutputArgument outputMax = new OutputArgument();
													Function.Call(Hash.GET_MODEL_DIMENSIONS, propsList[p].Model.Hash, outputMin, outputMax);
													Vector3 results1 = outputMin.GetResult<Vector3>();
													Vector3 results2 = outputMax.GetResult<Vector3>();
													World.DrawMarker(MarkerType.DebugSphere, propsList[p].Position, new Vector3(0, 0, 0), new Vector3(propsList[p].Rotation.X, propsList[p].Rotation.Y, propsList[p].Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 0, 255, 0));
													// A ringcolor value set in these edit-mode passes
													// can be read by the calls later in this tick, up to
													// the point where it is reset to blue after the
													// menus are processed.
													ringcolor = System.Drawing.Color.Green;


												}
											}

										}
									}
								}
							}

						}
					}
				}

				// In Remove mode, only nearby props that already list PropObjectiveProperttIndex
				// in Needed_For_Prop_Objective are outlined, in red. Unlike Add, the owner
				// objective's index is not compared, so a prop from any objective can show here.
				if (PropObjectivePropertiesRemove.Selected == true)
				{


					Prop[] props = World.GetNearbyProps(Spawn_loc, 1);
					List<Prop> propsList = new List<Prop>();

					foreach (Prop i in props)
					{

						if (i.Model.Hash != Function.Call<int>(Hash.GET_HASH_KEY, "prop_mp_placement_sm"))
						{
							propsList.Add(i);
						}

					}



					if (objectives.Count > 0)
					{
						for (int a = 0; a < objectives.Count(); a++)
						{
							if (objectives[a].mission_Props.Count > 0)
							{
								if (propsList.Count() > 0)
								{
									for (int p = 0; p < propsList.Count(); p++)
									{
										for (int i = 0; i < objectives[a].mission_Props.Count; i++)
										{
											// Each nearby candidate is checked against every
											// mission prop of every objective, so the cost grows
											// with candidates times mission props on each tick
											// this item stays selected.
											if (objectives[a].mission_Props[i].prop.Handle.ToString() == propsList[p].Handle.ToString())
											{
												if (objectives[a].mission_Props[i].Needed_For_Prop_Objective.Count > 0)
												{

													for (int j = 0; j < objectives[a].mission_Props[i].Needed_For_Prop_Objective.Count; j++)
													{
														if (objectives[a].mission_Props[i].Needed_For_Prop_Objective[j].ObjectiveNumber == PropObjectiveProperttIndex)
														{

															OutputArgument outputMin = new OutputArgument();
															OutputArgument outputMax = new OutputArgument();
															Function.Call(Hash.GET_MODEL_DIMENSIONS, propsList[p].Model.Hash, outputMin, outputMax);
															Vector3 results1 = outputMin.GetResult<Vector3>();
															Vector3 results2 = outputMax.GetResult<Vector3>();
															// The red outline uses the same sizing as Add: the
															// model's maximum corner plus 0.2 on each axis, at
															// alpha 150.
															World.DrawMarker(MarkerType.DebugSphere, propsList[p].Position, new Vector3(0, 0, 0), new Vector3(propsList[p].Rotation.X, propsList[p].Rotation.Y, propsList[p].Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 0, 0));
															ringcolor = System.Drawing.Color.Red;
														}
													}
												}
											}
										}
									}
								}
							}

						}
					}
				}

			}
		
			//FOLLOW ACTOR OBJECTIVE PROPERTIES LOCATION
			//*************
			if (FollowActorPropertiesMunu.Visible == true)
			{
		
				// This is the Follow Actor counterpart of the prop pass. Every mission actor whose
				// NeddedForObjectiveFollowActor list contains FollowActorProperttIndex gets a
				// white outline sized from its model and a green line from the edited objective.
				if (objectives.Count > 0)
				{
					for (int i = 0; i < objectives.Count(); i++)
					{

						if (objectives[i].mission_Actors.Count > 0)
						{

							for (int j = 0; j < objectives[i].mission_Actors.Count; j++)
							{

								if (objectives[i].mission_Actors[j].NeddedForObjectiveFollowActor.Count > 0)
								{
									for (int x = 0; x < objectives[i].mission_Actors[j].NeddedForObjectiveFollowActor.Count; x++)
									{
										// NeddedForObjectiveFollowActor holds plain numbers,
										// compared directly with the index. The prop and pickup
										// lists, by contrast, hold entries with an ObjectiveNumber
										// field.
										if (objectives[i].mission_Actors[j].NeddedForObjectiveFollowActor[x] == FollowActorProperttIndex)
										{
											OutputArgument outputMin = new OutputArgument();
											OutputArgument outputMax = new OutputArgument();
											// The actor's model dimensions size the outline, using
											// the maximum corner plus 0.2. For example, a maximum
											// corner of (0.4, 0.3, 1.0) gives (0.6, 0.5, 1.2).
											Function.Call(Hash.GET_MODEL_DIMENSIONS, objectives[i].mission_Actors[j].actor.Model.Hash, outputMin, outputMax);
											Vector3 results1 = outputMin.GetResult<Vector3>();
											Vector3 results2 = outputMax.GetResult<Vector3>();

											World.DrawMarker(MarkerType.DebugSphere, objectives[i].mission_Actors[j].actor.Position, new Vector3(0, 0, 0), new Vector3(objectives[i].mission_Actors[j].actor.Rotation.X, objectives[i].mission_Actors[j].actor.Rotation.Y, objectives[i].mission_Actors[j].actor.Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 255, 255));

											// The line starts one unit above the Follow Actor
											// objective being edited and ends at the actor's
											// current position, so it follows the actor if it
											// moves.
											Function.Call(Hash.DRAW_LINE, objectives[FollowActorProperttIndex].ObjectivePosition.X, objectives[FollowActorProperttIndex].ObjectivePosition.Y, objectives[FollowActorProperttIndex].ObjectivePosition.Z + 1, objectives[i].mission_Actors[j].actor.Position.X, objectives[i].mission_Actors[j].actor.Position.Y, objectives[i].mission_Actors[j].actor.Position.Z, 0, 255, 0, 255);

										}

									}


								}
							}
						}
					}
				}
			}

			//COLLECT PICKUPS OBJECTIVE PROPERTIES LOCATION
			//**********

			if (CollectPickupsPropertiesMunu.Visible == true)
			{

				// This is the Collect Pickups counterpart. Pickups are read from
				// mission_Pickup_Props, and their entity is Pickupprop rather than prop; matching
				// uses the ObjectiveNumber of Needed_For_Pickup_Prop_Objective entries.
				if (objectives.Count > 0)
				{
					for (int i = 0; i < objectives.Count(); i++)
					{

						if (objectives[i].mission_Pickup_Props.Count > 0)
						{

							for (int j = 0; j < objectives[i].mission_Pickup_Props.Count; j++)
							{

								if (objectives[i].mission_Pickup_Props[j].Needed_For_Pickup_Prop_Objective.Count > 0)
								{
									for (int x = 0; x < objectives[i].mission_Pickup_Props[j].Needed_For_Pickup_Prop_Objective.Count; x++)
									{
										if (objectives[i].mission_Pickup_Props[j].Needed_For_Pickup_Prop_Objective[x].ObjectiveNumber == CollectPickupsProperttIndex)
										{

											OutputArgument outputMin = new OutputArgument();
											OutputArgument outputMax = new OutputArgument();
											Function.Call(Hash.GET_MODEL_DIMENSIONS, objectives[i].mission_Pickup_Props[j].Pickupprop.Model.Hash, outputMin, outputMax);
											Vector3 results1 = outputMin.GetResult<Vector3>();
											Vector3 results2 = outputMax.GetResult<Vector3>();
											World.DrawMarker(MarkerType.DebugSphere, objectives[i].mission_Pickup_Props[j].Pickupprop.Position, new Vector3(0, 0, 0), new Vector3(objectives[i].mission_Pickup_Props[j].Pickupprop.Rotation.X, objectives[i].mission_Pickup_Props[j].Pickupprop.Rotation.Y, objectives[i].mission_Pickup_Props[j].Pickupprop.Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 255, 255));
											// As in the other outline passes, the line runs from
											// one unit above the edited objective
											// (CollectPickupsProperttIndex) to the pickup's
											// position.
											Function.Call(Hash.DRAW_LINE, objectives[CollectPickupsProperttIndex].ObjectivePosition.X, objectives[CollectPickupsProperttIndex].ObjectivePosition.Y, objectives[CollectPickupsProperttIndex].ObjectivePosition.Z + 1, objectives[i].mission_Pickup_Props[j].Pickupprop.Position.X, objectives[i].mission_Pickup_Props[j].Pickupprop.Position.Y, objectives[i].mission_Pickup_Props[j].Pickupprop.Position.Z, 0, 255, 0, 255);

										}

									}


								}
							}
						}
					}
				}

				// Add mode for pickups mirrors the prop Add pass. Nearby non-placement props
				// within 1 unit are matched by handle to pickups, and only pickups owned by
				// objectives at or before CollectPickupsProperttIndex are outlined green.
				if (CollectPickupsPropertiesAdd.Selected == true)
				{


					Prop[] props = World.GetNearbyProps(Spawn_loc, 1);
					List<Prop> propsList = new List<Prop>();

					foreach (Prop i in props)
					{

						if (i.Model.Hash != Function.Call<int>(Hash.GET_HASH_KEY, "prop_mp_placement_sm"))
						{
							propsList.Add(i);
						}

					}


					if (objectives.Count > 0)
					{
						for (int a = 0; a < objectives.Count(); a++)
						{
							if (objectives[a].mission_Pickup_Props.Count > 0)
							{
								if (propsList.Count() > 0)
								{
									for (int p = 0; p < propsList.Count(); p++)
									{
										for (int i = 0; i < objectives[a].mission_Pickup_Props.Count; i++)
										{
											if (objectives[a].mission_Pickup_Props[i].Pickupprop.Handle.ToString() == propsList[p].Handle.ToString())
											{
												// With CollectPickupsProperttIndex at 1, pickups
												// owned by objectives 0 and 1 are outlined and those
												// of objective 2 or later are not.
												if (a <= CollectPickupsProperttIndex)
												{



													OutputArgument outputMin = new OutputArgument();
													OutputArgument outputMax = new OutputArgument();
													Function.Call(Hash.GET_MODEL_DIMENSIONS, propsList[p].Model.Hash, outputMin, outputMax);
													Vector3 results1 = outputMin.GetResult<Vector3>();
													Vector3 results2 = outputMax.GetResult<Vector3>();
													World.DrawMarker(MarkerType.DebugSphere, propsList[p].Position, new Vector3(0, 0, 0), new Vector3(propsList[p].Rotation.X, propsList[p].Rotation.Y, propsList[p].Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 0, 255, 0));
													ringcolor = System.Drawing.Color.Green;


												}
											}

										}
									}
								}
							}

						}
					}
				}

				// Remove mode mirrors prop Remove. A red outline appears only when the pickup's
				// Needed_For_Pickup_Prop_Objective already names the edited index, whatever the
				// owner objective is.
				if (CollectPickupsPropertiesRemove.Selected == true)
				{


					Prop[] props = World.GetNearbyProps(Spawn_loc, 1);
					List<Prop> propsList = new List<Prop>();

					foreach (Prop i in props)
					{

						if (i.Model.Hash != Function.Call<int>(Hash.GET_HASH_KEY, "prop_mp_placement_sm"))
						{
							propsList.Add(i);
						}

					}



					if (objectives.Count > 0)
					{
						for (int a = 0; a < objectives.Count(); a++)
						{
							if (objectives[a].mission_Pickup_Props.Count > 0)
							{
								if (propsList.Count() > 0)
								{
									for (int p = 0; p < propsList.Count(); p++)
									{
										for (int i = 0; i < objectives[a].mission_Pickup_Props.Count; i++)
										{
											if (objectives[a].mission_Pickup_Props[i].Pickupprop.Handle.ToString() == propsList[p].Handle.ToString())
											{
												if (objectives[a].mission_Pickup_Props[i].Needed_For_Pickup_Prop_Objective.Count > 0)
												{

													for (int j = 0; j < objectives[a].mission_Pickup_Props[i].Needed_For_Pickup_Prop_Objective.Count; j++)
													{
														// The match is on ObjectiveNumber equal to
														// CollectPickupsProperttIndex. A pickup listing the
														// index more than once is outlined once per listing.
														if (objectives[a].mission_Pickup_Props[i].Needed_For_Pickup_Prop_Objective[j].ObjectiveNumber == CollectPickupsProperttIndex)
														{

															OutputArgument outputMin = new OutputArgument();
															OutputArgument outputMax = new OutputArgument();
															Function.Call(Hash.GET_MODEL_DIMENSIONS, propsList[p].Model.Hash, outputMin, outputMax);
															Vector3 results1 = outputMin.GetResult<Vector3>();
															Vector3 results2 = outputMax.GetResult<Vector3>();
															World.DrawMarker(MarkerType.DebugSphere, propsList[p].Position, new Vector3(0, 0, 0), new Vector3(propsList[p].Rotation.X, propsList[p].Rotation.Y, propsList[p].Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 0, 0));
															ringcolor = System.Drawing.Color.Red;
														}
													}
												}
											}
										}
									}
								}
							}

						}
					}
				}


			}

			//PICKUPS DELETE LOCATION
			//****************
			if (PickupsDeleteMunu.Visible == true)
			{

				// This delete highlight outlines in red any nearby pickup that belongs to any
				// objective. Unlike the Add and Remove passes, it has no index condition.
				if (PickupsDeleteButton.Selected == true)
				{


					Prop[] props = World.GetNearbyProps(Spawn_loc, 1);
					List<Prop> propsList = new List<Prop>();

					foreach (Prop i in props)
					{

						if (i.Model.Hash != Function.Call<int>(Hash.GET_HASH_KEY, "prop_mp_placement_sm"))
						{
							propsList.Add(i);
						}

					}



					if (objectives.Count > 0)
					{
						for (int a = 0; a < objectives.Count(); a++)
						{
							if (objectives[a].mission_Pickup_Props.Count > 0)
							{
								if (propsList.Count() > 0)
								{
									for (int p = 0; p < propsList.Count(); p++)
									{
										for (int i = 0; i < objectives[a].mission_Pickup_Props.Count; i++)
										{
											// Matching is by handle string against every
											// objective's pickups, so a pickup under Spawn_loc is
											// found whichever objective owns it.
											if (objectives[a].mission_Pickup_Props[i].Pickupprop.Handle.ToString() == propsList[p].Handle.ToString())
											{


												OutputArgument outputMin = new OutputArgument();
												OutputArgument outputMax = new OutputArgument();
												Function.Call(Hash.GET_MODEL_DIMENSIONS, propsList[p].Model.Hash, outputMin, outputMax);
												Vector3 results1 = outputMin.GetResult<Vector3>();
												Vector3 results2 = outputMax.GetResult<Vector3>();
												// The delete outline uses the same sizing as the
												// other pickup passes: the maximum corner plus 0.2,
												// red, at alpha 150.
												World.DrawMarker(MarkerType.DebugSphere, propsList[p].Position, new Vector3(0, 0, 0), new Vector3(propsList[p].Rotation.X, propsList[p].Rotation.Y, propsList[p].Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 0, 0));
												ringcolor = System.Drawing.Color.Red;


											}
										}
									}
								}
							}

						}
					}
				}

			}

			//MISSION CHECKPOINTS MENU PROPERTIES LOCATION
			//****************
			if (CheckpointPropertiesMunu.Visible == true)
			{

				// This pass outlines every non-placement prop within 1 unit of Spawn_loc, whether
				// or not it belongs to a mission objective. It is green while the prop-add item is
				// selected and red while the prop-remove item is.
				Prop[] props = World.GetNearbyProps(Spawn_loc, 1);

				if (props.Count() > 0)
				{
					if (props.Count() > 0)
					{
						for (int p = 0; p < props.Count(); p++)
						{



							// The placement model "prop_mp_placement_sm" is excluded here too, so
							// it is never outlined during checkpoint prop selection.
							if (props[p].Model.Hash != Function.Call<int>(Hash.GET_HASH_KEY, "prop_mp_placement_sm"))
							{

								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, props[p].Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								// Dimensions are read once per prop, before the selected-item
								// checks. If neither item is selected, the values are fetched but
								// no marker is drawn.
								if (CheckpointPropertiesPropAdd.Selected == true)
								{
									World.DrawMarker(MarkerType.DebugSphere, props[p].Position, new Vector3(0, 0, 0), new Vector3(props[p].Rotation.X, props[p].Rotation.Y, props[p].Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 0, 255, 0));

								}
								if (CheckpointPropertiesPropRemove.Selected == true)
								{
									World.DrawMarker(MarkerType.DebugSphere, props[p].Position, new Vector3(0, 0, 0), new Vector3(props[p].Rotation.X, props[p].Rotation.Y, props[p].Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 0, 0));
								}


							}



						}
					}

				}

			}

			// These run every edit tick after the highlight passes: placement position, error
			// checks, the objective menus and objective labels.
			ProcessLoadMissionsMenuButtons();
			SetPlacementPos();
			CheckForObjectiveErrors();
			RefreshObjectiveMenus();
			DrawobjectiveInfo();


			//MAKE SURE UNSELECTED CHECKPOINT DOESNT DELETE ON MENU EXIT
			//********************
			if (CheckpointsAddEditDeleteMunu.Visible == false && CheckpointsMunu.Visible == false && Temp_Checkpoint.Count > 0)
			{
				// Once both checkpoint menus are closed, one pending temporary checkpoint is
				// deleted per tick, oldest first. For example, three leftover entries take three
				// ticks to clear. deleteCheckpoint runs before RemoveAt, so the first entry is
				// cleaned up before it leaves the list.
				Temp_Checkpoint[0].deleteCheckpoint();
				Temp_Checkpoint.RemoveAt(0);
			}

			// The player model list works on two rows. Left and Right on the category row step the
			// category, and on the item row they step the item. Each step is followed by
			// SetPlayerModel, so the applied model tracks the list position.
			if (PlayerMunu.Visible == true)
			{
				// The four checks are separate ifs run in a fixed order: category minus, category
				// plus, item plus, item minus. Only the row that is selected can react in a given
				// tick.
				if (PlayerSelectButton.CategorySelectButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						PlayerSelectButton.ChangeCategoryMinus();
						SetPlayerModel();
					}
				}

				if (PlayerSelectButton.CategorySelectButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						PlayerSelectButton.ChangeCategoryPlus();
						SetPlayerModel();
					}
				}

				if (PlayerSelectButton.CategoryItemButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						PlayerSelectButton.ChangeItemPlus();
						SetPlayerModel();
					}
				}

				if (PlayerSelectButton.CategoryItemButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						PlayerSelectButton.ChangeItemMinus();
						SetPlayerModel();
					}
				}
			}


			// In the talking-animation list, every Left or Right step immediately writes the newly
			// shown name into Task_TalkingAnimation on the objective at
			// SetPlayerActorObjectiveProperttIndex. The stored value therefore changes while
			// browsing, not only on Select. Input for this menu is read through PlayerMunu.
			if (SetPlayerActorTaskPlayTalkingAnimationMunu.Visible == true)
			{
				if (SetPlayerActorTaskPlayTalkingAnimationListButton.CategorySelectButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						SetPlayerActorTaskPlayTalkingAnimationListButton.ChangeCategoryMinus();
						
						// The name comes from the remembered item index of the current category.
						// For example, with CategoryIndex 2 and ItemsItemsIndex[2] equal to 5, the
						// entry read is ItemsItems[2][5].
						string a = SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItems[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex][SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItemsIndex[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex]].ToString();
						// SetPlayerActorObjectiveProperttIndex must name an existing objective,
						// because the write is not guarded by a count check.
						objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation = a;

					}
				}

				if (SetPlayerActorTaskPlayTalkingAnimationListButton.CategorySelectButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						SetPlayerActorTaskPlayTalkingAnimationListButton.ChangeCategoryPlus();
						
						string a = SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItems[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex][SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItemsIndex[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex]].ToString();
						objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation = a;
					}
				}

				// Select previews the stored name on the first actor in Temp_Animation_Actor and
				// does nothing when that list is empty. Three name groups are tested one after
				// another, and a name outside all three triggers no call.
				if (SetPlayerActorTaskPlayTalkingAnimationListButton.CategorySelectButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Select))
					{

						if (Temp_Animation_Actor.Count > 0)
						{

							if (objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "mic_chatter")
							{

								// The plain "mic_chatter" case calls the raw-hash native with the
								// actor, the "mp_facial" dictionary, the same clip name, 8 and -8,
								// and a fixed 2000 in the slot where the gesture case below passes
								// Task_Time scaled by 1000.
								Function.Call((Hash)0xEA47FE3719165B94,
								Temp_Animation_Actor[0],
								"mp_facial",
								"mic_chatter",
								8f,
								-8f,
								2000,
								32,
					0.1f,
								0,
								0,
								0);
							}



							// The names in this list, including "getsure_its_mine" spelled as it
							// stands, are clips in "gestures@m@standing@fat". Each one first gets
							// the "mic_chatter" facial call and then the gesture call on the same
							// actor within the same tick.
							if (
						objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_come_here_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_come_here_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_bring_it_on"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_bye_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_why_left"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_easy_now"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_you_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_damn"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_me"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_i_will"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_no_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_no_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_me_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hello"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_yes_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_you_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_yes_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_displeased"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "getsure_its_mine"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_head_no"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_pleased"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_point"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_what_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hand_right"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_shrug_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_shrug_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_no_way"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hand_left"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_what_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hand_down"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_why"
						)
							{


								// Here the facial call receives Task_Time multiplied by 1000
								// instead of the fixed 2000. For example, a Task_Time of 4 passes
								// 4000.
								Function.Call((Hash)0xEA47FE3719165B94,
								Temp_Animation_Actor[0],
								"mp_facial",
								"mic_chatter",
								8f,
								-8f,
								objectives[SetPlayerActorObjectiveProperttIndex].Task_Time * 1000,
								32,
					0.1f,
								0,
								0,
								0);

								// The gesture call takes its length argument from
								// GET_ANIM_DURATION for the same dictionary and clip. That value
								// depends on the chosen clip, not on Task_Time.
								Function.Call((Hash)0xEA47FE3719165B94, Temp_Animation_Actor[0], "gestures@m@standing@fat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation, 4f, -2f, Function.Call<float>(Hash.GET_ANIM_DURATION, "gestures@m@standing@fat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation), 16, 0f, 0, 0, 0);
							}

							

							// These names are looked up in the "swat" dictionary. As with the
							// gestures, the call is given the clip's own GET_ANIM_DURATION, but no
							// facial call is made before it.
							if (objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "understood"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_back"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "freeze"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_left"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "go_fwd"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_right"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "rally_point"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_fwd"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "come"
								)
							{

								// The blend values 4 and -2 and the flag 16 match the gesture
								// call; only the dictionary name differs.
								Function.Call((Hash)0xEA47FE3719165B94, Temp_Animation_Actor[0], "swat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation, 4f, -2f, Function.Call<float>(Hash.GET_ANIM_DURATION, "swat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation), 16, 0f, 0, 0, 0);
							}
						}
					}
				}



				// Item-row stepping works like category-row stepping: the newly shown name is
				// stored on the edited objective straight away.
				if (SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryItemButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						SetPlayerActorTaskPlayTalkingAnimationListButton.ChangeItemPlus();
						
						string a = SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItems[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex][SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItemsIndex[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex]].ToString();
						objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation = a;
					}
				}

				if (SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryItemButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						SetPlayerActorTaskPlayTalkingAnimationListButton.ChangeItemMinus();
						
						string a = SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItems[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex][SetPlayerActorTaskPlayTalkingAnimationListButton.ItemsItemsIndex[SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryIndex]].ToString();
						objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation = a;
					}
				}

				// The Select handling on the item row is a copy of the one on the category row, so
				// either row previews the same stored name on the same actor.
				if (SetPlayerActorTaskPlayTalkingAnimationListButton.CategoryItemButton.Selected == true)
				{
					if (PlayerMunu.IsControlBeingPressed(UIMenu.MenuControls.Select))
					{


						// With no preview actor in Temp_Animation_Actor, Select on the item row is
						// ignored, just as it is on the category row.
						if (Temp_Animation_Actor.Count > 0)
						{
							if (objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "mic_chatter")
							{

								Function.Call((Hash)0xEA47FE3719165B94,
								Temp_Animation_Actor[0],
								"mp_facial",
								"mic_chatter",
								8f,
								-8f,
								2000,
								32,
					0.1f,
								0,
								0,
								0);
							}



							if (
						objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_come_here_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_come_here_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_bring_it_on"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_bye_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_why_left"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_easy_now"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_you_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_damn"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_me"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_i_will"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_no_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_no_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_me_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hello"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_yes_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_you_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_nod_yes_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_displeased"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "getsure_its_mine"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_head_no"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_pleased"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_point"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_what_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hand_right"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_shrug_hard"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_shrug_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_no_way"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hand_left"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_what_soft"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_hand_down"
						|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "gesture_why"
						)
							{


								Function.Call((Hash)0xEA47FE3719165B94,
								Temp_Animation_Actor[0],
								"mp_facial",
								"mic_chatter",
								8f,
								-8f,
								objectives[SetPlayerActorObjectiveProperttIndex].Task_Time * 1000,
								32,
					0.1f,
								0,
								0,
								0);

								Function.Call((Hash)0xEA47FE3719165B94, Temp_Animation_Actor[0], "gestures@m@standing@fat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation, 4f, -2f, Function.Call<float>(Hash.GET_ANIM_DURATION, "gestures@m@standing@fat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation), 16, 0f, 0, 0, 0);
							}

							
							if (objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "understood"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_back"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "freeze"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_left"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "go_fwd"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_right"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "rally_point"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "you_fwd"
								|| objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation == "come"
								)
							{

								Function.Call((Hash)0xEA47FE3719165B94, Temp_Animation_Actor[0], "swat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation, 4f, -2f, Function.Call<float>(Hash.GET_ANIM_DURATION, "swat", objectives[SetPlayerActorObjectiveProperttIndex].Task_TalkingAnimation), 16, 0f, 0, 0, 0);
							}
						}

					}
				}

			}


			// The actor model list follows the same four-check pattern as the player list and
			// calls SetActorModel after each step.
			if (ActorsMunu.Visible == true)
			{
				if (ActorSelectButton.CategorySelectButton.Selected == true)
				{
					if (ActorsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						ActorSelectButton.ChangeCategoryMinus();
						SetActorModel();
					}
				}

				if (ActorSelectButton.CategorySelectButton.Selected == true)
				{
					if (ActorsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						ActorSelectButton.ChangeCategoryPlus();
						SetActorModel();
					}
				}

				if (ActorSelectButton.CategoryItemButton.Selected == true)
				{
					if (ActorsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						ActorSelectButton.ChangeItemPlus();
						SetActorModel();
					}
				}

				if (ActorSelectButton.CategoryItemButton.Selected == true)
				{
					if (ActorsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						ActorSelectButton.ChangeItemMinus();
						SetActorModel();
					}
				}
			}

			// The vehicle model list uses the same pattern and calls SetTempVehicleModel after
			// each category or item step.
			if (VehiclesMunu.Visible == true)
			{
				if (VehicleSelectButton.CategorySelectButton.Selected == true)
				{
					if (VehiclesMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						VehicleSelectButton.ChangeCategoryMinus();
						SetTempVehicleModel();
					}
				}

				if (VehicleSelectButton.CategorySelectButton.Selected == true)
				{
					if (VehiclesMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						VehicleSelectButton.ChangeCategoryPlus();
						SetTempVehicleModel();
					}
				}

				if (VehicleSelectButton.CategoryItemButton.Selected == true)
				{
					if (VehiclesMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						VehicleSelectButton.ChangeItemPlus();
						SetTempVehicleModel();
					}
				}

				if (VehicleSelectButton.CategoryItemButton.Selected == true)
				{
					if (VehiclesMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						VehicleSelectButton.ChangeItemMinus();
						SetTempVehicleModel();
					}
				}
			}

			// The props model list uses the same pattern and calls SetTempPropModel after each
			// step.
			if (PropsMunu.Visible == true)
			{
				if (PropsSelectButton.CategorySelectButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						PropsSelectButton.ChangeCategoryMinus();
						SetTempPropModel();
					}
				}

				if (PropsSelectButton.CategorySelectButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						PropsSelectButton.ChangeCategoryPlus();
						SetTempPropModel();
					}
				}

				if (PropsSelectButton.CategoryItemButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						PropsSelectButton.ChangeItemPlus();
						SetTempPropModel();
					}
				}

				if (PropsSelectButton.CategoryItemButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						PropsSelectButton.ChangeItemMinus();
						SetTempPropModel();
					}
				}
			}


			// The kill-actors pickup list reads its Left and Right input through PropsMunu and
			// calls SetTempKillActorPickupModel after each step.
			if (KillActorsPropertiesMunu.Visible == true)
			{
				if (KillActorsPickupCategoryListButton.CategorySelectButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						KillActorsPickupCategoryListButton.ChangeCategoryMinus();

						SetTempKillActorPickupModel();
					}
				}

				if (KillActorsPickupCategoryListButton.CategorySelectButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						KillActorsPickupCategoryListButton.ChangeCategoryPlus();

						SetTempKillActorPickupModel();
					}
				}

				if (KillActorsPickupCategoryListButton.CategoryItemButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						KillActorsPickupCategoryListButton.ChangeItemPlus();

						SetTempKillActorPickupModel();
					}
				}

				if (KillActorsPickupCategoryListButton.CategoryItemButton.Selected == true)
				{
					if (PropsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						KillActorsPickupCategoryListButton.ChangeItemMinus();

						SetTempKillActorPickupModel();
					}
				}
			}

			// The pickups model list uses the same pattern and calls SetTempPickupModel after each
			// category or item step.
			if (PickupsMunu.Visible == true)
			{
				if (PickupsSelectButton.CategorySelectButton.Selected == true)
				{
					if (PickupsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						PickupsSelectButton.ChangeCategoryMinus();

						SetTempPickupModel();
					}
				}

				if (PickupsSelectButton.CategorySelectButton.Selected == true)
				{
					if (PickupsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						PickupsSelectButton.ChangeCategoryPlus();

						SetTempPickupModel();
					}
				}

				if (PickupsSelectButton.CategoryItemButton.Selected == true)
				{
					if (PickupsMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						PickupsSelectButton.ChangeItemPlus();

						SetTempPickupModel();
					}
				}

				if (PickupsSelectButton.CategoryItemButton.Selected == true)
				{
					if (PickupsMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						PickupsSelectButton.ChangeItemMinus();

						SetTempPickupModel();
					}
				}
			}

			// Leaving the random-spawn properties menu deletes both preview entities and nulls
			// their fields. The next visit then builds fresh previews from the stored model names.
			if (RandomSpawnPropertiesMunu.Visible == false)
			{
				//CLOSSES RANDOM SPAWN PEDS MODEL MENU WHEN MAIN MENU IS CLOSED
				if (RandomSpawnPropertiesPed != null)
				{
					RandomSpawnPropertiesPed.Delete();
					RandomSpawnPropertiesPed = null;
				}

				if (RandomSpawnPropertiesVehicle != null)
				{
					RandomSpawnPropertiesVehicle.Delete();
					RandomSpawnPropertiesVehicle = null;
				}
			}
			
			//RANDOM SPAWN ACTOR MENUS
			//*********************
			if (RandomSpawnPropertiesMunu.Visible == true)
			{
				
				//CLOSE VEHICLE WHEN CATEGORY IS NOT SELECTED BECAUSE ITS DELETED WHEN CATEGORY CHANGES TO RELOAD A NEW ONE
				if (RandomSpawnVehicleModelList.CategorySelectButton.Selected == false
					&& RandomSpawnVehicleModelList.CategoryItemButton.Selected == false
					&& RandomSpawnVehiclePrimaryColorList.Selected == false
					&& RandomSpawnVehicleSecondaryColorList.Selected == false)
				{

					// The preview vehicle is removed whenever none of the four vehicle rows is
					// selected. It is therefore visible only while one of those rows has focus.
					if (RandomSpawnPropertiesVehicle != null)
					{
						RandomSpawnPropertiesVehicle.Delete();
						RandomSpawnPropertiesVehicle = null;
					}
				}

				// Each vehicle-list step deletes the current preview before storing the new name
				// in Random_Actors_Vehicle_Model_Name. The preview block below then finds the
				// field null in the same tick and builds the new model, so the vehicle swaps
				// without a skipped tick.
				if (RandomSpawnVehicleModelList.CategorySelectButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						RandomSpawnVehicleModelList.ChangeCategoryMinus();

						if (RandomSpawnPropertiesVehicle != null)
						{
							RandomSpawnPropertiesVehicle.Delete();
							RandomSpawnPropertiesVehicle = null;
						}

						// The stored name is read from the current category's remembered item, in
						// the same way as in the player and animation lists.
						var name = RandomSpawnVehicleModelList.ItemsItems[RandomSpawnVehicleModelList.CategoryIndex][RandomSpawnVehicleModelList.ItemsItemsIndex[RandomSpawnVehicleModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name = name;

					}
				}

				if (RandomSpawnVehicleModelList.CategorySelectButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						RandomSpawnVehicleModelList.ChangeCategoryPlus();

						if (RandomSpawnPropertiesVehicle != null)
						{
							RandomSpawnPropertiesVehicle.Delete();
							RandomSpawnPropertiesVehicle = null;
						}

						var name = RandomSpawnVehicleModelList.ItemsItems[RandomSpawnVehicleModelList.CategoryIndex][RandomSpawnVehicleModelList.ItemsItemsIndex[RandomSpawnVehicleModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name = name;

					}
				}


				if (RandomSpawnVehicleModelList.CategoryItemButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						RandomSpawnVehicleModelList.ChangeItemPlus();

						if (RandomSpawnPropertiesVehicle != null)
						{
							RandomSpawnPropertiesVehicle.Delete();
							RandomSpawnPropertiesVehicle = null;
						}

						var name = RandomSpawnVehicleModelList.ItemsItems[RandomSpawnVehicleModelList.CategoryIndex][RandomSpawnVehicleModelList.ItemsItemsIndex[RandomSpawnVehicleModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name = name;

					}
				}

				if (RandomSpawnVehicleModelList.CategoryItemButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						RandomSpawnVehicleModelList.ChangeItemMinus();

						if (RandomSpawnPropertiesVehicle != null)
						{
							RandomSpawnPropertiesVehicle.Delete();
							RandomSpawnPropertiesVehicle = null;
						}

						var name = RandomSpawnVehicleModelList.ItemsItems[RandomSpawnVehicleModelList.CategoryIndex][RandomSpawnVehicleModelList.ItemsItemsIndex[RandomSpawnVehicleModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name = name;

					}
				}


				// While any of the four vehicle rows is selected, a preview vehicle is created if
				// none exists and is kept at Spawn_loc.
				if (RandomSpawnVehicleModelList.CategorySelectButton.Selected == true
					|| RandomSpawnVehicleModelList.CategoryItemButton.Selected == true
					|| RandomSpawnVehiclePrimaryColorList.Selected == true
					|| RandomSpawnVehicleSecondaryColorList.Selected == true
					)
				{

					if (RandomSpawnPropertiesVehicle == null)
					{

						// The model is requested with 250. Only if it is in the game's data and
						// valid does the script wait in 50 ms steps until it loads, pausing this
						// script's tick until then.
						Model model_1 = new Model(objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Model_Name);
						model_1.Request(250);
						if (model_1.IsInCdImage && model_1.IsValid)
						{
							while (!model_1.IsLoaded) Script.Wait(50);
						}

						// An unknown or invalid stored name falls back to "rhapsody", which is
						// loaded the same way, so the menu still shows a preview vehicle.
						if (model_1.IsInCdImage == false || model_1.IsValid == false)
						{
							model_1 = new Model("rhapsody");
							model_1.Request(250);
							if (model_1.IsInCdImage && model_1.IsValid)
							{
								while (!model_1.IsLoaded) Script.Wait(50);
							}
						}

						// The preview is created at Spawn_loc with Spawn_Rotaion and its collision
						// switched off. A raw-hash native is then applied to it with the value
						// true.
						RandomSpawnPropertiesVehicle = World.CreateVehicle(model_1, Spawn_loc, Spawn_Rotaion);
						RandomSpawnPropertiesVehicle.HasCollision = false;
						Function.Call((Hash)0x0DC7CABAB1E9B67E, RandomSpawnPropertiesVehicle, true);
						// Both body colours come from the edited random-spawn objective, so colour
						// changes made elsewhere show on the next preview that gets built.
						RandomSpawnPropertiesVehicle.PrimaryColor = objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Primary_Color;
						RandomSpawnPropertiesVehicle.SecondaryColor = objectives[RandomSpawnProperttIndex].Random_Actors_Vehicle_Secondary_Color;

						// Pearlescent is fixed to metallic black and the dirt level to 0. A
						// raw-hash native is called on the vehicle handle with 0, and the frame
						// and roof mods are set to variation 0.
						RandomSpawnPropertiesVehicle.PearlescentColor = VehicleColor.MetallicBlack;
						RandomSpawnPropertiesVehicle.DirtLevel = 0;
						Function.Call((Hash)0x1F2AA07F00B3217A, RandomSpawnPropertiesVehicle.Handle, 0);

						RandomSpawnPropertiesVehicle.SetMod(VehicleMod.Frame, 0, true);
						RandomSpawnPropertiesVehicle.SetMod(VehicleMod.Roof, 0, true);

						// The model request is released once the vehicle exists.
						model_1.MarkAsNoLongerNeeded();

					}

					// Position and heading are reapplied on every tick, so the preview follows
					// Spawn_loc and Spawn_Rotaion as they change.
					if (RandomSpawnPropertiesVehicle != null)
					{
						RandomSpawnPropertiesVehicle.Position = Spawn_loc;
						RandomSpawnPropertiesVehicle.Heading = Spawn_Rotaion;
					}
				}
				
				// The actor preview exists while either actor model row is selected. Its stored
				// name falls back to "u_m_y_zombie_01" when the name is invalid.
				if (RandomSpawnActorModelList.CategorySelectButton.Selected == true
					|| RandomSpawnActorModelList.CategoryItemButton.Selected == true
					)
				{
					// This creation block runs before the list-step blocks below. When the model
					// changes, the fresh ped is deleted right after the new name is stored and is
					// rebuilt on the next tick, leaving a one-tick gap that the vehicle preview
					// does not have.
					if (RandomSpawnPropertiesPed == null)
					{

						Model model_1 = new Model(objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name);
						model_1.Request(250);
						if (model_1.IsInCdImage && model_1.IsValid)
						{
							while (!model_1.IsLoaded) Script.Wait(50);
						}

						if (model_1.IsInCdImage == false || model_1.IsValid == false)
						{
							model_1 = new Model("u_m_y_zombie_01");
							model_1.Request(250);
							if (model_1.IsInCdImage && model_1.IsValid)
							{
								while (!model_1.IsLoaded) Script.Wait(50);
							}
						}

						// The ped is created with collision off, and its model request is released
						// right after creation.
						RandomSpawnPropertiesPed = World.CreatePed(model_1, Spawn_loc, Spawn_Rotaion);
						RandomSpawnPropertiesPed.HasCollision = false;
		
						model_1.MarkAsNoLongerNeeded();

					}

					// Like the vehicle, the ped is moved back to Spawn_loc and Spawn_Rotaion on
					// every tick.
					if (RandomSpawnPropertiesPed != null)
					{
						RandomSpawnPropertiesPed.Position = Spawn_loc;
						RandomSpawnPropertiesPed.Heading = Spawn_Rotaion;
					}
				}

				// Once focus leaves both actor rows, the ped preview is deleted so that it does
				// not stay at Spawn_loc.
				if (RandomSpawnActorModelList.CategorySelectButton.Selected == false
					&& RandomSpawnActorModelList.CategoryItemButton.Selected == false
					)
				{

					if (RandomSpawnPropertiesPed != null)
					{
						RandomSpawnPropertiesPed.Delete();
						RandomSpawnPropertiesPed = null;
					}
				}


				if (RandomSpawnActorModelList.CategorySelectButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						RandomSpawnActorModelList.ChangeCategoryMinus();

						// Actor-list steps store the name in Random_Actors_Actor_Model_Name before
						// deleting the ped, which is the reverse of the vehicle steps; the order
						// does not change the result.
						var name = RandomSpawnActorModelList.ItemsItems[RandomSpawnActorModelList.CategoryIndex][RandomSpawnActorModelList.ItemsItemsIndex[RandomSpawnActorModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name = name;

						if (RandomSpawnPropertiesPed != null)
						{
							RandomSpawnPropertiesPed.Delete();
							RandomSpawnPropertiesPed = null;
						}
					}
				}

				if (RandomSpawnActorModelList.CategorySelectButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						RandomSpawnActorModelList.ChangeCategoryPlus();

						var name = RandomSpawnActorModelList.ItemsItems[RandomSpawnActorModelList.CategoryIndex][RandomSpawnActorModelList.ItemsItemsIndex[RandomSpawnActorModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name = name;

						if (RandomSpawnPropertiesPed != null)
						{
							RandomSpawnPropertiesPed.Delete();
							RandomSpawnPropertiesPed = null;
						}
					}
				}


				if (RandomSpawnActorModelList.CategoryItemButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Right))
					{
						RandomSpawnActorModelList.ChangeItemPlus();

						var name = RandomSpawnActorModelList.ItemsItems[RandomSpawnActorModelList.CategoryIndex][RandomSpawnActorModelList.ItemsItemsIndex[RandomSpawnActorModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name = name;

						if (RandomSpawnPropertiesPed != null)
						{
							RandomSpawnPropertiesPed.Delete();
							RandomSpawnPropertiesPed = null;
						}
					}
				}

				if (RandomSpawnActorModelList.CategoryItemButton.Selected == true)
				{
					if (RandomSpawnPropertiesMunu.IsControlBeingPressed(UIMenu.MenuControls.Left))
					{
						RandomSpawnActorModelList.ChangeItemMinus();

						var name = RandomSpawnActorModelList.ItemsItems[RandomSpawnActorModelList.CategoryIndex][RandomSpawnActorModelList.ItemsItemsIndex[RandomSpawnActorModelList.CategoryIndex]].ToString();
						objectives[RandomSpawnProperttIndex].Random_Actors_Actor_Model_Name = name;

						if (RandomSpawnPropertiesPed != null)
						{
							RandomSpawnPropertiesPed.Delete();
							RandomSpawnPropertiesPed = null;
						}
					}
				}

			}

		}

		// Menus are processed after all edit-mode work, and this runs whether or not Edit_Mode is
		// set.
		_menuPool.ProcessMenus();
		// ringcolor returns to blue here on every tick. Each check below may set it again, and the
		// last assignment in the tick wins; a value set after this line stays in place until this
		// reset on the next tick.
		ringcolor = System.Drawing.Color.Blue;



		//##########CHECKPOINTS MENU WARNING & POSITIONING##########
		if (GoToDeleteCheckpoints.Selected
			&& CheckpointsAddEditDeleteMunu.Visible == true
			&& objectives.Count > 0)
		{

			// Checkpoint matches use mission_Checkpoint.position rather than ObjectivePosition,
			// with a 2-unit radius. Objective 0 is never offered, because i must be above 0.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Checkpoint"
					&& World.GetDistance(Spawn_loc, objectives[i].mission_Checkpoint.position) < 2f)
				{
					if (i > 0)
					{
						// The subtitle lasts 1 ms and is redrawn every tick the match holds. With
						// two checkpoints inside 2 units, the higher index is shown last.
						UI.ShowSubtitle("~r~Select To Delete Checkpoint. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}

				}

			}
		}

		// The same scan is used for the position action: a green ring and subtitle over a
		// checkpoint other than objective 0.
		if (GoToPositionCheckpoints.Selected
			&& CheckpointsAddEditDeleteMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Checkpoint"
					&& World.GetDistance(Spawn_loc, objectives[i].mission_Checkpoint.position) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~g~Select To Edit Checkpoint Position. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Green;
					}

				}

			}
		}

		// The same scan is used for the properties action, with a yellow ring.
		if (GoToEditCheckpoints.Selected
			&& CheckpointsAddEditDeleteMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Checkpoint"
					&& World.GetDistance(Spawn_loc, objectives[i].mission_Checkpoint.position) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~y~Select To Edit Checkpoint Properties. Objective " + i, 1);
						// While a match is under Spawn_loc, this rewrites the text of
						// GoToPositionCheckpoints, not of the edit item. Nothing in this method
						// sets that text back.
						GoToPositionCheckpoints.Text = "Edit Checkpoint Properties ~y~Grab";
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}



		//##########ENTER VEHICLE MENU WARNING & POSITIONING##########	

		if (DeleteEnterVehicle.Selected
			&& EnterVehiclessMunu.Visible == true
			&& objectives.Count > 0)
		{

			// Enter Vehicle delete checks objectives of type "Enter_Vehicle" within 2 units of
			// their ObjectivePosition and skips index 0.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Enter_Vehicle"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Enter Vehicle. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}

				}

			}
		}

		// Enter Vehicle edit uses the same match and sets a yellow ring, although its subtitle
		// uses the red text tag.
		if (EditEnterVehicle.Selected
			&& EnterVehiclessMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Enter_Vehicle"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Enter Vehicle. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}




		//##########DESTROY VEHICLE MENU WARNING & POSITIONING##########	

		if (DeleteDestroyVehicle.Selected
			&& DestroyVehiclessMunu.Visible == true
			&& objectives.Count > 0)
		{

			// Destroy Vehicle delete matches type "Destroy_Vehicle" within 2 units and gives a red
			// ring.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Destroy_Vehicle"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Destroy Vehicle. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}

			}
		}

		// Destroy Vehicle edit uses the same match with a yellow ring.
		if (EditDestroyVehicle.Selected
			&& DestroyVehiclessMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Destroy_Vehicle"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Destroy Vehicle. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}


		//##########LEAVE AREA MENU WARNING & POSITIONING##########	

		if (DeleteLeaveArea.Selected
			&& LeaveAreaMunu.Visible == true
			&& objectives.Count > 0)
		{

			// Leave Area delete matches type "Leave_Area" within 2 units, skipping objective 0.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Leave_Area"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Leave Area. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}

			}
		}

		// Leave Area edit uses the same match with a yellow ring.
		if (EditLeaveArea.Selected
			&& LeaveAreaMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Leave_Area"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Leave Area. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}


		// While the distance item of the Leave Area properties is selected, a translucent sphere
		// shows the configured distance around the objective.
		if (LeaveAreaPropertiesMunu.Visible == true
			&& LeaveAreaDistanceProperties.Selected == true
			)
		{
			// The sphere's scale on every axis is Leave_Area_Distance, so a value of 25 gives a
			// scale of (25, 25, 25). The colour is white at alpha 60, and LeaveAreaProperttIndex
			// must name an existing objective.
			World.DrawMarker(MarkerType.DebugSphere, objectives[LeaveAreaProperttIndex].ObjectivePosition, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(objectives[LeaveAreaProperttIndex].Leave_Area_Distance, objectives[LeaveAreaProperttIndex].Leave_Area_Distance, objectives[LeaveAreaProperttIndex].Leave_Area_Distance), Color.FromArgb(60, 255, 255, 255), true, true, 2);
		}


		//##########TIMED SECTION MENU WARNING & POSITIONING##########	

		if (DeleteTimedSection.Selected
			&& TimedSectionMunu.Visible == true
			&& objectives.Count > 0)
		{

			// Timed Section delete matches type "Timed_Section" within 2 units, excluding
			// objective 0.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Timed_Section"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Timed Section. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}

				}

			}
		}

		// Timed Section edit uses the same match with a yellow ring.
		if (EditTimedSection.Selected
			&& TimedSectionMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Timed_Section"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Timed Section. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}


		//##########FOLLOW ACTOR MENU WARNING & POSITIONING##########	

		if (DeleteFollowActor.Selected
			&& FollowActorMunu.Visible == true
			&& objectives.Count > 0)
		{

			// Follow Actor delete matches type "Follow_Actor" within 2 units and sets a red ring.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Follow_Actor"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete FOLLOW ACTOR. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}

				}

			}
		}

		// Follow Actor edit uses the same match with a yellow ring.
		if (EditFollowActor.Selected
			&& FollowActorMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Follow_Actor"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit FOLLOW ACTOR. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}

		//##########KILL ACTOR MENU WARNING##########	

	
		if (EditKillActors.Selected
			&& KillActorsMunu.Visible == true
			&& objectives.Count > 0)
		{

			// Kill Actors edit matches type "Kill_Actors" within 2 units and sets a yellow ring.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Kill_Actors"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Kill Actors. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}


		// Kill Actors delete uses the same match and sets a red ring.
		if (DeleteKillActors.Selected
			&& KillActorsMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "Kill_Actors"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Kill Actors. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}

				}

			}
		}

		//##########GOTO ACTOR MENU WARNING##########	

		if (EditGoToActors.Selected
			&& GoToActorsMunu.Visible == true
			&& objectives.Count > 0)
		{

			// GoTo Actor edit matches type "GoTo_Actor" within 2 units and sets a yellow ring.
			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "GoTo_Actor"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit GoTo_Actor. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}

				}

			}
		}


		// GoTo Actor delete uses the same match and sets a red ring.
		if (DeleteGoToActors.Selected
			&& GoToActorsMunu.Visible == true
			&& objectives.Count > 0)
		{

			for (int i = 0; i < objectives.Count; i++)
			{

				if (objectives[i].Type == "GoTo_Actor"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete GoTo_Actor. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}

				}

			}
		}


		//CHECKPOINT PROPERTIES MENU SHOW VEHICLES
		//**********************************

		if (CheckpointPropertiesAdd.Selected == true
			&& CheckpointPropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// Checkpoint Add shows whether the vehicle nearest Spawn_loc, within 10 units, is a
			// mission vehicle, and on which side of the edited checkpoint it spawns.
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						// Every mission vehicle's alpha is set back to 255 each time this loop
						// runs, which undoes the 200 left by the Remove pass once that item is
						// deselected.
						objectives[i].mission_Vehicles[j].vehicle.Alpha = 255;
						
						// The nearest-vehicle lookup sits inside the inner loop, so it repeats
						// once per mission vehicle with the same position and radius.
						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);

						if (veh != null)
						{
							if (objectives[i].mission_Vehicles[j].vehicle.Handle == veh.Handle)
							{
								// Owners before CheckpointProperttIndex get green and owners at or
								// after it get red. For example, while checkpoint 3 is edited, a
								// vehicle owned by objective 1 is green and one owned by objective
								// 3 or 5 is red.
								if (i < CheckpointProperttIndex)
								{
									UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);
								
									ringcolor = System.Drawing.Color.Green;
								
									OutputArgument outputMin = new OutputArgument();
									OutputArgument outputMax = new OutputArgument();
									Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
									Vector3 results1 = outputMin.GetResult<Vector3>();
									Vector3 results2 = outputMax.GetResult<Vector3>();

									// These vehicle outlines use the raw maximum corner, without
									// the 0.2 padding used for props and actors.
									World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 0, 255, 0));

								}


								if (i >= CheckpointProperttIndex)
								{
									UI.ShowSubtitle("rSpawns on " + i.ToString() + " Index " + j.ToString(), 1);
								
									ringcolor = System.Drawing.Color.Red;
								
									OutputArgument outputMin = new OutputArgument();
									OutputArgument outputMax = new OutputArgument();
									Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
									Vector3 results1 = outputMin.GetResult<Vector3>();
									Vector3 results2 = outputMax.GetResult<Vector3>();

									World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 255, 0, 0));
								}

							}
						}
					}

				}

			}

		}


		// Checkpoint Remove marks the nearest vehicle only if it belongs to an earlier objective
		// and its NeededForObjectives already names CheckpointProperttIndex.
		if (CheckpointPropertiesRemove.Selected == true
			&& CheckpointPropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						objectives[i].mission_Vehicles[j].vehicle.Alpha = 255;
						
						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);

						if (veh != null)
						{
							// Both the handle match and an owner index below
							// CheckpointProperttIndex are required before NeededForObjectives is
							// checked.
							if (objectives[i].mission_Vehicles[j].vehicle.Handle == veh.Handle && i < CheckpointProperttIndex) {

								if (objectives[i].mission_Vehicles[j].NeededForObjectives.Count > 0)
								{
									
									for (int x = 0; x < objectives[i].mission_Vehicles[j].NeededForObjectives.Count; x++)
									{
										if (objectives[i].mission_Vehicles[j].NeededForObjectives[x].ObjectiveNumber == CheckpointProperttIndex)
										{
											UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);
									
											// The matched vehicle is dimmed to alpha 200. The
											// reset to 255 at the start of each iteration touches
											// only the vehicle at that index, so the dimmed one
											// keeps 200 while this item stays selected.
											veh.Alpha = 200;
											ringcolor = System.Drawing.Color.Red;
									
											OutputArgument outputMin = new OutputArgument();
											OutputArgument outputMax = new OutputArgument();
											Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
											Vector3 results1 = outputMin.GetResult<Vector3>();
											Vector3 results2 = outputMax.GetResult<Vector3>();

											World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 255, 0, 0));
									
											// A translucent red cone is also drawn over the
											// vehicle, sized 1 by 1 by 2 at alpha 80, in addition
											// to the outline.
											World.DrawMarker(MarkerType.UpsideDownCone, objectives[i].mission_Vehicles[j].vehicle.Position, new Vector3(0, 0, 0), new Vector3(0f, 0f, 0f), new Vector3(1f, 1f, 2f), Color.FromArgb(80, 255, 0, 0), false, true, 2);	

										}
									
									}
								}

							}
						}
					}

				}

			}

		}

		
		//ENTER VEHICLE PROPERTIES MENU SELECTED BOX VEHICLES
		//**********************************
		if (EnterVehiclePropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// While the Enter Vehicle properties menu is open, every mission vehicle that lists
			// EnterVehiclesProperttIndex in NeededForObjectives is outlined in white, whichever
			// objective owns it.
			for (int i = 0; i < objectives.Count(); i++)
			{

				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						if (objectives[i].mission_Vehicles[j].NeededForObjectives.Count > 0)
						{
							for (int x = 0; x < objectives[i].mission_Vehicles[j].NeededForObjectives.Count; x++)
							{
								if (objectives[i].mission_Vehicles[j].NeededForObjectives[x].ObjectiveNumber == EnterVehiclesProperttIndex)
								{

									
									OutputArgument outputMin = new OutputArgument();
									OutputArgument outputMax = new OutputArgument();
									Function.Call(Hash.GET_MODEL_DIMENSIONS, objectives[i].mission_Vehicles[j].vehicle.Model.Hash, outputMin, outputMax);
									Vector3 results1 = outputMin.GetResult<Vector3>();
									Vector3 results2 = outputMax.GetResult<Vector3>();

									World.DrawMarker(MarkerType.DebugSphere, objectives[i].mission_Vehicles[j].vehicle.Position, new Vector3(0, 0, 0), new Vector3(objectives[i].mission_Vehicles[j].vehicle.Rotation.X, objectives[i].mission_Vehicles[j].vehicle.Rotation.Y, objectives[i].mission_Vehicles[j].vehicle.Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 255, 255));

									// The line starts one unit above the Enter Vehicle objective
									// being edited, following the pattern of the prop and actor
									// passes.
									Function.Call(Hash.DRAW_LINE, objectives[EnterVehiclesProperttIndex].ObjectivePosition.X, objectives[EnterVehiclesProperttIndex].ObjectivePosition.Y, objectives[EnterVehiclesProperttIndex].ObjectivePosition.Z + 1, objectives[i].mission_Vehicles[j].vehicle.Position.X, objectives[i].mission_Vehicles[j].vehicle.Position.Y, objectives[i].mission_Vehicles[j].vehicle.Position.Z, 0, 255, 0, 255);

								}

							}
						}
					}

				}

			}

		}


		//ENTER VEHICLE PROPERTIES MENU SELECTED ADD VEHICLES
		//**********************************
		if (EnterVehiclePropertiesAdd.Selected == true
			&& EnterVehiclePropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// Enter Vehicle Add colours the nearest mission vehicle within 10 units: green for
			// owners before EnterVehiclesProperttIndex, red for owners at or after it.
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);

						if (veh != null)
						{
							// The two conditions are exclusive for one vehicle, because an owner
							// index is either below the edited index or not, so only one outline
							// is drawn per match.
							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle && i < EnterVehiclesProperttIndex)
							{
								UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);
								
								ringcolor = System.Drawing.Color.Green;
								
								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 0, 255, 0));

							}



							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle && i >= EnterVehiclesProperttIndex)
							{
								UI.ShowSubtitle("rSpawns on " + i.ToString() + " Index " + j.ToString(), 1);
								
								ringcolor = System.Drawing.Color.Red;
								
								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 255, 0, 0));

							}
						}
					}
				}
			}
		}


		//ENTER VEHICLE PROPERTIES MENU SELECTED REMOVE VEHICLES
		//**********************************
		if (EnterVehiclePropertiesRemove.Selected == true
			&& EnterVehiclePropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// Enter Vehicle Remove outlines the nearest vehicle in red only when an earlier
			// objective owns it and it already lists the edited index.
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);

						if (veh != null)
						{
							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle && i < EnterVehiclesProperttIndex)
							{
								if (objectives[i].mission_Vehicles[j].NeededForObjectives.Count > 0)
								{

									for (int x = 0; x < objectives[i].mission_Vehicles[j].NeededForObjectives.Count; x++)
									{
										// Entries are compared by their ObjectiveNumber, so the
										// list order of NeededForObjectives does not matter.
										if (objectives[i].mission_Vehicles[j].NeededForObjectives[x].ObjectiveNumber == EnterVehiclesProperttIndex)
										{
											UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);

											ringcolor = System.Drawing.Color.Red;

											OutputArgument outputMin = new OutputArgument();
											OutputArgument outputMax = new OutputArgument();
											Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
											Vector3 results1 = outputMin.GetResult<Vector3>();
											Vector3 results2 = outputMax.GetResult<Vector3>();

											World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 255, 0, 0));

										}

									}
								}
							}
						}
					}
				}
			}
		}

		//VEHICLES EDIT PROPERTIES MENU BOX CLOSET VEHICLE
		//**********************************
		if(EditVehicleProperties.Selected == true
			&& VehiclesEditPropertiesMunu.Visible == true
			&& objectives.Count > 0)
        {
			// Edit properties outlines the nearest mission vehicle in yellow at alpha 100, with no
			// index condition. The subtitle names its owning objective and its index within that
			// objective.
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						objectives[i].mission_Vehicles[j].vehicle.Alpha = 255;
						
						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);
					
						if (veh != null)
						{
							// Any owner index matches here, so the edit highlight covers vehicles
							// from every objective.
							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle)
							{
								UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);
								
								ringcolor = System.Drawing.Color.Yellow;
								
								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(100, 255, 255, 0));

							}
						}
					}
				}
			}
        }
		
		// Position mode uses the same nearest-vehicle match and draws a white outline at alpha
		// 100.
		if (VehiclesPositionButton.Selected == true
			&& VehiclesPositionMunu.Visible == true
			&& objectives.Count > 0)
        {
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						objectives[i].mission_Vehicles[j].vehicle.Alpha = 255;
						
						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);
					
						if (veh != null)
						{
							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle)
							{
								UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);
								
								ringcolor = System.Drawing.Color.Yellow;
								
								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(100, 255, 255, 255));

							}
						}
					}
				}
			}
        }

		// Delete mode uses the same match and draws a red outline at alpha 100.
		if (VehiclesDeleteButton.Selected == true
		&& VehiclesDeleteMunu.Visible == true
		&& objectives.Count > 0)
        {
			for (int i = 0; i < objectives.Count(); i++)
			{
				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						objectives[i].mission_Vehicles[j].vehicle.Alpha = 255;
						
						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);
					
						if (veh != null)
						{
							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle)
							{
								UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);
								
								ringcolor = System.Drawing.Color.Red;

								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(100, 255, 0, 0));

							}
						}
					}
				}
			}
		}

		// While the failed-text item is selected, the first entry of Edit_Properties_Vec supplies
		// the subtitle, so that list must hold at least one entry whenever the item is selected.
		if(VehiclesPropertiesMunu.Visible == true 
			&& VehiclesPropertiesFailedText.Selected == true)
        {

			UI.ShowSubtitle(Edit_Properties_Vec[0].Failed_Text, 10);
        }

		//DESTROY VEHICLE PROPERTIES MENU SELECTED BOX VEHICLES
		//**********************************
		if (DestroyVehiclePropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// While the Destroy Vehicle properties menu is open, each vehicle listing
			// DestroyVehiclesProperttIndex is outlined in white and linked to the edited
			// objective.
			for (int i = 0; i < objectives.Count(); i++)
			{

				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						if (objectives[i].mission_Vehicles[j].NeededForObjectives.Count > 0)
						{
							for (int x = 0; x < objectives[i].mission_Vehicles[j].NeededForObjectives.Count; x++)
							{
								if (objectives[i].mission_Vehicles[j].NeededForObjectives[x].ObjectiveNumber == DestroyVehiclesProperttIndex)
								{


									OutputArgument outputMin = new OutputArgument();
									OutputArgument outputMax = new OutputArgument();
									Function.Call(Hash.GET_MODEL_DIMENSIONS, objectives[i].mission_Vehicles[j].vehicle.Model.Hash, outputMin, outputMax);
									Vector3 results1 = outputMin.GetResult<Vector3>();
									Vector3 results2 = outputMax.GetResult<Vector3>();

									World.DrawMarker(MarkerType.DebugSphere, objectives[i].mission_Vehicles[j].vehicle.Position, new Vector3(0, 0, 0), new Vector3(objectives[i].mission_Vehicles[j].vehicle.Rotation.X, objectives[i].mission_Vehicles[j].vehicle.Rotation.Y, objectives[i].mission_Vehicles[j].vehicle.Rotation.Z), new Vector3(results2.X + 0.2f, results2.Y + 0.2f, results2.Z + 0.2f), Color.FromArgb(150, 255, 255, 255));

									// The line runs from one unit above the Destroy Vehicle
									// objective being edited to the vehicle's current position.
									Function.Call(Hash.DRAW_LINE, objectives[DestroyVehiclesProperttIndex].ObjectivePosition.X, objectives[DestroyVehiclesProperttIndex].ObjectivePosition.Y, objectives[DestroyVehiclesProperttIndex].ObjectivePosition.Z + 1, objectives[i].mission_Vehicles[j].vehicle.Position.X, objectives[i].mission_Vehicles[j].vehicle.Position.Y, objectives[i].mission_Vehicles[j].vehicle.Position.Z, 0, 255, 0, 255);

								}

							}
						}
					}

				}

			}

		}

		//DESTROY VEHICLE PROPERTIES MENU SELECTED ADD VEHICLES
		//**********************************
		if (DestroyVehiclePropertiesAdd.Selected == true
			&& DestroyVehiclePropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// Destroy Vehicle Add uses the same green-before, red-at-or-after rule on the nearest
			// vehicle, relative to DestroyVehiclesProperttIndex.
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);

						if (veh != null)
						{
							// For example, while objective 4 is edited, a vehicle owned by
							// objective 2 is green and one owned by objective 4 is red.
							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle && i < DestroyVehiclesProperttIndex)
							{
								UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);

								ringcolor = System.Drawing.Color.Green;

								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 0, 255, 0));

							}



							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle && i >= DestroyVehiclesProperttIndex)
							{
								UI.ShowSubtitle("rSpawns on " + i.ToString() + " Index " + j.ToString(), 1);

								ringcolor = System.Drawing.Color.Red;

								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 255, 0, 0));

							}
						}
					}
				}
			}
		}


		//DESTROY VEHICLE PROPERTIES MENU SELECTED REMOVE VEHICLES
		//**********************************
		if (DestroyVehiclePropertiesRemove.Selected == true
			&& DestroyVehiclePropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// Destroy Vehicle Remove marks only earlier-owned vehicles that already list the
			// edited index.
			for (int i = 0; i < objectives.Count(); i++)
			{


				if (objectives[i].mission_Vehicles.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Vehicles.Count; j++)
					{

						Vehicle veh = World.GetClosestVehicle(Spawn_loc, 10f);

						if (veh != null)
						{
							if (veh.Handle == objectives[i].mission_Vehicles[j].vehicle.Handle && i < DestroyVehiclesProperttIndex)
							{
								if (objectives[i].mission_Vehicles[j].NeededForObjectives.Count > 0)
								{

									for (int x = 0; x < objectives[i].mission_Vehicles[j].NeededForObjectives.Count; x++)
									{
										// ringcolor turns red only for a listed vehicle; an
										// earlier-owned vehicle that does not list the index
										// leaves the ring unchanged.
										if (objectives[i].mission_Vehicles[j].NeededForObjectives[x].ObjectiveNumber == DestroyVehiclesProperttIndex)
										{
											UI.ShowSubtitle("Spawns on " + i.ToString() + " Index " + j.ToString(), 1);

											ringcolor = System.Drawing.Color.Red;

											OutputArgument outputMin = new OutputArgument();
											OutputArgument outputMax = new OutputArgument();
											Function.Call(Hash.GET_MODEL_DIMENSIONS, veh.Model.Hash, outputMin, outputMax);
											Vector3 results1 = outputMin.GetResult<Vector3>();
											Vector3 results2 = outputMax.GetResult<Vector3>();

											World.DrawMarker(MarkerType.DebugSphere, veh.Position, new Vector3(0, 0, 0), new Vector3(veh.Rotation.X, veh.Rotation.Y, veh.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 255, 0, 0));

										}

									}
								}
							}
						}
					}
				}
			}
		}



		//FOLLOW ACTOR PROPERTIES MENU SELECTED BOX ACTOR
		//**********************************
		if (FollowActorPropertiesObjectiveAddActor.Selected == true
			&& FollowActorPropertiesMunu.Visible == true
			&& objectives.Count > 0)
		{
			// Follow Actor Add looks for the ped nearest Spawn_loc within 10 units and compares it
			// by handle with every mission actor.
			for (int i = 0; i < objectives.Count(); i++)
			{
				if (objectives[i].mission_Actors.Count > 0)
				{
					for (int j = 0; j < objectives[i].mission_Actors.Count; j++)
					{

						Ped actor = World.GetClosestPed(Spawn_loc, 10f);

						if (actor != null)
						{
							// Actors owned by objectives before FollowActorProperttIndex are
							// outlined green, and those at or after it red, using the raw maximum
							// corner of the model.
							if (actor.Handle == objectives[i].mission_Actors[j].actor.Handle && i < FollowActorProperttIndex)
							{

								ringcolor = System.Drawing.Color.Green;

								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, actor.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, actor.Position, new Vector3(0, 0, 0), new Vector3(actor.Rotation.X, actor.Rotation.Y, actor.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 0, 255, 0));

							}



							if (actor.Handle == objectives[i].mission_Actors[j].actor.Handle && i >= FollowActorProperttIndex)
							{

								ringcolor = System.Drawing.Color.Red;

								OutputArgument outputMin = new OutputArgument();
								OutputArgument outputMax = new OutputArgument();
								Function.Call(Hash.GET_MODEL_DIMENSIONS, actor.Model.Hash, outputMin, outputMax);
								Vector3 results1 = outputMin.GetResult<Vector3>();
								Vector3 results2 = outputMax.GetResult<Vector3>();

								World.DrawMarker(MarkerType.DebugSphere, actor.Position, new Vector3(0, 0, 0), new Vector3(actor.Rotation.X, actor.Rotation.Y, actor.Rotation.Z), new Vector3(results2.X, results2.Y, results2.Z), Color.FromArgb(150, 255, 0, 0));

							}
						}
					}

				}

			}
		}



		// While the minimum-distance item is selected, a white sphere centred on Spawn_loc, not on
		// the objective, is scaled by Follow_Actor_Min_Distance on every axis.
		if (FollowActorPropertiesMunu.Visible == true
			&& FollowActorMinDistanceProperties.Selected == true
			)
		{
			World.DrawMarker(MarkerType.DebugSphere, Spawn_loc, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Min_Distance), Color.FromArgb(60, 255, 255, 255), true, true, 2);
		}

		// The && operators bind before ||, so this block runs when the menu is visible and either
		// the max-distance item or the max-warning-distance item is selected.
		if (FollowActorPropertiesMunu.Visible == true
			&& FollowActorMaxDistanceProperties.Selected == true
			|| FollowActorPropertiesMunu.Visible == true
			&& FollowActorMaxWarningDistanceProperties.Selected == true)
		{
			// Both spheres are drawn together: the warning distance in yellow and the max distance
			// in red, each centred on Spawn_loc. With a warning distance of 30 and a max of 50,
			// the red sphere is scaled (50, 50, 50) around the yellow (30, 30, 30).
			World.DrawMarker(MarkerType.DebugSphere, Spawn_loc, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(objectives[FollowActorProperttIndex].Follow_Actor_Max_Warning_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Max_Warning_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Max_Warning_Distance), Color.FromArgb(60, 255, 255, 0), true, true, 2);
			World.DrawMarker(MarkerType.DebugSphere, Spawn_loc, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Max_Distance), Color.FromArgb(60, 255, 0, 0), true, true, 2);
		}


		if (FollowActorPropertiesMunu.Visible == true
			&& FollowActorTriggerDistanceProperties.Selected == true
			)
		{
			// The trigger-distance sphere is centred on the objective position rather than on
			// Spawn_loc, and is scaled by Follow_Actor_Trigger_Distance.
			World.DrawMarker(MarkerType.DebugSphere, objectives[FollowActorProperttIndex].ObjectivePosition, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(objectives[FollowActorProperttIndex].Follow_Actor_Trigger_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Trigger_Distance, objectives[FollowActorProperttIndex].Follow_Actor_Trigger_Distance), Color.FromArgb(60, 255, 255, 255), true, true, 2);
		}
		// Door Control edit matches type "Door_Control" within 2 units, skips objective 0, and
		// sets a yellow ring.
		if(EditDoorControl.Selected == true
		&& DoorControlMunu.Visible == true
		&& objectives.Count > 0)
        {
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Door_Control"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~y~Select To Edit Door Control. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
        }

		// Door Control delete uses the same match and sets a red ring.
		if(DeleteDoorControl.Selected == true
		&& DoorControlMunu.Visible == true
		&& objectives.Count > 0)
        {
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Door_Control"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Door Control. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}

		// Hack edit matches type "Hack_Objective" within 2 units and sets a yellow ring.
		if (EditHack.Selected == true
		&& HackMunu.Visible == true
		&& objectives.Count > 0)
        {
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Hack_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~y~Select To Edit Hack. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
        }

		// Hack delete uses the same match and sets a red ring.
		if (DeleteHack.Selected == true
		&& HackMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Hack_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Hack. Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}


		// Safe Cracking edit matches type "Safe_Cracking_Objective" within 2 units and sets a
		// yellow ring.
		if (EditSafeCracking.Selected == true
		&& SafeCrackingMunu.Visible == true
		&& objectives.Count > 0)
        {
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Safe_Cracking_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~y~Select To Edit Safe Cracking Objective. " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
        }

		// Safe Cracking delete uses the same match and sets a red ring; its subtitle appends the
		// index with no space before it.
		if (DeleteSafeCracking.Selected == true
		&& SafeCrackingMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Safe_Cracking_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Safe Cracking Objective" + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}

		// Random Spawn edit matches type "Random_Spawn_Objective" within 2 units and sets a yellow
		// ring.
		if (EditRandomSpawn.Selected == true
		&& RandomSpawnMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Random_Spawn_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~y~Select To Edit Random Spawn Objective. " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}

		// Random Spawn delete uses the same match and sets a red ring.
		if (DeleteRandomSpawn.Selected == true
		&& RandomSpawnMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Random_Spawn_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Random Spawn Objective" + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}
		

		// Prop Objective edit matches type "Prop_Objective" within 2 units and sets a yellow ring.
		if (EditPropObjective.Selected == true
		&& PropObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Prop_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Prop Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}

		// Prop Objective delete uses the same match and sets a red ring.
		if (DeletePropObjective.Selected == true
		&& PropObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Prop_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Prop Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}


		// Collect Pickup edit matches type "Collect_Pickup" within 2 units and sets a yellow ring.
		if (EditCollectPickups.Selected == true
		&& CollectPickupsMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Collect_Pickup"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Collect Pickup Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}

		// Collect Pickup delete uses the same match and sets a red ring.
		if (DeleteCollectPickups.Selected == true
		&& CollectPickupsMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Collect_Pickup"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Collect Pickup Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}

		// Timeout edit matches type "Timeout_Objective" within 2 units and sets a yellow ring.
		if (EditTimeoutObjective.Selected == true
		&& TimeoutObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Timeout_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Timeout Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}


		// Timeout delete uses the same match and sets a red ring.
		if (DeleteTimeoutObjective.Selected == true
		&& TimeoutObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Timeout_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Timeout Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}

		// Hint edit matches type "Hint_Objective" within 2 units and sets a yellow ring.
		if (EditHintObjective.Selected == true
		&& HintObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Hint_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Hint Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}


		// Hint delete uses the same match and sets a red ring.
		if (DeleteHintObjective.Selected == true
		&& HintObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Hint_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Hint Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}

		// Set Player Actor edit matches type "Set_Player_Actor_Objective" within 2 units and sets
		// a yellow ring.
		if (EditSetPlayerActorObjective.Selected == true
		&& SetPlayerActorObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Set_Player_Actor_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Set Player Actor Objective" + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}


		// Set Player Actor delete uses the same match and sets a red ring.
		if (DeleteSetPlayerActorObjective.Selected == true
		&& SetPlayerActorObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Set_Player_Actor_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Set Player Actor Objective" + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}


		// Cutscenes edit matches type "Cutscenes_Objective" within 2 units and sets a yellow ring.
		if (EditCutscenesObjective.Selected == true
		&& CutscenesObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Cutscenes_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Cutscenes Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}

		// Cutscenes delete uses the same match and sets a red ring.
		if (DeleteCutscenesObjective.Selected == true
		&& CutscenesObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Cutscenes_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Cutscenes Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}

		// Mission Settings edit matches type "Mission_Settings_Objective" within 2 units and sets
		// a yellow ring.
		if (EditMissionSettingsObjective.Selected == true
		&& MissionSettingsObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Mission_Settings_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Mission Settings Objective" + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}

		// Mission Settings delete uses the same match and sets a red ring.
		if (DeleteMissionSettingsObjective.Selected == true
			&& MissionSettingsObjectiveMunu.Visible == true
			&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Mission_Settings_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Mission Settings Objective" + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}


		// Teleport edit matches type "Teleport_Objective" within 2 units and sets a yellow ring.
		if (EditTeleportObjective.Selected == true
			&& TeleportObjectiveMunu.Visible == true
			&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Teleport_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Edit Teleport Objective " + i, 1);
						ringcolor = System.Drawing.Color.Yellow;
					}
				}
			}
		}

		// Teleport delete uses the same match and sets a red ring.
		if (DeleteTeleportObjective.Selected == true
		&& TeleportObjectiveMunu.Visible == true
		&& objectives.Count > 0)
		{
			for (int i = 0; i < objectives.Count; i++)
			{
				if (objectives[i].Type == "Teleport_Objective"
					&& World.GetDistance(Spawn_loc, objectives[i].ObjectivePosition) < 2f)
				{
					if (i > 0)
					{
						UI.ShowSubtitle("~r~Select To Delete Teleport Objective " + i, 1);
						ringcolor = System.Drawing.Color.Red;
					}
				}
			}
		}



		// While the Teleport properties menu is open, the edited objective shows an arrow ring for
		// its facing and a cylinder at its spot. TeleportObjectiveProperttIndex must name an
		// existing objective.
		if (TeleportObjectivePropertiesMunu.Visible == true)
		{
			Vector3 pos = objectives[TeleportObjectiveProperttIndex].ObjectivePosition;
			// pos is a copy of the stored position, so raising it by one unit moves only the arrow
			// marker and leaves the objective's saved position unchanged.
			pos.Z += 1;
			// The arrow is rotated about Z by ObjectiveRotation. For example, a stored rotation of
			// 90 turns the arrow a quarter turn from a rotation of 0.
			World.DrawMarker(MarkerType.HorizontalCircleSkinny_Arrow, pos, new Vector3(0, 0, 0), new Vector3(0, 0, objectives[TeleportObjectiveProperttIndex].ObjectiveRotation), new Vector3(1.5f, 1.5f, 2f), Color.GreenYellow);
			// The cylinder sits at the unraised objective position, sized 1 by 1 by 2.
			World.DrawMarker(MarkerType.VerticalCylinder, objectives[TeleportObjectiveProperttIndex].ObjectivePosition, new Vector3(0, 0, 0), new Vector3(0f, 0f, 180f), new Vector3(1f, 1f, 2f), Color.YellowGreen);
		}



		// While the task-sequence delete menu is open for an edited actor that has tasks, the task
		// chosen in the delete list is marked in the world.
		if (ActorsTaskSequenceDeleteMunu.Visible == true
			&& Edit_Actor_Actor.actor != null
			&& Edit_Actor_Actor.TaskList.Count > 0)
        {

			// The list item's value is cast to int and treated as one-based, so a value of 3
			// refers to TaskList[2].
			int aa = (int)ActorsTaskSequenceDeleteButton.IndexToItem(ActorsTaskSequenceDeleteButton.Index);

			// Only the upper bound is checked: with 3 tasks, values up to 3 pass and a value of 4
			// draws nothing.
			if (Edit_Actor_Actor.TaskList.Count > aa - 1)
			{
				// A red sphere at alpha 100, sized 0.5 by 0.5 by 1, marks the chosen task's stored
				// position.
				World.DrawMarker(MarkerType.DebugSphere, Edit_Actor_Actor.TaskList[aa - 1].position, new Vector3(0, 0, 0), new Vector3(0f, 180f, 0f), new Vector3(0.5f, 0.5f, 1f), Color.FromArgb(100, 255, 0, 0), true, true, 2);

				// The subtitle shows the task's Type and its zero-based index. For example, a list
				// value of 3 shows the type of TaskList[2] followed by 2, for 100 ms.
				UI.ShowSubtitle(Edit_Actor_Actor.TaskList[aa - 1].Type + " " + (aa - 1), 100);
			}


		}

		// Mission logic runs last in the tick, outside the Edit_Mode block, so it runs whenever
		// mission_run is set and after every highlight and menu change of the same tick.
		if (mission_run)
		{
			RunMissionLogic();
		}
	}

}
