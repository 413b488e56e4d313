// Stand-in for the game's script host API (not the real library): the world, a set of lists of entities, blips and cameras.
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using GTA.Math;

namespace GTA
{
    /// <summary>
    /// The game world: what the scripts created, and queries over it.
    /// </summary>
    public static class World
    {
        private static int lastHandle;
        private static readonly List<Entity> entities = new List<Entity>();
        private static readonly List<Blip> blips = new List<Blip>();
        private static readonly List<Camera> cameras = new List<Camera>();

        public static Weather Weather { get; set; } = Weather.ExtraSunny;

        /// <summary>The scripted camera the screen shows, null for the gameplay camera.</summary>
        public static Camera RenderingCamera { get; set; }

        public static Ped CreatePed(Model model, Vector3 position, float heading = 0f)
        {
            Ped ped = new Ped(model, position, heading);
            entities.Add(ped);
            return ped;
        }

        public static Vehicle CreateVehicle(Model model, Vector3 position, float heading = 0f)
        {
            Vehicle vehicle = new Vehicle(model, position, heading);
            entities.Add(vehicle);
            return vehicle;
        }

        public static Prop CreateProp(Model model, Vector3 position, bool dynamic, bool placeOnGround)
        {
            return CreateProp(model, position, Vector3.Zero, dynamic, placeOnGround);
        }

        public static Prop CreateProp(Model model, Vector3 position, Vector3 rotation, bool dynamic, bool placeOnGround)
        {
            Prop prop = new Prop(model, position, rotation);
            entities.Add(prop);
            return prop;
        }

        public static Blip CreateBlip(Vector3 position)
        {
            Blip blip = new Blip(position, null);
            blips.Add(blip);
            return blip;
        }

        public static Camera CreateCamera(Vector3 position, Vector3 rotation, float fieldOfView)
        {
            Camera camera = new Camera(position, rotation, fieldOfView);
            cameras.Add(camera);
            return camera;
        }

        /// <summary>Removes every scripted camera; the gameplay camera renders again.</summary>
        public static void DestroyAllCameras()
        {
            cameras.Clear();
            RenderingCamera = null;
        }

        /// <summary>The 3D distance.</summary>
        public static float GetDistance(Vector3 origin, Vector3 destination)
        {
            return origin.DistanceTo(destination);
        }

        public static Ped[] GetAllPeds()
        {
            return entities.OfType<Ped>().ToArray();
        }

        public static Vehicle[] GetAllVehicles()
        {
            return entities.OfType<Vehicle>().ToArray();
        }

        public static Prop[] GetNearbyProps(Vector3 position, float radius)
        {
            return entities.OfType<Prop>().Where(p => p.Position.DistanceTo(position) <= radius).ToArray();
        }

        /// <summary>The closest vehicle within radius, null when none.</summary>
        public static Vehicle GetClosestVehicle(Vector3 position, float radius)
        {
            return Closest(entities.OfType<Vehicle>(), position, radius);
        }

        /// <summary>The closest ped within radius other than the player's, null when none.</summary>
        public static Ped GetClosestPed(Vector3 position, float radius)
        {
            return Closest(entities.OfType<Ped>().Where(p => p != Game.Player.Character), position, radius);
        }

        /// <summary>The position itself (the stand-in has no map).</summary>
        public static Vector3 GetNextPositionOnSidewalk(Vector3 position)
        {
            return position;
        }

        /// <summary>The position itself (the stand-in has no map).</summary>
        public static Vector3 GetSafeCoordForPed(Vector3 position, bool sidewalk, int flags)
        {
            return position;
        }

        /// <summary>A group id: the hash of its name.</summary>
        public static int AddRelationshipGroup(string groupName)
        {
            return Model.HashOf(groupName);
        }

        /// <summary>Accepted, not drawn.</summary>
        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color)
        {
        }

        /// <summary>Accepted, not drawn.</summary>
        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color, bool bobUpAndDown, bool faceCamY, int unk2)
        {
        }

        /// <summary>Accepted, not drawn.</summary>
        public static void DrawMarker(MarkerType type, Vector3 pos, Vector3 dir, Vector3 rot, Vector3 scale, Color color, bool bobUpAndDown, bool faceCamY, int unk2, bool rotateY, string textueDict, string textureName, bool drawOnEnt)
        {
        }

        internal static int NewHandle()
        {
            lastHandle++;
            return lastHandle;
        }

        internal static bool Contains(Entity entity)
        {
            return entities.Contains(entity);
        }

        internal static bool Contains(Blip blip)
        {
            return blips.Contains(blip);
        }

        internal static void Remove(Entity entity)
        {
            entities.Remove(entity);
        }

        internal static void Remove(Blip blip)
        {
            blips.Remove(blip);
        }

        /// <summary>The entity with that handle, null when none.</summary>
        internal static Entity FindByHandle(int handle)
        {
            return entities.FirstOrDefault(e => e.Handle == handle);
        }

        /// <summary>Empties the world.</summary>
        internal static void Clear()
        {
            entities.Clear();
            blips.Clear();
            cameras.Clear();
            RenderingCamera = null;
            Weather = Weather.ExtraSunny;
        }

        private static T Closest<T>(IEnumerable<T> candidates, Vector3 position, float radius) where T : Entity
        {
            T closest = null;
            float best = radius;
            foreach (T candidate in candidates)
            {
                float distance = candidate.Position.DistanceTo(position);
                if (distance <= best)
                {
                    closest = candidate;
                    best = distance;
                }
            }
            return closest;
        }
    }
}
