// Stand-in for the game's script host API (not the real library): entities (peds, vehicles, props), blips, cameras and the player.
using System.Collections.Generic;
using GTA.Math;

namespace GTA
{
    /// <summary>
    /// Something in the world: a ped, vehicle or prop. Exists while it is in the World's list.
    /// </summary>
    public abstract class Entity
    {
        private Blip blip;

        internal Entity(Model model, Vector3 position, float heading, int health)
        {
            Handle = World.NewHandle();
            Model = model;
            Position = position;
            Rotation = new Vector3(0f, 0f, heading);
            Health = health;
            MaxHealth = health;
            HasCollision = true;
            Alpha = 255;
        }

        /// <summary>Unique number of this entity.</summary>
        public int Handle { get; private set; }

        public Model Model { get; internal set; }

        public Vector3 Position { get; set; }

        public Vector3 Rotation { get; set; }

        /// <summary>The rotation around Z in degrees.</summary>
        public float Heading
        {
            get { return Rotation.Z; }
            set { Rotation = new Vector3(Rotation.X, Rotation.Y, value); }
        }

        /// <summary>The unit vector the heading points to (heading 0 is +Y, 90 is -X).</summary>
        public Vector3 ForwardVector
        {
            get
            {
                double radians = Heading * System.Math.PI / 180.0;
                return new Vector3((float)-System.Math.Sin(radians), (float)System.Math.Cos(radians), 0f);
            }
        }

        public int Health { get; set; }

        public int MaxHealth { get; set; }

        public bool IsDead
        {
            get { return Health <= 0; }
        }

        public bool IsPersistent { get; set; }

        public bool IsInvincible { get; set; }

        public bool FreezePosition { get; set; }

        public bool HasCollision { get; set; }

        public bool IsCollisionProof { get; set; }

        public int Alpha { get; set; }

        /// <summary>The blip added to this entity; a blip whose Exists() is false when there is none (never null).</summary>
        public Blip CurrentBlip
        {
            get { return blip != null && blip.Exists() ? blip : new Blip(Position, this); }
        }

        /// <summary>Adds a blip on this entity; it becomes CurrentBlip.</summary>
        public Blip AddBlip()
        {
            blip = World.CreateBlip(Position);
            blip.Entity = this;
            return blip;
        }

        public bool Exists()
        {
            return World.Contains(this);
        }

        /// <summary>Takes the entity and its blip out of the world.</summary>
        public virtual void Delete()
        {
            if (blip != null)
            {
                blip.Remove();
            }
            World.Remove(this);
        }

        /// <summary>The game may clean the entity up again.</summary>
        public void MarkAsNoLongerNeeded()
        {
            IsPersistent = false;
        }
    }

    /// <summary>
    /// A person in the world.
    /// </summary>
    public sealed class Ped : Entity
    {
        private Vehicle vehicle;

        internal Ped(Model model, Vector3 position, float heading)
            : base(model, position, heading, 200)
        {
            Task = new Tasks();
            Weapons = new WeaponCollection();
            CanSwitchWeapons = true;
        }

        /// <summary>Drawable and texture per component slot (SET_PED_COMPONENT_VARIATION).</summary>
        internal readonly Dictionary<int, int[]> Components = new Dictionary<int, int[]>();

        /// <summary>Drawable and texture per prop slot (SET_PED_PROP_INDEX).</summary>
        internal readonly Dictionary<int, int[]> Props = new Dictionary<int, int[]>();

        public Tasks Task { get; private set; }

        public WeaponCollection Weapons { get; private set; }

        /// <summary>The vehicle the ped sits in, null when none.</summary>
        public Vehicle CurrentVehicle
        {
            get { return IsInVehicle() ? vehicle : null; }
        }

        public bool IsInVehicle()
        {
            return vehicle != null && vehicle.Exists() && vehicle.Seats.ContainsValue(this);
        }

        public int RelationshipGroup { get; set; }

        public int Accuracy { get; set; }

        public int ShootRate { get; set; }

        public FiringPattern FiringPattern { get; set; }

        public bool AlwaysKeepTask { get; set; }

        public bool BlockPermanentEvents { get; set; }

        public bool CanBeTargetted { get; set; }

        public bool CanSwitchWeapons { get; set; }

        /// <summary>The group the ped is a member of (SET_PED_AS_GROUP_MEMBER), 0 when none.</summary>
        internal int Group;

        /// <summary>Leaves the ped's group.</summary>
        public void LeaveGroup()
        {
            Group = 0;
        }

        /// <summary>Seats the ped in the vehicle (Any: the first free seat, driver first).</summary>
        public void SetIntoVehicle(Vehicle vehicle, VehicleSeat seat)
        {
            LeaveVehicleSeat();
            int index = (int)seat;
            if (seat == VehicleSeat.Any)
            {
                index = -1;
                while (vehicle.Seats.ContainsKey(index) && vehicle.Seats[index].Exists())
                {
                    index++;
                }
            }
            vehicle.Seats[index] = this;
            this.vehicle = vehicle;
            Position = vehicle.Position;
        }

        public override void Delete()
        {
            LeaveVehicleSeat();
            base.Delete();
        }

        private void LeaveVehicleSeat()
        {
            if (vehicle != null)
            {
                foreach (KeyValuePair<int, Ped> pair in vehicle.Seats)
                {
                    if (pair.Value == this)
                    {
                        vehicle.Seats.Remove(pair.Key);
                        break;
                    }
                }
                vehicle = null;
            }
        }
    }

    /// <summary>
    /// A vehicle in the world, with seats (-1 is the driver).
    /// </summary>
    public sealed class Vehicle : Entity
    {
        private readonly Dictionary<VehicleMod, int> mods = new Dictionary<VehicleMod, int>();

        internal Vehicle(Model model, Vector3 position, float heading)
            : base(model, position, heading, 1000)
        {
            PassengerSeats = 3;
        }

        /// <summary>The ped in each seat.</summary>
        internal readonly Dictionary<int, Ped> Seats = new Dictionary<int, Ped>();

        /// <summary>Seats besides the driver's.</summary>
        public int PassengerSeats { get; private set; }

        public VehicleColor PrimaryColor { get; set; }

        public VehicleColor SecondaryColor { get; set; }

        public VehicleColor PearlescentColor { get; set; }

        public float DirtLevel { get; set; }

        public float Speed { get; set; }

        public float MaxSpeed { get; set; }

        public int Livery { get; set; }

        public bool HasAlarm { get; set; }

        public VehicleLockStatus LockStatus { get; set; }

        /// <summary>The ped in the seat; a ped whose Exists() is false when the seat is empty (never null).</summary>
        public Ped GetPedOnSeat(VehicleSeat seat)
        {
            Ped ped;
            if (Seats.TryGetValue((int)seat, out ped) && ped.Exists())
            {
                return ped;
            }
            return new Ped(new Model(0), Position, 0f);
        }

        public void SetMod(VehicleMod modType, int modIndex, bool variations)
        {
            mods[modType] = modIndex;
        }

        /// <summary>The index SetMod gave, -1 for none.</summary>
        public int GetMod(VehicleMod modType)
        {
            int index;
            return mods.TryGetValue(modType, out index) ? index : -1;
        }
    }

    /// <summary>
    /// An object in the world.
    /// </summary>
    public sealed class Prop : Entity
    {
        internal Prop(Model model, Vector3 position, Vector3 rotation)
            : base(model, position, rotation.Z, 1000)
        {
            Rotation = rotation;
        }
    }

    /// <summary>
    /// A map marker at a position or on an entity. Exists while it is in the World's list.
    /// </summary>
    public sealed class Blip
    {
        private Vector3 position;

        internal Blip(Vector3 position, Entity entity)
        {
            Handle = World.NewHandle();
            this.position = position;
            Entity = entity;
            Scale = 1f;
        }

        /// <summary>The entity the blip is on, null for a blip at a position.</summary>
        internal Entity Entity;

        public int Handle { get; private set; }

        public Vector3 Position
        {
            get { return Entity != null ? Entity.Position : position; }
            set { position = value; }
        }

        public BlipSprite Sprite { get; set; }

        public BlipColor Color { get; set; }

        public string Name { get; set; }

        public float Scale { get; set; }

        public bool IsShortRange { get; set; }

        public bool IsFlashing { get; set; }

        public bool ShowRoute { get; set; }

        public bool Exists()
        {
            return World.Contains(this);
        }

        public void Remove()
        {
            World.Remove(this);
        }
    }

    /// <summary>
    /// A scripted camera. Accepted, not drawn.
    /// </summary>
    public sealed class Camera
    {
        internal Camera(Vector3 position, Vector3 rotation, float fieldOfView)
        {
            Handle = World.NewHandle();
            Position = position;
            Rotation = rotation;
            FieldOfView = fieldOfView;
        }

        public int Handle { get; private set; }

        public Vector3 Position { get; set; }

        public Vector3 Rotation { get; set; }

        public float FieldOfView { get; set; }

        public void PointAt(Vector3 target)
        {
        }

        public void PointAt(Entity target)
        {
        }

        public void AttachTo(Entity entity, Vector3 offset)
        {
            Position = entity.Position + offset;
        }

        public void AttachTo(Ped ped, int boneIndex, Vector3 offset)
        {
            Position = ped.Position + offset;
        }

        public void Shake(CameraShake shakeType, float amplitude)
        {
        }
    }

    /// <summary>
    /// The player: the ped they control, wanted level, control.
    /// </summary>
    public sealed class Player
    {
        internal Player()
        {
            Character = World.CreatePed(new Model("player_zero"), Vector3.Zero, 0f);
            Character.IsPersistent = true;
            CanControlCharacter = true;
        }

        /// <summary>The player's ped in the world.</summary>
        public Ped Character { get; internal set; }

        public int WantedLevel { get; set; }

        public bool CanControlCharacter { get; set; }
    }

    /// <summary>
    /// A ped's tasks. Accepted; the stand-in's peds stay where they are.
    /// </summary>
    public sealed class Tasks
    {
        internal Tasks()
        {
        }

        public void Wait(int duration)
        {
        }

        public void WanderAround(Vector3 position, float radius)
        {
        }

        public void FightAgainstHatedTargets(float radius)
        {
        }
    }

    /// <summary>
    /// The weapons a ped has; starts with Unarmed selected.
    /// </summary>
    public sealed class WeaponCollection
    {
        private readonly Dictionary<WeaponHash, Weapon> weapons = new Dictionary<WeaponHash, Weapon>();

        internal WeaponCollection()
        {
            Current = new Weapon(WeaponHash.Unarmed);
            weapons[WeaponHash.Unarmed] = Current;
        }

        /// <summary>The selected weapon, never null.</summary>
        public Weapon Current { get; private set; }

        /// <summary>Gives the weapon (or more ammo for it), selecting it when equipNow.</summary>
        public Weapon Give(WeaponHash hash, int ammoCount, bool equipNow, bool isAmmoLoaded)
        {
            Weapon weapon;
            if (!weapons.TryGetValue(hash, out weapon))
            {
                weapon = new Weapon(hash);
                weapons[hash] = weapon;
            }
            weapon.Ammo = System.Math.Min(weapon.Ammo + ammoCount, weapon.MaxAmmo);
            if (isAmmoLoaded)
            {
                weapon.AmmoInClip = System.Math.Min(weapon.Ammo, Weapon.ClipSize);
            }
            if (equipNow)
            {
                Current = weapon;
            }
            return weapon;
        }

        public bool HasWeapon(WeaponHash hash)
        {
            return weapons.ContainsKey(hash);
        }

        /// <summary>Selects the weapon when the ped has it.</summary>
        public bool Select(WeaponHash hash)
        {
            return Select(hash, true);
        }

        public bool Select(WeaponHash hash, bool equipNow)
        {
            Weapon weapon;
            if (!weapons.TryGetValue(hash, out weapon))
            {
                return false;
            }
            Current = weapon;
            return true;
        }

        /// <summary>The weapon of that hash, null when the ped does not have it.</summary>
        internal Weapon Find(WeaponHash hash)
        {
            Weapon weapon;
            return weapons.TryGetValue(hash, out weapon) ? weapon : null;
        }

        /// <summary>Leaves only Unarmed, selected.</summary>
        internal void RemoveAll()
        {
            weapons.Clear();
            Current = new Weapon(WeaponHash.Unarmed);
            weapons[WeaponHash.Unarmed] = Current;
        }
    }

    /// <summary>
    /// One weapon of a ped and its ammo.
    /// </summary>
    public sealed class Weapon
    {
        /// <summary>Rounds per clip of every stand-in weapon.</summary>
        internal const int ClipSize = 30;

        internal Weapon(WeaponHash hash)
        {
            Hash = hash;
        }

        /// <summary>Attachments given with GIVE_WEAPON_COMPONENT_TO_PED.</summary>
        internal readonly HashSet<WeaponComponent> Components = new HashSet<WeaponComponent>();

        public WeaponHash Hash { get; private set; }

        public int Ammo { get; set; }

        public int MaxAmmo
        {
            get { return Hash == WeaponHash.Unarmed ? 0 : 9999; }
        }

        public int AmmoInClip { get; set; }

        public WeaponTint Tint { get; set; }

        public bool IsComponentActive(WeaponComponent component)
        {
            return Components.Contains(component);
        }
    }
}
