// Stand-in for the game's script host API (not the real library): native calls, answered from the stand-in's own state.
using System;
using System.Globalization;
using GTA.Math;

namespace GTA.Native
{
    /// <summary>
    /// The natives the script calls (by name, or cast from their number).
    /// </summary>
    public enum Hash : ulong
    {
        ADD_SCENARIO_BLOCKING_AREA,
        ADVANCE_CLOCK_TIME_TO,
        CANCEL_MUSIC_EVENT,
        CHANGE_PLAYER_PED,
        CLEAR_ALL_PED_PROPS,
        CLEAR_PED_TASKS_IMMEDIATELY,
        CLEAR_SEQUENCE_TASK,
        CLOSE_SEQUENCE_TASK,
        CREATE_CHECKPOINT,
        DELETE_CHECKPOINT,
        DISABLE_VEHICLE_DISTANTLIGHTS,
        DISPLAY_RADAR,
        DRAW_LINE,
        GET_ANIM_DURATION,
        GET_CLOSEST_VEHICLE_NODE,
        GET_CLOSEST_VEHICLE_NODE_WITH_HEADING,
        GET_DISTANCE_BETWEEN_COORDS,
        GET_GROUP_SIZE,
        GET_HASH_KEY,
        GET_HEADING_FROM_VECTOR_2D,
        GET_MODEL_DIMENSIONS,
        GET_PED_DRAWABLE_VARIATION,
        GET_PED_IN_VEHICLE_SEAT,
        GET_PED_PROP_INDEX,
        GET_PED_PROP_TEXTURE_INDEX,
        GET_PED_TEXTURE_VARIATION,
        GET_PLAYER_GROUP,
        GET_PLAYER_PED,
        GET_RANDOM_FLOAT_IN_RANGE,
        GET_RANDOM_INT_IN_RANGE,
        GET_RENDERING_CAM,
        GET_VEHICLE_MAX_NUMBER_OF_PASSENGERS,
        GET_VEHICLE_PED_IS_IN,
        GIVE_WEAPON_COMPONENT_TO_PED,
        HAS_ANIM_DICT_LOADED,
        IS_MODEL_IN_CDIMAGE,
        IS_MODEL_VALID,
        IS_PED_COMPONENT_VARIATION_VALID,
        IS_PED_PROP_VALID,
        IS_PED_USING_ANY_SCENARIO,
        IS_POSITION_OCCUPIED,
        IS_SPHERE_VISIBLE,
        IS_THIS_MODEL_A_BIKE,
        OPEN_SEQUENCE_TASK,
        PLAYER_PED_ID,
        PLAY_SOUND_FRONTEND,
        PREPARE_MUSIC_EVENT,
        REMOVE_ALL_PED_WEAPONS,
        REMOVE_SCENARIO_BLOCKING_AREAS,
        RENDER_SCRIPT_CAMS,
        REQUEST_ANIM_DICT,
        SET_ALL_LOW_PRIORITY_VEHICLE_GENERATORS_ACTIVE,
        SET_ALL_VEHICLE_GENERATORS_ACTIVE,
        SET_AMMO_IN_CLIP,
        SET_BLIP_PRIORITY,
        SET_BLIP_SHOW_CONE,
        SET_BLOCKING_OF_NON_TEMPORARY_EVENTS,
        SET_CAM_ACTIVE_WITH_INTERP,
        SET_CHECKPOINT_RGBA2,
        SET_CLOCK_TIME,
        SET_CREATE_RANDOM_COPS,
        SET_DISTANT_CARS_ENABLED,
        SET_ENTITY_COORDS,
        SET_ENTITY_COORDS_NO_OFFSET,
        SET_ENTITY_HEADING,
        SET_ENTITY_LOAD_COLLISION_FLAG,
        SET_ENTITY_ROTATION,
        SET_GAMEPLAY_COORD_HINT,
        SET_GAMEPLAY_HINT_FOV,
        SET_GAMEPLAY_PED_HINT,
        SET_GAMEPLAY_VEHICLE_HINT,
        SET_GARBAGE_TRUCKS,
        SET_GROUP_FORMATION,
        SET_GROUP_FORMATION_SPACING,
        SET_GROUP_SEPARATION_RANGE,
        SET_IGNORE_LOW_PRIORITY_SHOCKING_EVENTS,
        SET_NIGHTVISION,
        SET_NUMBER_OF_PARKED_VEHICLES,
        SET_PED_ALERTNESS,
        SET_PED_AS_GROUP_LEADER,
        SET_PED_AS_GROUP_MEMBER,
        SET_PED_COMBAT_ABILITY,
        SET_PED_COMBAT_ATTRIBUTES,
        SET_PED_COMBAT_MOVEMENT,
        SET_PED_COMBAT_RANGE,
        SET_PED_COMPONENT_VARIATION,
        SET_PED_DEFAULT_COMPONENT_VARIATION,
        SET_PED_INTO_VEHICLE,
        SET_PED_NEVER_LEAVES_GROUP,
        SET_PED_POPULATION_BUDGET,
        SET_PED_PROP_INDEX,
        SET_PED_RANDOM_COMPONENT_VARIATION,
        SET_PED_SUFFERS_CRITICAL_HITS,
        SET_PED_TARGET_LOSS_RESPONSE,
        SET_PED_WEAPON_TINT_INDEX,
        SET_PLAYER_INVINCIBLE,
        SET_PLAYER_MODEL,
        SET_POLICE_IGNORE_PLAYER,
        SET_RANDOM_BOATS,
        SET_RANDOM_TRAINS,
        SET_RELATIONSHIP_BETWEEN_GROUPS,
        SET_SEETHROUGH,
        SET_SEQUENCE_TO_REPEAT,
        SET_STATE_OF_CLOSEST_DOOR_OF_TYPE,
        SET_VEHICLE_ALARM,
        SET_VEHICLE_DOORS_LOCKED,
        SET_VEHICLE_MOD_KIT,
        SET_VEHICLE_NEEDS_TO_BE_HOTWIRED,
        SET_VEHICLE_POPULATION_BUDGET,
        SET_WANTED_LEVEL_MULTIPLIER,
        STOP_GAMEPLAY_HINT,
        TASK_ACHIEVE_HEADING,
        TASK_BOAT_MISSION,
        TASK_COMBAT_PED,
        TASK_ENTER_VEHICLE,
        TASK_FOLLOW_NAV_MESH_TO_COORD,
        TASK_GO_STRAIGHT_TO_COORD,
        TASK_GUARD_CURRENT_POSITION,
        TASK_HANDS_UP,
        TASK_HELI_MISSION,
        TASK_PAUSE,
        TASK_PERFORM_SEQUENCE,
        TASK_PLANE_MISSION,
        TASK_PLAY_ANIM,
        TASK_SET_BLOCKING_OF_NON_TEMPORARY_EVENTS,
        TASK_START_SCENARIO_IN_PLACE,
        TASK_USE_MOBILE_PHONE_TIMED,
        TASK_USE_NEAREST_SCENARIO_TO_COORD,
        TASK_VEHICLE_CHASE,
        TASK_VEHICLE_DRIVE_TO_COORD_LONGRANGE,
        TASK_VEHICLE_FOLLOW,
        TRIGGER_MUSIC_EVENT,
        _ADD_TEXT_COMPONENT_STRING,
        _IS_PED_PROP_VALID,
        _REMOVE_LOADING_PROMPT,
        _SET_LOADING_PROMPT_TEXT_ENTRY,
        _SHOW_LOADING_PROMPT,
    }

    /// <summary>
    /// An argument of a native call.
    /// </summary>
    public class InputArgument
    {
        internal readonly object Value;

        private InputArgument(object value)
        {
            Value = value;
        }

        public static implicit operator InputArgument(int value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(uint value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(long value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(float value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(double value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(bool value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(string value)
        {
            return new InputArgument(value);
        }

        /// <summary>A ped, vehicle or prop (null allowed).</summary>
        public static implicit operator InputArgument(Entity value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(Player value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(Blip value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(Camera value)
        {
            return new InputArgument(value);
        }

        public static implicit operator InputArgument(Model value)
        {
            return new InputArgument(value.Hash);
        }

        public static implicit operator InputArgument(OutputArgument value)
        {
            return new InputArgument(value);
        }

        /// <summary>A place the native writes an int to.</summary>
        public static unsafe implicit operator InputArgument(int* value)
        {
            return new InputArgument(new IntPtr(value));
        }
    }

    /// <summary>
    /// A place a native stores a result in.
    /// </summary>
    public class OutputArgument
    {
        internal object Result;

        /// <summary>What the native stored, default(T) when it stored nothing of that type.</summary>
        public T GetResult<T>()
        {
            return Result is T ? (T)Result : default(T);
        }
    }

    /// <summary>
    /// Calls natives. Those whose answer the script depends on answer from the stand-in's state; the rest do nothing and return default(T).
    /// </summary>
    public static class Function
    {
        private static int lastSequence;

        public static void Call(Hash hash, params InputArgument[] arguments)
        {
            Run(hash, arguments);
        }

        public static T Call<T>(Hash hash, params InputArgument[] arguments)
        {
            object result = Run(hash, arguments);
            if (result is T)
            {
                return (T)result;
            }
            if (result is Entity && typeof(T) == typeof(int))
            {
                result = ((Entity)result).Handle;
            }
            if (result is IConvertible && typeof(IConvertible).IsAssignableFrom(typeof(T)))
            {
                return (T)Convert.ChangeType(result, typeof(T), CultureInfo.InvariantCulture);
            }
            return default(T);
        }

        private static object Run(Hash hash, InputArgument[] a)
        {
            Ped ped;
            Weapon weapon;
            switch (hash)
            {
                case Hash.GET_HASH_KEY:
                    return Model.HashOf(Str(a, 0));
                case Hash.HAS_ANIM_DICT_LOADED:
                case Hash.IS_PED_COMPONENT_VARIATION_VALID:
                case Hash.IS_PED_PROP_VALID:
                case Hash._IS_PED_PROP_VALID:
                case (Hash)0x2B16A3BFF1FBCE49:
                case Hash.IS_MODEL_VALID:
                case Hash.IS_MODEL_IN_CDIMAGE:
                case (Hash)0xEE5D2A122E09EC42:
                    // These natives answer true for every argument in this stub, unlike the game,
                    // where the answer depends on whether the model, dictionary or variation
                    // actually exists or has loaded.
                    return true;
                case Hash.CREATE_CHECKPOINT:
                    return World.NewHandle();
                // Draws from the stub's own Random, which is reseeded with 1 on each reset, so the
                // same calls give the same numbers after every reset, unlike the game's generator.
                case Hash.GET_RANDOM_INT_IN_RANGE:
                    return Game.Random.Next(Int(a, 0), Int(a, 1));
                case Hash.GET_RANDOM_FLOAT_IN_RANGE:
                    return (float)(Flt(a, 0) + Game.Random.NextDouble() * (Flt(a, 1) - Flt(a, 0)));
                case Hash.GET_DISTANCE_BETWEEN_COORDS:
                    if (!(bool)a[6].Value)
                    {
                        return Vec(a, 0).DistanceTo2D(Vec(a, 3));
                    }
                    return Vec(a, 0).DistanceTo(Vec(a, 3));
                case (Hash)0xADD95C7005C4A197:
                    return Vec(a, 0).DistanceTo(Vec(a, 3));
                case Hash.GET_MODEL_DIMENSIONS:
                    // Every model gets the same fixed 1 × 1 × 1 box centred on its origin in this
                    // stub, unlike the game, which gives each model its own bounds.
                    Out(a, 1).Result = new Vector3(-0.5f, -0.5f, -0.5f);
                    Out(a, 2).Result = new Vector3(0.5f, 0.5f, 0.5f);
                    return null;
                case Hash.SET_PED_COMPONENT_VARIATION:
                    PedArg(a, 0).Components[Int(a, 1)] = new int[] { Int(a, 2), Int(a, 3) };
                    return null;
                case Hash.SET_PED_PROP_INDEX:
                    PedArg(a, 0).Props[Int(a, 1)] = new int[] { Int(a, 2), Int(a, 3) };
                    return null;
                case Hash.SET_PED_DEFAULT_COMPONENT_VARIATION:
                    PedArg(a, 0).Components.Clear();
                    return null;
                case Hash.CLEAR_ALL_PED_PROPS:
                    PedArg(a, 0).Props.Clear();
                    return null;
                case Hash.GET_PED_DRAWABLE_VARIATION:
                    return Stored(PedArg(a, 0).Components, Int(a, 1), 0, 0);
                case Hash.GET_PED_TEXTURE_VARIATION:
                    return Stored(PedArg(a, 0).Components, Int(a, 1), 1, 0);
                case Hash.GET_PED_PROP_INDEX:
                    return Stored(PedArg(a, 0).Props, Int(a, 1), 0, -1);
                case Hash.GET_PED_PROP_TEXTURE_INDEX:
                    return Stored(PedArg(a, 0).Props, Int(a, 1), 1, -1);
                case Hash.GET_CLOSEST_VEHICLE_NODE:
                    // The "closest node" is the queried point itself and the call always reports
                    // success in this stub, unlike the game, which snaps the point to the nearest
                    // road node and can find none.
                    Out(a, 3).Result = Vec(a, 0);
                    return true;
                case Hash.GET_CLOSEST_VEHICLE_NODE_WITH_HEADING:
                    Out(a, 3).Result = Vec(a, 0);
                    // The node heading is always 0 in this stub, whatever the road's direction.
                    Out(a, 4).Result = 0f;
                    return true;
                case Hash.GET_HEADING_FROM_VECTOR_2D:
                    double heading = System.Math.Atan2(-Flt(a, 0), Flt(a, 1)) * 180.0 / System.Math.PI;
                    return (float)(heading < 0 ? heading + 360.0 : heading);
                case Hash.GET_PLAYER_PED:
                case Hash.PLAYER_PED_ID:
                    return Game.Player.Character;
                case Hash.GET_PLAYER_GROUP:
                    // The one player's group; any other argument names no player.
                    return a[0].Value is Player ? 1 : 0;
                case Hash.SET_PED_AS_GROUP_MEMBER:
                    PedArg(a, 0).Group = Int(a, 1);
                    return null;
                case Hash.GET_VEHICLE_PED_IS_IN:
                    return PedArg(a, 0).CurrentVehicle;
                case Hash.GET_VEHICLE_MAX_NUMBER_OF_PASSENGERS:
                    Vehicle seats = EntityArg(a, 0) as Vehicle;
                    return seats != null ? seats.PassengerSeats : 0;
                case Hash.GET_PED_IN_VEHICLE_SEAT:
                    Vehicle vehicle = EntityArg(a, 0) as Vehicle;
                    if (vehicle != null && vehicle.Seats.TryGetValue(Int(a, 1), out ped) && ped.Exists())
                    {
                        return ped;
                    }
                    return null;
                case Hash.SET_PED_INTO_VEHICLE:
                    Vehicle target = EntityArg(a, 1) as Vehicle;
                    if (target != null)
                    {
                        PedArg(a, 0).SetIntoVehicle(target, (VehicleSeat)Int(a, 2));
                    }
                    return null;
                case Hash.REMOVE_ALL_PED_WEAPONS:
                    PedArg(a, 0).Weapons.RemoveAll();
                    return null;
                case Hash.SET_AMMO_IN_CLIP:
                    weapon = PedArg(a, 0).Weapons.Find((WeaponHash)Int(a, 1));
                    if (weapon != null)
                    {
                        weapon.AmmoInClip = Int(a, 2);
                    }
                    return null;
                case Hash.SET_PED_WEAPON_TINT_INDEX:
                    weapon = PedArg(a, 0).Weapons.Find((WeaponHash)Int(a, 1));
                    if (weapon != null)
                    {
                        weapon.Tint = (WeaponTint)Int(a, 2);
                    }
                    return null;
                case Hash.GIVE_WEAPON_COMPONENT_TO_PED:
                    weapon = PedArg(a, 0).Weapons.Find((WeaponHash)Int(a, 1));
                    if (weapon != null)
                    {
                        weapon.Components.Add((WeaponComponent)Int(a, 2));
                    }
                    return null;
                case Hash.GET_RENDERING_CAM:
                    if (World.RenderingCamera != null)
                    {
                        return World.RenderingCamera;
                    }
                    ped = Game.Player.Character;
                    return new Camera(ped.Position, new Vector3(0f, 0f, ped.Heading), 50f);
                case Hash.CHANGE_PLAYER_PED:
                case Hash.SET_PLAYER_MODEL:
                    ped = EntityArg(a, 1) as Ped;
                    if (ped != null)
                    {
                        Game.Player.Character = ped;
                    }
                    else
                    {
                        Game.Player.Character.Model = new Model(Int(a, 1));
                    }
                    return null;
                case Hash.SET_ENTITY_COORDS:
                case Hash.SET_ENTITY_COORDS_NO_OFFSET:
                    EntityArg(a, 0).Position = Vec(a, 1);
                    return null;
                case Hash.SET_ENTITY_HEADING:
                    EntityArg(a, 0).Heading = Flt(a, 1);
                    return null;
                case Hash.SET_ENTITY_ROTATION:
                    EntityArg(a, 0).Rotation = Vec(a, 1);
                    return null;
                case Hash.OPEN_SEQUENCE_TASK:
                    lastSequence++;
                    unsafe
                    {
                        *(int*)((IntPtr)a[0].Value).ToPointer() = lastSequence;
                    }
                    return null;
                default:
                    // Any native not handled above does nothing in this stub and answers null, so
                    // Call<T> gives default(T), unlike the game, where the native runs.
                    return null;
            }
        }

        private static int Int(InputArgument[] a, int i)
        {
            return Convert.ToInt32(a[i].Value, CultureInfo.InvariantCulture);
        }

        private static float Flt(InputArgument[] a, int i)
        {
            return Convert.ToSingle(a[i].Value, CultureInfo.InvariantCulture);
        }

        private static string Str(InputArgument[] a, int i)
        {
            return Convert.ToString(a[i].Value, CultureInfo.InvariantCulture);
        }

        /// <summary>Three float arguments from index i on.</summary>
        private static Vector3 Vec(InputArgument[] a, int i)
        {
            return new Vector3(Flt(a, i), Flt(a, i + 1), Flt(a, i + 2));
        }

        private static OutputArgument Out(InputArgument[] a, int i)
        {
            return (OutputArgument)a[i].Value;
        }

        /// <summary>An entity given as itself, as a player (their ped) or as its int handle; null when none.</summary>
        private static Entity EntityArg(InputArgument[] a, int i)
        {
            object value = a[i].Value;
            if (value is Player)
            {
                return ((Player)value).Character;
            }
            if (value is int)
            {
                return World.FindByHandle((int)value);
            }
            return value as Entity;
        }

        private static Ped PedArg(InputArgument[] a, int i)
        {
            return (Ped)EntityArg(a, i);
        }

        /// <summary>Part of what a setter stored for the slot, or the fallback.</summary>
        private static int Stored(System.Collections.Generic.Dictionary<int, int[]> slots, int slot, int part, int fallback)
        {
            int[] values;
            return slots.TryGetValue(slot, out values) ? values[part] : fallback;
        }
    }
}
