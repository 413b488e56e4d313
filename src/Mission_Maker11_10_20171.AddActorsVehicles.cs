/*
 * Builds the world content of one objective from saved mission data and adds it to the given
 * Objective. Values are read one by one under keys such as Objectives[i]mission_Props[p]Model, and
 * each read supplies a fallback value. Items are built in a fixed order: props, pickup props,
 * messages, vehicles, then actors. While a mission runs, the method first deletes vehicles and
 * actors of loaded objectives whose Remove_After stage is already behind the index being loaded.
 * Edit_Mode and mission_run then decide between editing aids such as blips and play settings such
 * as locks, health, combat, relationship groups and tasks. An actor's EnterVehicle task is linked
 * by searching vehicles that are already reachable through the objectives list.
 */
using GTA;
using System;
using System.Drawing;
using System.Windows.Forms;
using GTA.Native;
using GTA.Math;
using System.Threading.Tasks;
using System.Runtime.CompilerServices;

public partial class Mission_Maker11_10_20171 : Script
{
    /// <summary>
    /// Loads everything saved for objective number index into Obj, building each kind of item from
    /// the first ActorCnt, VehicleCnt, propsCnt, pickupPropsCnt and MessagesCnt entries, so a count
    /// of zero or less skips that kind entirely. The method is unsafe because the Companion case
    /// passes the addresses of two locals to a native that writes into them. It relies on the
    /// shared fields missionData, objectives, Edit_Mode and mission_run, and on the relationship
    /// groups held by the script.
    /// </summary>
    public unsafe void AddActorsVehicles(Objective Obj,int index,int ActorCnt,int VehicleCnt,int propsCnt,int pickupPropsCnt,int MessagesCnt)
    {
        // This cleanup runs only during a mission and before any new entity is spawned, so
        // entities left over from stages that are now finished leave the world as the next stage
        // loads. It scans every objective already in the list, not only the one being loaded.
        // Deleted entities stay in their mission_Vehicles and mission_Actors lists; only the game
        // entity is removed, and the Exists check guards against a second call on the same entry.
        if (mission_run)
        {
            for(int v = 0; v < objectives.Count; v++)
            {
                if (objectives[v].mission_Vehicles.Count > 0)
                {
                    for (int veh = 0; veh < objectives[v].mission_Vehicles.Count; veh++)
                    {
                        // A vehicle is deleted when its Remove_After is positive and smaller than
                        // the index now loading. For example, Remove_After 2 is deleted when index
                        // 3 or any later index loads. Remove_After 3 survives the load of index 3
                        // itself. Remove_After 0, which is also the fallback when the key is
                        // missing, keeps the vehicle for the rest of the mission.
                        if (objectives[v].mission_Vehicles[veh].Remove_After < index)
                        {
                            if (objectives[v].mission_Vehicles[veh].Remove_After > 0)
                            {
                                if (objectives[v].mission_Vehicles[veh].vehicle.Exists())
                                {
                                    objectives[v].mission_Vehicles[veh].vehicle.Delete();
                                }
                            }
                        }
                    }
                }
            }
            // Actors are cleaned up by the same rule as vehicles: a positive Remove_After below
            // index deletes the ped if it still exists. For example, an actor saved with
            // Remove_After 1 disappears when index 2 loads, while an actor with Remove_After 0 is
            // left alone.
            for (int v = 0; v < objectives.Count; v++)
            {
                if (objectives[v].mission_Actors.Count > 0)
                {
                    for (int act = 0; act < objectives[v].mission_Actors.Count; act++)
                    {
                        if (objectives[v].mission_Actors[act].Remove_After < index)
                        {
                            if (objectives[v].mission_Actors[act].Remove_After > 0)
                            {
                                if (objectives[v].mission_Actors[act].actor.Exists())
                                {
                                    objectives[v].mission_Actors[act].actor.Delete();
                                }
                            }
                        }
                    }
                }
            }
        }

        // Each prop p is read from keys built by concatenation with no separators. For index 2 and
        // p 0 the model key is "Objectives[2]mission_Props[0]Model" in the "Objectives" section. A
        // prop that is missing from the data therefore still spawns, using the fallback model at
        // the origin with zero rotation.
        if (propsCnt>0)
        {
            for (int p= 0; p < propsCnt;p++)   
            {
                string propModel = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "Model", "prop_rub_buswreck_01");
                bool bool_placeOnGround = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "PlaceOnGround", true);
                // The key text "FreesePosition" is the one read here, so the saving side must
                // write the same spelling, or the freeze flag silently takes its fallback of
                // false.
                bool bool_freezePosition = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "FreesePosition", false);
                float positionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "positionX", 0);
                float positionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "positionY", 0);
                float positionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "positionZ", 0);
                float rotationX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "rotationX", 0);
                float rotationY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "rotationY", 0);
                float rotationZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "rotationZ", 0);
                int NeededForCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "NeededForCount", 0);

                // The prop is spawned at construction time with the read position and rotation;
                // its fourth argument is fixed at false while the ground and freeze flags come
                // from the data.
                MissionProp mp = new MissionProp(propModel, (new Vector3(positionX, positionY, positionZ)), (new Vector3(rotationX, rotationY, rotationZ)), false, bool_placeOnGround, bool_freezePosition);
                // In the editor each prop gets a map blip so it can be found and selected; during
                // play no blip is added here.
                if (Edit_Mode)
                {
                    mp.prop.AddBlip();
                }
                // Declared outside the scoped block below and assigned inside it; the count is
                // read fresh for every prop, so one prop's value never carries over to the next.
                int NeededForPropObjectiveCount;
                // Fills two parallel lists, so NeededForObjectiveNumber[i] and
                // NeededForObjectiveType[i] describe the same link. For example, with
                // NeededForCount 2 both lists grow by two entries in matching order. A missing
                // number falls back to 0 and a missing type to the empty string.
                for (int i = 0; i < NeededForCount; i++)
                {
                    int objectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "NeededForObjectiveNumber[" + i + "]", 0);
                    string type = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "NeededForObjectiveType[" + i + "]", "");
                    mp.NeededForObjectiveNumber.Add(objectiveNumber);
                    mp.NeededForObjectiveType.Add(type);
                }
                {
                    // Reads a second, separate link list for prop objectives. Each entry stores
                    // the spawned prop entity together with an objective number, so the link
                    // refers to this exact prop instance rather than to its model name.
                    NeededForPropObjectiveCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "Needed_For_Prop_Objective_Count", 0);

                    for (int n = 0; n < NeededForPropObjectiveCount; n++)
                    {
                        int objectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Props[" + p + "]" + "ObjectiveNumber[" + n + "]", 0);
                        mp.Needed_For_Prop_Objective.Add(new NeededForPropObjective(mp.prop, objectiveNumber));

                    }
                }
                // The prop goes into Obj only after both link lists are filled, so anything
                // reading Obj.mission_Props sees complete entries.
                Obj.mission_Props.Add(mp);
            }
        }

        // Pickup props are read the same way as props, but with a Value field and their own link
        // list. No ground or freeze keys are read for them; those constructor flags are fixed in
        // the two branches below.
        if (pickupPropsCnt > 0)
        {
            for (int pp = 0; pp < pickupPropsCnt; pp++)
            {
                string propModel = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "Model", "prop_rub_buswreck_01");
                int value = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "Value", 0);
                float positionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "positionX", 0);
                float positionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "positionY", 0);
                float positionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "positionZ", 0);
                float rotationX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "rotationX", 0);
                float rotationY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "rotationY", 0);
                float rotationZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "rotationZ", 0);

                // The link count is read once, before the mode branches, and both branches read
                // the same Needed_For_Pickup_Prop_Objective[i] keys. A change to the key format
                // therefore has to be made in both loops.
                int Needed_For_Pickup_Prop_Objective_Count = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "Needed_For_Pickup_Prop_Objective_Count", 0);

                // The editor and play branches are mutually exclusive, so exactly one pickup
                // object is built per entry. They differ only in the sixth and last constructor
                // arguments (false/true here, true/false in play). Everything else, including the
                // link list, is identical.
                if (Edit_Mode)
                {
                    MissionPickupProp mpp = new MissionPickupProp(propModel, (new Vector3(positionX, positionY, positionZ)), (new Vector3(rotationX, rotationY, rotationZ)), false, false, false, value, true);
                    for (int i = 0; i < Needed_For_Pickup_Prop_Objective_Count; i++)
                    {
                        int objectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "Needed_For_Pickup_Prop_Objective[" + i + "]", 0);
                        // Each link holds only an objective number; a missing key falls back to 0.
                        mpp.Needed_For_Pickup_Prop_Objective.Add(new NeededForPickupPropObjective(objectiveNumber));
                    }
                    Obj.mission_Pickup_Props.Add(mpp);
                }
                // The play branch mirrors the editor branch above except for the two constructor
                // flags; keep the two in step when adding fields.
                if (!Edit_Mode)
                {
                    MissionPickupProp mpp = new MissionPickupProp(propModel, (new Vector3(positionX, positionY, positionZ)), (new Vector3(rotationX, rotationY, rotationZ)), false, false, true, value, false);
                    for (int i = 0; i < Needed_For_Pickup_Prop_Objective_Count; i++)
                    {
                        int objectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Pickup_Props[" + pp + "]" + "Needed_For_Pickup_Prop_Objective[" + i + "]", 0);
                        mpp.Needed_For_Pickup_Prop_Objective.Add(new NeededForPickupPropObjective(objectiveNumber));
                    }
                    Obj.mission_Pickup_Props.Add(mpp);
                }
            }
        }

        // Each message has its position, text fields and trigger flags read first, then one
        // ObjectiveMessage is built for the current mode. The key spellings such as
        // "PlayDIstanceFrom", "TypeTextMesage" and "DIstanceFromTo" are the literal keys read, and
        // the saving side has to use the same text.
        if (MessagesCnt>0)
        {
            for (int M = 0; M < MessagesCnt; M++)
            {
                float positionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "positionX", 0);
                float positionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "positionY", 0);
                float positionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "positionZ", 0);
                string Message = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "Message", "");
                // The fallbacks give a message with no saved data empty text, contact
                // "CHAR_DEFAULT" and colour "White". Its delay and distance triggers stay off,
                // because their flags fall back to false and their numbers to 0.
                string Contact = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "Contact", "CHAR_DEFAULT");
                string Sender = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "Sender", "");
                string Subject = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "Subject", "");
                string MessageColor = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "MessageColor", "White");
                bool PlayFromStart = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "PlayFromStart", false);
                bool Delay = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "Delay", false);
                int DelayTime = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "DelayTime", 0);
                bool PlayDIstanceFrom = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "PlayDIstanceFrom", false);
                bool PlayDIstanceFromPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "PlayDIstanceFromPlayer", false);
                bool PlayDIstanceTo = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "PlayDIstanceTo", false);
                float DIstanceFromTo = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "DIstanceFromTo", 0);
                bool TypeSubtitle = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "TypeSubtitle", false);
                bool TypeTextMesage = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "TypeTextMesage", false);
                bool TypePhoneMesage = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "TypePhoneMesage", false);
                int PhoneMessageDisplayTime = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "ObjectiveMessages[" + M + "]" + "PhoneMessageDisplayTime", 0);
                
                // In the editor the message is given every stored field plus a small yellow blip
                // named "Message" at its saved position, so it can be seen on the map while
                // editing.
                if (Edit_Mode)
                {
                    ObjectiveMessage objMess = new ObjectiveMessage(new Vector3(positionX, positionY, positionZ));
                    objMess.Message = Message;
                    objMess.Contact = Contact;
                    objMess.Sender = Sender;
                    objMess.Subject = Subject;
                    objMess.MessageColor = MessageColor;
                    objMess.PlayFromStart = PlayFromStart;
                    objMess.Delay = Delay;
                    objMess.DelayTime = DelayTime;
                    objMess.PlayDIstanceFrom = PlayDIstanceFrom;
                    objMess.PlayDIstanceFromPlayer = PlayDIstanceFromPlayer;
                    objMess.PlayDIstanceTo = PlayDIstanceTo;
                    objMess.DIstanceFromTo = DIstanceFromTo;
                    objMess.TypeSubtitle = TypeSubtitle;
                    objMess.TypeTextMesage = TypeTextMesage;
                    objMess.TypePhoneMesage = TypePhoneMesage;
                    objMess.PhoneMessageDisplayTime = PhoneMessageDisplayTime;

                    objMess.Blip = World.CreateBlip(new Vector3(positionX, positionY, positionZ));
                    objMess.Blip.Scale = 0.5f;
                    objMess.Blip.Color = BlipColor.Yellow;
                    objMess.Blip.Name = "Message";
                    // Messages are stored in objectives[index] rather than in the Obj parameter.
                    // The objectives list must therefore already hold an entry at position index
                    // when this runs, or the indexer throws ArgumentOutOfRangeException.
                    objectives[index].ObjectiveMessages.Add(objMess);
                }

                // During play no blip is created, so the message is placed in the world only
                // through its Position and flags.
                if (!Edit_Mode)
                {
                    ObjectiveMessage objMess = new ObjectiveMessage(new Vector3(positionX, positionY, positionZ));
                    objMess.Message = Message;
                    objMess.Contact = Contact;
                    objMess.Sender = Sender;
                    objMess.Subject = Subject;
                    objMess.MessageColor = MessageColor;
                    objMess.PlayFromStart = PlayFromStart;
                    objMess.Delay = Delay;
                    objMess.DelayTime = DelayTime;
                    objMess.PlayDIstanceFrom = PlayDIstanceFrom;
                    objMess.PlayDIstanceFromPlayer = PlayDIstanceFromPlayer;
                    objMess.PlayDIstanceTo = PlayDIstanceTo;
                    objMess.DIstanceFromTo = DIstanceFromTo;
                    objMess.TypeSubtitle = TypeSubtitle;
                    objMess.TypeTextMesage = TypeTextMesage;
                    objMess.TypePhoneMesage = TypePhoneMesage;
                    objMess.PhoneMessageDisplayTime = PhoneMessageDisplayTime;

                    // With PlayDIstanceFromPlayer set, the saved position is replaced by where the
                    // player character stands while this objective loads. Any distance trigger is
                    // then measured from that spot and not from the editor coordinates.
                    if (objMess.PlayDIstanceFromPlayer)
                    {
                        objMess.Position = Game.Player.Character.Position;
                    }
                    objectives[index].ObjectiveMessages.Add(objMess);
                }
            }
        }

        // Each vehicle v is read field by field under "Objectives[index]mission_Vehicles[v]…"
        // keys, then spawned, styled, configured for the current mode, added to Obj, and finally
        // given its dependency lists. A missing model falls back to "Adder" and missing colours to
        // Blue.
        if (VehicleCnt>0)
        {
            for (int v = 0;v < VehicleCnt;v++)
            {
                float positionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "positionX", 0);
                float positionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "positionY", 0);
                float positionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "positionZ", 0);
                float rot = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Heading", 0);
                string model = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Model", "Adder");
                string Name = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Name", "");
                // Colours are read directly as VehicleColor values, so the stored text or number
                // has to parse as that enum type.
                VehicleColor Primary = missionData.GetValue<VehicleColor>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "PrimaryColor", VehicleColor.Blue);
                VehicleColor Secondary = missionData.GetValue<VehicleColor>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "SecondaryColor", VehicleColor.Blue);
                VehicleColor Pearlescent = missionData.GetValue<VehicleColor>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "PearlescentColor", VehicleColor.Blue);
                bool HasPearlescent = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "HasPearlescent", false);
                int livery = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Livery", 0);
                int dirtLevel = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "DirtLevel", 0);
                bool LockedForPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "LockedForPlayer", false);
                bool Locked = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Locked", false);
                bool Alarm = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Alarm", false);
                bool HotWired = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "HotWired", false);
                bool Invincible = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Invincible", false);
                bool SetZeroMaxSpeed = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "SetZeroMaxSpeed", false);
                int NeededForObjectivesCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForObjectivesCount", 0);
                int NeededForCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForCount", 0);
                int NeededForActorsCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForActorsCount", 0);
                // Stored on the vehicle so that the cleanup loop at the top of this method can
                // delete it once a later objective, one whose index exceeds this positive value,
                // loads during a mission.
                int Remove_After = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Remove_After",0);
                int Survive_Number = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Survive_Number", 0);
                string Failed_Text = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "Failed_Text", "");
                int NeededForObjectiveHintCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForObjectiveHintCount", 0);
                int NeededForObjectiveCutsceneCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForObjectiveCutsceneCount", 0);
                int NeededForSetPlayerActorCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForSetPlayerActorCount", 0);

                // The third constructor argument is a fixed 10 for every vehicle. The spawn is
                // then followed by an explicit coordinate set, which places the entity exactly at
                // the saved X, Y and Z without offset.
                Vec mVeh = new Vec(model, new Vector3(positionX, positionY, positionZ), 10);
                Function.Call(Hash.SET_ENTITY_COORDS_NO_OFFSET, mVeh.vehicle.Handle, positionX, positionY, positionZ, false, false, false);

                Function.Call(Hash.SET_ENTITY_ROTATION, mVeh.vehicle.Handle, 0F, 0F, rot, 2, 1);
                // The two natives below run only in the editor, each on the vehicle handle; play
                // mode does not call them.
                if (Edit_Mode)
                {
                    Function.Call((GTA.Native.Hash)0xE3EBAAE484798530, mVeh.vehicle.Handle, 1);
                    Function.Call((GTA.Native.Hash)0x75DBEC174AEEAD10, mVeh.vehicle.Handle, true);
                }
                mVeh.vehicle.Heading = rot;
                // Colours, dirt level and livery are applied to the live vehicle, while
                // HasPearlescent is kept only on the wrapper, so a save written from the wrapper
                // still knows whether the pearlescent colour was set.
                mVeh.vehicle.PrimaryColor = Primary;
                mVeh.vehicle.SecondaryColor = Secondary;
                mVeh.vehicle.PearlescentColor = Pearlescent;
                mVeh.HasPearlescent = HasPearlescent;
                mVeh.vehicle.DirtLevel = dirtLevel;
                mVeh.vehicle.Livery = livery;
                // The alarm is set twice, through HasAlarm and through SET_VEHICLE_ALARM, both
                // with the same Alarm flag, and it is also recorded on the wrapper for saving.
                mVeh.vehicle.HasAlarm = Alarm;
                mVeh.Remove_After = Remove_After;
                mVeh.Survive_Number = Survive_Number;
                mVeh.Failed_Text = Failed_Text;
                Function.Call(Hash.SET_VEHICLE_ALARM, mVeh.vehicle, Alarm);
                // The wrapper keeps the raw settings (model name, lock flags, hotwire, invincible,
                // zero speed, name) even when they are not applied to the live vehicle. This holds
                // in the editor, and it lets the saving side write back what was loaded.
                mVeh.Model = model;
                mVeh.LockedForPlayer = LockedForPlayer;
                mVeh.Locked = Locked;
                mVeh.Alarm = Alarm;
                mVeh.HotWired = HotWired;
                mVeh.Invincible = Invincible;
                mVeh.SetZeroMaxSpeed = SetZeroMaxSpeed;
                mVeh.Name = Name;

                // Outside a running mission each vehicle gets a blue blip named after its saved
                // Name, and its sprite is chosen by the model checks below.
                if (!mission_run)
                {
                    mVeh.vehicle.AddBlip();
                    mVeh.vehicle.CurrentBlip.Scale = 0.75f;
                    mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.PersonalVehicleCar;
                    // The sprite checks run in sequence without else, so the last one that matches
                    // wins. For example, a model that reported both IsCar and IsQuadbike would end
                    // with the bike sprite, since the quadbike test comes last. PersonalVehicleCar
                    // set above is the result when no check matches.
                    if (mVeh.vehicle.Model.IsPlane)
                    {
                        mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.Plane;
                    }
                    if (mVeh.vehicle.Model.IsHelicopter)
                    {
                        mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.Helicopter;
                    }
                    if (mVeh.vehicle.Model.IsBicycle)
                    {
                        mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.PersonalVehicleBike;
                    }
                    if (Function.Call<bool>(Hash.IS_THIS_MODEL_A_BIKE, mVeh.vehicle.Model.Hash))
                    {
                        mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.PersonalVehicleBike;
                    }
                    if (mVeh.vehicle.Model.IsBoat)
                    {
                        mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.Boat;
                    }
                    if (mVeh.vehicle.Model.IsCar)
                    {
                        mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.PersonalVehicleCar;
                    }
                    if (mVeh.vehicle.Model.IsQuadbike)
                    {
                        mVeh.vehicle.CurrentBlip.Sprite = BlipSprite.PersonalVehicleBike;
                    }
                    mVeh.vehicle.CurrentBlip.Color = BlipColor.Blue;
                    mVeh.vehicle.CurrentBlip.Name = mVeh.Name;
                }

                // The gameplay settings are applied to the live vehicle only while a mission runs;
                // in the editor they exist only as stored fields.
                if (mission_run)
                {
                    if (Invincible)
                    {
                        mVeh.vehicle.IsInvincible = true;
                    }
                    if (SetZeroMaxSpeed)
                    {
                        // A MaxSpeed of 0 keeps the vehicle from being driven, which the
                        // SetZeroMaxSpeed flag asks for.
                        mVeh.vehicle.MaxSpeed = 0f;
                    }
                    Function.Call(Hash.SET_VEHICLE_NEEDS_TO_BE_HOTWIRED, mVeh.vehicle, HotWired);
                    // The lock is decided in two steps. Locked chooses between CanBeBrokenInto and
                    // Unlocked, and LockedForPlayer then overrides either choice. For example,
                    // Locked false with LockedForPlayer true ends as LockedForPlayer.
                    if (Locked)
                    {
                        mVeh.vehicle.LockStatus = VehicleLockStatus.CanBeBrokenInto;
                    }
                    else
                    {
                        mVeh.vehicle.LockStatus = VehicleLockStatus.Unlocked;
                    }
                    if (LockedForPlayer)
                    {
                        mVeh.vehicle.LockStatus = VehicleLockStatus.LockedForPlayer;
                    }
                }


                // The vehicle is added to Obj before its link lists are read below, so those lists
                // are filled on the same object that now sits in Obj.
                Obj.mission_Vehicles.Add(mVeh);

                // Each entry links this vehicle to one actor task as a triple of objective number,
                // actor index and task index, with -1 as the fallback for each. The actor
                // EnterVehicle loading further down searches for exactly these triples.
                if (NeededForActorsCount > 0)
                {
                    for (int veh_Act = 0; veh_Act < NeededForActorsCount; veh_Act++)
                    {

                        int ObjectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForActorObjectiveNumber[" + veh_Act + "]", -1);
                        int ActorIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForActorIndex[" + veh_Act + "]", -1);
                        int TaskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForActorTaskIndex[" + veh_Act + "]", -1);

                        mVeh.NeededForActors.Add(new VehicleNeededForActor(ObjectiveNumber, ActorIndex, TaskIndex));
                    }
                }

                // Each entry pairs an objective number with a vehicle index; missing keys give -1,
                // which is not a valid list position.
                if (NeededForObjectivesCount > 0)
                {
                    for (int veh_obj = 0; veh_obj < NeededForObjectivesCount; veh_obj++)
                    {

                        int ObjectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForVehicleObjectiveNumber[" + veh_obj + "]", -1);
                        int VehicleIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForVehicleIndex[" + veh_obj + "]", -1);

                        mVeh.NeededForObjectives.Add(new VehicleNeededForObjective(ObjectiveNumber, VehicleIndex));
                    }
                }

                // Hint links are plain objective numbers with a fallback of 0, read up to the
                // saved NeededForObjectiveHintCount.
                for (int v_hi = 0; v_hi < NeededForObjectiveHintCount; v_hi++)
                {
                    mVeh.NeededForObjectiveHint.Add(missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForObjectiveHint[" + v_hi + "]", 0));
                }

                // Each link pairs an objective number with a task index, both falling back to -1.
                if (NeededForSetPlayerActorCount > 0)
                {
                    for (int n = 0; n < NeededForSetPlayerActorCount; n++)
                    {
                        int ObjectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForSetPlayerActorObjectiveNumber[" + n + "]", -1);
                        int TaskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForSetPlayerActorTaskIndex[" + n + "]", -1);

                        VehicleNeededForSetPlayerActor temp = new VehicleNeededForSetPlayerActor(ObjectiveNumber, TaskIndex);

                        mVeh.NeededForSetPlayerActor.Add(temp);
                    }
                }
                // Cutscene links are plain objective numbers with a fallback of 0.
                for (int v_hi = 0; v_hi < NeededForObjectiveCutsceneCount; v_hi++)
                {
                    mVeh.NeededForObjectiveCutscene.Add(missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Vehicles[" + v + "]" + "NeededForObjectiveCutscene[" + v_hi + "]", 0));
                }
            }
        }



        // Each actor a is read under "Objectives[index]mission_Actors[a]…" keys, spawned,
        // configured, and appended to Obj. Actors are processed after vehicles, so vehicles
        // spawned earlier in this call already exist when spawnInVehicle or EnterVehicle tasks
        // look for one.
        if (ActorCnt>0)
        {
            for (int a = 0; a < ActorCnt; a++)
            {
                int Survive_Number = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Survive_Number", 0);
                string Failed_Text = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Failed_Text", "");
                int Remove_After = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Remove_After",0);
                bool spawnInvehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "SpawnInVehicle", false);
                // A missing SeatIndex falls back to -2, and this value is passed straight to
                // SET_PED_INTO_VEHICLE when SpawnInVehicle is set.
                int seatIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "SeatIndex", -2);
                float positionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "positionX", 0);
                float positionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "positionY", 0);
                float positionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "positionZ", 0);
                float rot = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Heading", 0);
                string model = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "String_Name", "S_M_Y_AIRWORKER");
                // Several string fields are checked twice. The fallback covers a missing key and
                // the empty-string check covers a key saved blank, so model, relationship group,
                // scenario and variation all end up with usable names.
                if (model == "") { model = "S_M_Y_AIRWORKER"; }
                string Relationship = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Relationship_Group", "Neutral");
                if (Relationship == "") { Relationship = "Neutral"; }
                bool Player_Group = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Player_Group", false);
                bool addBlip = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "AddBlip", true);
                bool cone = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "ShowCone", false);
                bool invincible = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Invincible", false);
                // Health falls back to 100. In play mode it becomes both the maximum and the
                // current health of the ped.
                int Health = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "SetHealth", 100);
                bool DieFromHeadShot = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "DieFromHeadShot", true);
                bool CanExitVehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "CanExitVehicle", true);
                bool CanFightArmedPedsWhenNotArmed = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "CanFightArmedPedsWhenNotArmed", false);
                bool AlwaysFight = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "AlwaysFight", false);
                float Seeing_Range = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Seeing_Range", 30);
                float Hearing_Range = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Hearing_Range", 30);
                string CombatMovement = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "CombatMovement", "Offensive");

                // The weapon is read directly as a WeaponHash; when no weapon is saved the actor
                // is handed Unarmed.
                WeaponHash NewWeapon = missionData.GetValue<WeaponHash>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "weapon", WeaponHash.Unarmed);

                // Task selects the starting behaviour in play mode: 1 guard, 2 wander, 3 scenario,
                // 4 a native call, and 99 the custom task list. Any other value, including the
                // fallback 0, gives no task.
                int Task = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task", 0);
                float Task_Guard_Range = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_Guard_Range", 5);
                bool Task_Stay_In_Range = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_Stay_In_Range", true);
                int Task_Enter_Vehicle_Seat_Position = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_Enter_Vehicle_Seat_Position", -1);
                bool Task_Can_Exit_Vehicle = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_Can_Exit_Vehicle", true);
                string Task_Scenario = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_Scenario", "WORLD_HUMAN_SMOKING");
                if (Task_Scenario == "") { Task_Scenario = "WORLD_HUMAN_SMOKING"; }
                string Variation = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Variation", "Default");
                if (Variation == "") { Variation = "Default"; }
                int COMPONENT_FACE_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_FACE_DRAWABLE", 0);
                int COMPONENT_FACE_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_FACE_TEXTURE", 0);
                int COMPONENT_HEAD_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_HEAD_DRAWABLE", 0);
                int COMPONENT_HEAD_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_HEAD_TEXTURE", 0);
                int COMPONENT_HAIR_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_HAIR_DRAWABLE", 0);
                int COMPONENT_HAIR_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_HAIR_TEXTURE", 0);
                int COMPONENT_TORSO_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TORSO_DRAWABLE", 0);
                int COMPONENT_TORSO_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TORSO_TEXTURE", 0);
                int COMPONENT_LEGS_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_LEGS_DRAWABLE", 0);
                int COMPONENT_LEGS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_LEGS_TEXTURE", 0);
                int COMPONENT_HANDS_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_HANDS_DRAWABLE", 0);
                int COMPONENT_HANDS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_HANDS_TEXTURE", 0);
                int COMPONENT_FEET_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_FEET_DRAWABLE", 0);
                int COMPONENT_FEET_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_FEET_TEXTURE", 0);
                int COMPONENT_EYES_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_EYES_DRAWABLE", 0);
                int COMPONENT_EYES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_EYES_TEXTURE", 0);
                int COMPONENT_ACCESSORIES_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_ACCESSORIES_DRAWABLE", 0);
                int COMPONENT_ACCESSORIES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_ACCESSORIES_TEXTURE", 0);
                int COMPONENT_TASKS_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TASKS_DRAWABLE", 0);
                int COMPONENT_TASKS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TASKS_TEXTURE", 0);
                int COMPONENT_TEXTURES_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TEXTURES_DRAWABLE", 0);
                int COMPONENT_TEXTURES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TEXTURES_TEXTURE", 0);
                int COMPONENT_TORSO2_DRAWABLE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TORSO2_DRAWABLE", 0);
                int COMPONENT_TORSO2_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "COMPONENT_TORSO2_TEXTURE", 0);
                // Prop slots fall back to -1 for both index and texture, while clothing components
                // fall back to 0. A prop is set only if the validity check below accepts the
                // values read.
                int PROP_HATS_INDEX = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "PROP_HATS_INDEX", -1);
                int PROP_HATS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "PROP_HATS_TEXTURE", -1);
                int PROP_GLASSES_INDEX = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "PROP_GLASSES_INDEX", -1);
                int PROP_GLASSES_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "PROP_GLASSES_TEXTURE", -1);
                int PROP_EARS_INDEX = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "PROP_EARS_INDEX", -1);
                int PROP_EARS_TEXTURE = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "PROP_EARS_TEXTURE", -1);



                int NeededForCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForCount", 0);

                int NeededForFollowActorCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForFollowActorCount", 0);

                int NeededForObjectiveHintCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveHintCount", 0);

                int NeededForObjectiveSetPlayerActorCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveSetPlayerActorCount", 0);

                int NeededForObjectiveGoToActorCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveGoToActorCount", 0);

                int NeededForObjectiveCutsceneCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveCutsceneCount", 0);

                int NeededForSetPlayerActorTaskCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForSetPlayerActorTaskCount", 0);

                // The number of custom task segments; when it is 0 or less the Task_List keys and
                // Task_Repeat are not read at all.
                int TaskListCount = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List_Count", 0);

                // The ped is spawned at the saved position and heading, and every later step works
                // on mA.actor.
                Actors mA = new Actors
                (
                    model, new Vector3(positionX, positionY, positionZ), rot

                );

                // The ped is put into the closest vehicle within 100 units of its own spawn
                // position, at seatIndex. Placing the actor beside the intended vehicle is what
                // selects it, and a different vehicle that happens to be nearer will be chosen
                // instead.
                if (spawnInvehicle)
                {
                    Function.Call(Hash.SET_PED_INTO_VEHICLE, mA.actor, World.GetClosestVehicle(mA.actor.Position, 100), seatIndex);
                }
                // Marked persistent so the game keeps the ped until the script deletes it, which
                // is how the Remove_After cleanup removes it.
                mA.actor.IsPersistent = true;
                mA.String_Name = model;
                mA.Variation = Variation;
                mA.Relationship_Group = Relationship;
                mA.AddBlip = addBlip;
                mA.ShowCone = cone;
                mA.Invincible = invincible;
                mA.SetHealth = Health;
                mA.CanExitVehicle = CanExitVehicle;
                mA.CanFightArmedPedsWhenNotArmed = CanFightArmedPedsWhenNotArmed;
                mA.AlwaysFight = AlwaysFight;
                mA.Seeing_Range = Seeing_Range;
                mA.Hearing_Range = Hearing_Range;
                mA.CombatMovement = CombatMovement;
                // The configured weapon is given with 9999 ammo and equipped. In play mode a
                // Neutral actor is later given Unarmed as well.
                mA.actor.Weapons.Give(NewWeapon, 9999, true, true);
                mA.actor.CanSwitchWeapons = true;
                mA.Int_Task = Task;
                mA.Task_Guard_Range = Task_Guard_Range;
                mA.Task_Stay_In_Range = Task_Stay_In_Range;
                mA.Task_Enter_Vehicle_Seat_Position = Task_Enter_Vehicle_Seat_Position;
                mA.Task_Can_Exit_Vehicle = Task_Can_Exit_Vehicle;
                mA.Task_Scenario = Task_Scenario;
                mA.Remove_After = Remove_After;
                mA.Survive_Number = Survive_Number;
                mA.Failed_Text = Failed_Text;
                mA.DieFromHeadShot = DieFromHeadShot;
                // Task_Repeat is read only when a task list exists and is passed to LoadTask
                // together with the list when Task is 99.
                if (TaskListCount > 0)
                {
                    bool Task_Repeat = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_Repeat", false);
                    mA.Task_Repeat = Task_Repeat;
                    for (int t = 0; t < TaskListCount; t++)
                    {
                        string TaskType = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Type", "Default");
                        if (TaskType == "") { TaskType = "Default"; }
                        // Each segment's Type picks how many fields are read and which task object
                        // wraps them. An unknown type, including the fallback "Default", adds no
                        // segment, so the TaskList can hold fewer entries than TaskListCount.
                        switch (TaskType)
                        {
                            // PositionX, PositionY, PositionZ and time are declared in this first
                            // case and reused by assignment in later cases. In C#, locals declared
                            // in one switch section are in scope for the whole switch block,
                            // though each case must assign them before use.
                            case "Pause":
                                float PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                float PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                float PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                int time = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "time", 1);
                                mA.TaskList.Add(new TaskSegment(new PauseTask(new Vector3(PositionX, PositionY, PositionZ), time)));
                                break;
                            case "UseMoblePhone":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                time = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "time", 1);
                                mA.TaskList.Add(new TaskSegment(new UseMoblePhoneTask(new Vector3(PositionX, PositionY, PositionZ), time)));
                                break;
                            case "TalkingTask":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                time = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "time", 1);
                                mA.TaskList.Add(new TaskSegment(new TalkingTask(new Vector3(PositionX, PositionY, PositionZ), time)));
                                break;
                            case "GestureAnimationTask":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                time = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "time", 1);
                                // The gesture name has two fallbacks. A missing key gives
                                // "mic_chatter", while a key saved as an empty string gives
                                // "gesture_come_here_hard".
                                string animName = missionData.GetValue<string>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "animName", "mic_chatter");
                                if (animName =="")
                                {
                                    animName = "gesture_come_here_hard";
                                }
                                mA.TaskList.Add(new TaskSegment(new GestureAnimationTask(new Vector3(PositionX, PositionY, PositionZ), time, animName)));
                                break;
                            case "BlockNonTemporaryEvents":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                // The Block flag falls back to true, so a segment saved without it
                                // turns event blocking on.
                                bool Block = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Block", true);
                                mA.TaskList.Add(new TaskSegment(new BlockEventsTask(new Vector3(PositionX, PositionY, PositionZ), Block)));
                                break;
                            case "HandsUp":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                time = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "time", 1);
                                bool FacePlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "FacePlayer", true);
                                mA.TaskList.Add(new TaskSegment(new HandsUpTask(new Vector3(PositionX, PositionY, PositionZ), time, FacePlayer)));
                                break;
                            case "AchieveHeading":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                float heading = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "heading", 0);
                                mA.TaskList.Add(new TaskSegment(new AchieveHeadingTask(new Vector3(PositionX, PositionY, PositionZ), heading)));
                                break;
                            // WalkTo reads a destination, a final rotation, a speed and a
                            // straight-line flag; Speed is declared here and reused by the
                            // EnterVehicle and Drive cases.
                            case "WalkTo":
                                float DestinationX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "DestinationX", 0);
                                float DestinationY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "DestinationY", 0);
                                float DestinationZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "DestinationZ", 0);
                                float Rotation = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Rotation", 0);
                                float Speed = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Speed", 0);
                                bool GoStraitToCoord = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "GoStraitToCoord", false);
                                mA.TaskList.Add(new TaskSegment(new WalkToTask(new Vector3(DestinationX, DestinationY, DestinationZ), Rotation, Speed, GoStraitToCoord)));
                                break;
                            // EnterVehicle does not store a vehicle reference in the save. It
                            // reads a TaskIndex and finds the target vehicle through the
                            // NeededForActors links loaded with the vehicles.
                            case "EnterVehicle":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                Speed = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Speed", 0);
                                int SeatIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "SeatIndex", -1);
                                int taskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "TaskIndex", -1);
                                // Every vehicle of every objective in the list is searched. A
                                // vehicle matches when one of its NeededForActors entries records
                                // this objective index, this actor index a and this task's
                                // TaskIndex. For example, an entry (3, 1, 0) matches actor 1 of
                                // objective 3 on the segment whose TaskIndex is 0. Each match
                                // appends its own segment, so no match adds nothing and two
                                // matches add two.
                                if (objectives.Count > 0)
                                {
                                    for (int o = 0; o < objectives.Count; o++)
                                    {
                                        for (int j = 0; j < objectives[o].mission_Vehicles.Count; j++)
                                        {
                                            for (int a1 = 0; a1 < objectives[o].mission_Vehicles[j].NeededForActors.Count; a1++)
                                            {
                                                if (objectives[o].mission_Vehicles[j].NeededForActors[a1].TaskIndex == taskIndex 
                                                    && objectives[o].mission_Vehicles[j].NeededForActors[a1].ObjectiveNumber == index 
                                                    && objectives[o].mission_Vehicles[j].NeededForActors[a1].ActorIndex == a)
                                                {
                                                    mA.TaskList.Add(new TaskSegment(new EnterVehicle(new Vector3(PositionX, PositionY, PositionZ), objectives[o].mission_Vehicles[j], Speed, SeatIndex, taskIndex, false)));
                                                }
                                            }
                                        }
                                    }
                                }
                                break;
                            // Drive reads a destination, a speed and fourteen driving flags, all
                            // falling back to false, and passes them to the Drive task in the
                            // order shown.
                            case "Drive":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                Speed = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Speed", 0);
                                bool StopBeforeVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "StopBeforeVehicles", false);
                                bool AvoidVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AvoidVehicles", false);
                                bool StopBeforeActors = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "StopBeforeActors", false);
                                bool AvoidEmptyVehicles = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AvoidEmptyVehicles", false);
                                bool AvoidActors = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AvoidActors", false);
                                bool AvoidObjects = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AvoidObjects", false);
                                bool StopAtLights = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "StopAtLights", false);
                                bool UseBlinkers = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "UseBlinkers", false);
                                bool AllowGoingWrongWay = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AllowGoingWrongWay", false);
                                bool Reverse = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Reverse", false);
                                bool TakeShortestPath = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "TakeShortestPath", false);
                                bool IgnoreRoads = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "IgnoreRoads", false);
                                bool IgnoreAllPathing = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "IgnoreAllPathing", false);
                                bool AvoidHighWays = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AvoidHighWays", false);
                                mA.TaskList.Add(new TaskSegment(new Drive(new Vector3(PositionX, PositionY, PositionZ), Speed, StopBeforeVehicles, StopBeforeActors, AvoidVehicles, AvoidEmptyVehicles, AvoidActors, AvoidObjects, StopAtLights, UseBlinkers, AllowGoingWrongWay, Reverse, TakeShortestPath, IgnoreRoads, IgnoreAllPathing, AvoidHighWays)));
                                break;
                            case "VehicleSubTaskAttackPlayerTask":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                mA.TaskList.Add(new TaskSegment(new VehicleSubTaskAttackPlayerTask(new Vector3(PositionX, PositionY, PositionZ))));
                                break;
                            // The case label includes "(Player)", so the saved Type text must
                            // contain it exactly. The lowercase speed declared here is reused by
                            // the helicopter and plane cases.
                            case "VehicleFollow(Player)":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                float speed = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "speed", 0);
                                int minDistance = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "minDistance", 10);
                                mA.TaskList.Add(new TaskSegment(new VehicleFollowTask(new Vector3(PositionX, PositionY, PositionZ), speed, minDistance)));
                                break;
                            // Hight falls back to 30 and is declared here, then reused by the
                            // plane case. The helicopter task also takes follow, attack and land
                            // flags.
                            case "VehicleHeliTask":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                speed = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "speed", 0);
                                int Hight = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Hight", 30);
                                bool FollowPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "FollowPlayer", false);
                                bool AttackPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AttackPlayer", false);
                                bool Land = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Land", false);
                                mA.TaskList.Add(new TaskSegment(new VehicleHeliTask(new Vector3(PositionX, PositionY, PositionZ), speed, Hight, FollowPlayer, AttackPlayer, Land)));
                                break;
                            // The plane task reads its own Heading, separate from the heading in
                            // AchieveHeading, and splits landing into LandStart and LandEnd.
                            case "VehiclePlaneTask":
                                PositionX = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionX", 0);
                                PositionY = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionY", 0);
                                PositionZ = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "PositionZ", 0);
                                speed = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "speed", 0);
                                float Heading = missionData.GetValue<float>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Heading", 0);
                                Hight = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "Hight", 30);
                                FollowPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "FollowPlayer", false);
                                AttackPlayer = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "AttackPlayer", false);
                                bool LandStart = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "LandStart", false);
                                bool LandEnd = missionData.GetValue<bool>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "Task_List[" + t + "]" + "LandEnd", false);
                                mA.TaskList.Add(new TaskSegment(new VehiclePlaneTask(new Vector3(PositionX, PositionY, PositionZ), speed, Hight, FollowPlayer, AttackPlayer, LandStart, LandEnd)));
                                break;
                        }
                    }
                }

                // Variation picks the ped's look. "Default" applies the default components,
                // "Random" randomises them, and "Custom" applies the saved slots. Any other text
                // leaves the ped as spawned.
                switch (Variation)
                {
                    case "Default":
                        Function.Call(Hash.SET_PED_DEFAULT_COMPONENT_VARIATION, mA.actor); // Default nan randomized appereance
                        break;
                    case "Random":
                        Function.Call(Hash.SET_PED_RANDOM_COMPONENT_VARIATION, mA.actor, true); // Makes the Ped Random for real
                        break;
                    // Each of the twelve component slots, numbered 0 to 11 in the order face,
                    // head, hair, torso, legs, hands, feet, eyes, accessories, tasks, textures and
                    // torso2, is validated before it is set. An invalid pair is skipped and leaves
                    // that slot unchanged instead of stopping the remaining slots.
                    case "Custom":
                        if (mA.actor.Exists())
                        {
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 0, COMPONENT_FACE_DRAWABLE, COMPONENT_FACE_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 0, COMPONENT_FACE_DRAWABLE, COMPONENT_FACE_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 1, COMPONENT_HEAD_DRAWABLE, COMPONENT_HEAD_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 1, COMPONENT_HEAD_DRAWABLE, COMPONENT_HEAD_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 2,  COMPONENT_HAIR_DRAWABLE, COMPONENT_HAIR_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 2, COMPONENT_HAIR_DRAWABLE, COMPONENT_HAIR_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 3, COMPONENT_TORSO_DRAWABLE, COMPONENT_TORSO_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 3, COMPONENT_TORSO_DRAWABLE, COMPONENT_TORSO_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 4, COMPONENT_LEGS_DRAWABLE, COMPONENT_LEGS_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 4, COMPONENT_LEGS_DRAWABLE, COMPONENT_LEGS_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 5, COMPONENT_HANDS_DRAWABLE, COMPONENT_HANDS_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 5, COMPONENT_HANDS_DRAWABLE, COMPONENT_HANDS_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 6, COMPONENT_FEET_DRAWABLE, COMPONENT_FEET_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 6, COMPONENT_FEET_DRAWABLE, COMPONENT_FEET_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 7, COMPONENT_EYES_DRAWABLE, COMPONENT_EYES_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 7, COMPONENT_EYES_DRAWABLE, COMPONENT_EYES_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 8, COMPONENT_ACCESSORIES_DRAWABLE, COMPONENT_ACCESSORIES_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 8, COMPONENT_ACCESSORIES_DRAWABLE, COMPONENT_ACCESSORIES_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 9, COMPONENT_TASKS_DRAWABLE, COMPONENT_TASKS_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 9, COMPONENT_TASKS_DRAWABLE, COMPONENT_TASKS_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 10, COMPONENT_TEXTURES_DRAWABLE, COMPONENT_TEXTURES_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 10, COMPONENT_TEXTURES_DRAWABLE, COMPONENT_TEXTURES_TEXTURE, 2);
                            }
                            if (Function.Call<bool>(Hash.IS_PED_COMPONENT_VARIATION_VALID, mA.actor, 11, COMPONENT_TORSO2_DRAWABLE, COMPONENT_TORSO2_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_COMPONENT_VARIATION, mA.actor, 11, COMPONENT_TORSO2_DRAWABLE, COMPONENT_TORSO2_TEXTURE, 2);
                            }

                            // Every prop is cleared first, so a hat, glasses or ear prop the model
                            // spawned with is removed even when the saved slot fails the check
                            // that follows.
                            Function.Call(Hash.CLEAR_ALL_PED_PROPS, mA.actor);
                            // Prop slots 0, 1 and 2 take the hats, glasses and ears values. Each
                            // is set only after the check call on the same arguments returns true.
                            if (Function.Call<bool>((GTA.Native.Hash)0x2B16A3BFF1FBCE49, mA.actor, 0, PROP_HATS_INDEX, PROP_HATS_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_PROP_INDEX, mA.actor, 0, PROP_HATS_INDEX, PROP_HATS_TEXTURE, 2);
                            }
                            if (Function.Call<bool>((GTA.Native.Hash)0x2B16A3BFF1FBCE49, mA.actor, 1, PROP_GLASSES_INDEX, PROP_GLASSES_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_PROP_INDEX, mA.actor, 1, PROP_GLASSES_INDEX, PROP_GLASSES_TEXTURE, 2);
                            }
                            if (Function.Call<bool>((GTA.Native.Hash)0x2B16A3BFF1FBCE49, mA.actor, 2, PROP_EARS_INDEX, PROP_EARS_TEXTURE, 2))
                            {
                                Function.Call(Hash.SET_PED_PROP_INDEX, mA.actor, 2, PROP_EARS_INDEX, PROP_EARS_TEXTURE, 2);
                            }

                        }
                        break;
                }


                // In the editor the ped ignores events and cannot be targeted, so it stays in
                // place while being edited. It gets a blip whatever its AddBlip setting is.
                if (Edit_Mode)
                {
                    mA.actor.BlockPermanentEvents = true;
                    mA.actor.CanBeTargetted = false;
                    mA.actor.AddBlip();
                    mA.actor.CurrentBlip.Scale = 0.75f;
                    // The blip is coloured by group: blue for Friend, red for the three enemy
                    // groups and yellow for Neutral. "Companion" has no case here, so a
                    // companion's editor blip keeps its default colour and no name.
                    switch (mA.Relationship_Group)
                    {
                        case "Friend":
                            mA.actor.CurrentBlip.Color = BlipColor.Blue;
                            mA.actor.CurrentBlip.Name = "Friend";
                            if (mA.ShowCone)
                                Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            break;
                        case "Enemy1":
                            mA.actor.CurrentBlip.Color = BlipColor.Red;
                            mA.actor.CurrentBlip.Name = "Enemy1";
                            if (mA.ShowCone)
                                Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            break;
                        case "Enemy2":
                            mA.actor.CurrentBlip.Color = BlipColor.Red;
                            mA.actor.CurrentBlip.Name = "Enemy2";
                            if (mA.ShowCone)
                                Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            break;
                        case "Enemy1/Pickup":
                            mA.actor.CurrentBlip.Color = BlipColor.Red;
                            mA.actor.CurrentBlip.Name = "Enemy1/Pickup";
                            if (mA.ShowCone)
                                Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            break;
                        case "Neutral":
                            mA.actor.CurrentBlip.Color = BlipColor.Yellow;
                            mA.actor.CurrentBlip.Name = "Neutral";
                            if (mA.ShowCone)
                                Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            break;
                    }
                }

                // Play mode applies the gameplay settings stored on the actor: invincibility,
                // health, critical hits, combat, relationship group and starting task.
                if (!Edit_Mode)
                {
                    mA.actor.CanSwitchWeapons = true;
                    if (mA.Invincible)
                    {
                        mA.actor.IsInvincible = true;
                    }
                    // MaxHealth is assigned before Health, and both take the saved value. For
                    // example, a saved 200 gives a ped with 200 of 200 health.
                    mA.actor.MaxHealth = Health;
                    mA.actor.Health = Health;
                    // DieFromHeadShot falls back to true and is passed as the ped's critical-hit
                    // setting.
                    Function.Call(Hash.SET_PED_SUFFERS_CRITICAL_HITS, mA.actor, DieFromHeadShot);
                    // The three stored flags are passed as combat attribute ids 5, 46 and 3 in
                    // that order, each set on or off by its own saved boolean.
                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, mA.actor, 5, mA.CanFightArmedPedsWhenNotArmed);
                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, mA.actor, 46, mA.AlwaysFight);
                    Function.Call(Hash.SET_PED_COMBAT_ATTRIBUTES, mA.actor, 3, mA.CanExitVehicle);
                    // CombatMovement falls back to "Offensive". Each known value sets movement,
                    // ability and range together, for example "Defensive" gives 1, 2 and 2. Any
                    // other text leaves the ped's combat settings as they were.
                    switch (mA.CombatMovement)
                    {
                        case "Stationary":
                            Function.Call(Hash.SET_PED_COMBAT_MOVEMENT, mA.actor, 0);
                            Function.Call(Hash.SET_PED_COMBAT_ABILITY, mA.actor, 0);
                            Function.Call(Hash.SET_PED_COMBAT_RANGE, mA.actor, 2);
                            break;
                        case "Defensive":
                            Function.Call(Hash.SET_PED_COMBAT_MOVEMENT, mA.actor, 1);
                            Function.Call(Hash.SET_PED_COMBAT_ABILITY, mA.actor, 2);
                            Function.Call(Hash.SET_PED_COMBAT_RANGE, mA.actor, 2);
                            break;
                        case "Offensive":
                            Function.Call(Hash.SET_PED_COMBAT_MOVEMENT, mA.actor, 2);
                            Function.Call(Hash.SET_PED_COMBAT_ABILITY, mA.actor, 2);
                            Function.Call(Hash.SET_PED_COMBAT_RANGE, mA.actor, 10);
                            break;
                    }
                    // The group name picks one of the script's relationship groups and, when
                    // AddBlip is set, a blip with matching colour and name. "Enemy1" and
                    // "Enemy1/Pickup" share the same group and differ only in blip name. A name
                    // with no case here leaves the ped in its default group.
                    switch (mA.Relationship_Group)
                    {
                        case "Friend":
                            mA.actor.RelationshipGroup = Friend_Relationship_group;
                            // Only Friend actors are ordered to fight hated targets within 500
                            // units as soon as they are loaded.
                            mA.actor.Task.FightAgainstHatedTargets(500f);
                            if (mA.AddBlip)
                            {
                                mA.actor.AddBlip();
                                mA.actor.CurrentBlip.Scale = 0.75f;
                                mA.actor.CurrentBlip.Color = BlipColor.Blue;
                                mA.actor.CurrentBlip.Name = "Friend";

                                if (mA.ShowCone)
                                    Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            }
                            break;
                        case "Enemy1":
                            mA.actor.RelationshipGroup = Enemy_Relationship_Group;
                            if (mA.AddBlip)
                            {
                                mA.actor.AddBlip();
                                mA.actor.CurrentBlip.Scale = 0.75f;
                                mA.actor.CurrentBlip.Color = BlipColor.Red;
                                mA.actor.CurrentBlip.Name = "Enemy1";
                                if (mA.ShowCone)
                                    Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            }
                            break;
                        case "Enemy2":
                            mA.actor.RelationshipGroup = Enemy_Relationship_Group_Two;
                            if (mA.AddBlip)
                            {
                                mA.actor.AddBlip();
                                mA.actor.CurrentBlip.Scale = 0.75f;
                                mA.actor.CurrentBlip.Color = BlipColor.Red;
                                mA.actor.CurrentBlip.Name = "Enemy2";
                                if (mA.ShowCone)
                                    Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            }
                            break;
                        case "Enemy1/Pickup":
                            mA.actor.RelationshipGroup = Enemy_Relationship_Group;
                            if (mA.AddBlip)
                            {
                                mA.actor.AddBlip();
                                mA.actor.CurrentBlip.Scale = 0.75f;
                                mA.actor.CurrentBlip.Color = BlipColor.Red;
                                mA.actor.CurrentBlip.Name = "Enemy1/Pickup";
                                if (mA.ShowCone)
                                    Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            }

                            break;
                        case "Neutral":
                            mA.actor.RelationshipGroup = Neutral_Relationship_group;
                            // A Neutral actor receives Unarmed after the configured weapon, so it
                            // is not left unable to receive the unarmed weapon whatever weapon was
                            // saved.
                            mA.actor.Weapons.Give(WeaponHash.Unarmed, 1000, true, true);
                            if (mA.AddBlip)
                            {
                                mA.actor.AddBlip();
                                mA.actor.CurrentBlip.Scale = 0.75f;
                                mA.actor.CurrentBlip.Name = "Neutral";
                                mA.actor.CurrentBlip.Color = BlipColor.Yellow;
                                if (mA.ShowCone)
                                    Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            }
                            break;
                        // A Companion joins the player's group and is set never to leave it; the
                        // blip for this case is blue and named "Companion".
                        case "Companion":
                            mA.actor.RelationshipGroup = Companion_Relationship_group;
                            int playerGroup = Function.Call<int>(Hash.GET_PLAYER_GROUP, Game.Player);
                            Function.Call(Hash.SET_PED_AS_GROUP_MEMBER, mA.actor, playerGroup);
                            Function.Call(Hash.SET_PED_NEVER_LEAVES_GROUP, mA.actor, true);
                            int maxGroupSize = -1;
                            int sizeOfGroup = -1;
                            // GET_GROUP_SIZE writes its two results through the pointers, which is
                            // why the method is unsafe. Both locals start at -1, so -1 remains if
                            // nothing is written.
                            Function.Call(Hash.GET_GROUP_SIZE, playerGroup, &maxGroupSize, &sizeOfGroup);
                            // When the first result is 1, the native below receives the actor and
                            // the second result minus one, for example 0 when the second result is
                            // 1.
                            if (maxGroupSize==1)
                            {
                                Function.Call((GTA.Native.Hash)0x0BDDB8D9EC6BCF3C, mA.actor, sizeOfGroup - 1);
                            }
                            if (mA.AddBlip)
                            {
                                mA.actor.AddBlip();
                                mA.actor.CurrentBlip.Scale = 0.75f;
                                mA.actor.CurrentBlip.Name = "Companion";
                                mA.actor.CurrentBlip.Color = BlipColor.Blue;
                                if (mA.ShowCone)
                                    Function.Call(Hash.SET_BLIP_SHOW_CONE, mA.actor.CurrentBlip, true);
                            }
                            break;
                    }

                    // The starting task is given only in play mode. For case 2, the wander range
                    // comes from the actor's Task_Wander_Range, which is not read from the data in
                    // this method.
                    switch (Task)
                    {
                        case 1:
                            Function.Call(Hash.TASK_GUARD_CURRENT_POSITION, mA.actor, mA.Task_Guard_Range, 10.0f, mA.Task_Stay_In_Range);
                            break;
                        case 2:
                            mA.actor.Task.WanderAround(mA.actor.Position, mA.Task_Wander_Range);
                            break;
                        case 3:
                            Function.Call(Hash.TASK_START_SCENARIO_IN_PLACE, mA.actor, mA.Task_Scenario, -1, 0);
                            break;
                        case 4:
                            Function.Call((GTA.Native.Hash)0x277F471BA9DB000B, mA.actor, mA.actor.Position.X, mA.actor.Position.Y, mA.actor.Position.Z, 1000.0f, 0);
                            break;
                        // Case 99 hands the segment list and repeat flag to LoadTask, so the order
                        // of Task_List entries in the data is the order passed on.
                        case 99:
                            LoadTask(mA.actor, mA.TaskList, mA.Task_Repeat);
                            break;
                    }
                }

                // These link lists hold plain objective numbers, each falling back to 0 and read
                // up to its saved count; the NeddedForObjectiveFollowActor spelling is the key
                // text read.
                for (int n = 0; n < NeededForFollowActorCount; n++)
                {
                    mA.NeddedForObjectiveFollowActor.Add(missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeddedForObjectiveFollowActor[" + n + "]", 0));
                }

                for (int n = 0; n < NeededForObjectiveHintCount; n++)
                {
                    mA.NeededForObjectiveHint.Add(missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveHint[" + n + "]", 0));
                }

                for (int n = 0; n < NeededForObjectiveSetPlayerActorCount; n++)
                {
                    mA.NeededForObjectiveSetPlayerActor.Add(missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveSetPlayerActor[" + n + "]", 0));
                }

                for (int n = 0; n < NeededForObjectiveGoToActorCount; n++)
                {
                    mA.NeededForObjectiveGoToActor.Add(missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveGoToActor[" + n + "]", 0));
                }

                for (int n = 0; n < NeededForObjectiveCutsceneCount; n++)
                {
                    mA.NeededForObjectiveCutscene.Add(missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForObjectiveCutscene[" + n + "]", 0));
                }

                // Each link pairs an objective number with a task index, both falling back to -1,
                // mirroring the vehicle version read earlier.
                if (NeededForSetPlayerActorTaskCount > 0)
                {
                    for (int n = 0; n < NeededForSetPlayerActorTaskCount; n++)
                    {
                        int ObjectiveNumber = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForSetPlayerActorTaskObjectiveNumber[" + n + "]", -1);
                        int TaskIndex = missionData.GetValue<int>("Objectives", "Objectives[" + index + "]" + "mission_Actors[" + a + "]" + "NeededForSetPlayerActorTaskIndex[" + n + "]", -1);

                        ActorNeededForSetPlayerActor temp = new ActorNeededForSetPlayerActor(ObjectiveNumber, TaskIndex);

                        mA.NeededForSetPlayerActorTask.Add(temp);
                    }
                }


                // The actor is appended to Obj last, after its tasks, look and link lists are
                // complete.
                Obj.mission_Actors.Add(mA);

            }
        }
    }
}
