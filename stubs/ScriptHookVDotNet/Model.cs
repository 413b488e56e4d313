// Stand-in for the game's script host API (not the real library): models (what an entity looks like).
using System.Collections.Generic;

namespace GTA
{
    /// <summary>
    /// A model, known by the hash of its name. Every model exists and loads when requested.
    /// </summary>
    public struct Model
    {
        private static readonly HashSet<int> loaded = new HashSet<int>();

        public Model(string name)
            : this(HashOf(name))
        {
        }

        public Model(int hash)
        {
            Hash = hash;
        }

        public int Hash { get; private set; }

        public bool IsInCdImage
        {
            get { return true; }
        }

        public bool IsValid
        {
            get { return true; }
        }

        /// <summary>True once the model was requested.</summary>
        public bool IsLoaded
        {
            get { return loaded.Contains(Hash); }
        }

        public bool IsCar
        {
            get { return false; }
        }

        public bool IsBoat
        {
            get { return false; }
        }

        public bool IsHelicopter
        {
            get { return false; }
        }

        public bool IsPlane
        {
            get { return false; }
        }

        public bool IsBicycle
        {
            get { return false; }
        }

        public bool IsQuadbike
        {
            get { return false; }
        }

        /// <summary>Loads the model at once.</summary>
        public bool Request(int timeout)
        {
            loaded.Add(Hash);
            return true;
        }

        public void Request()
        {
            loaded.Add(Hash);
        }

        /// <summary>Accepted; the model stays loaded.</summary>
        public void MarkAsNoLongerNeeded()
        {
        }

        public override string ToString()
        {
            return "0x" + Hash.ToString("X8");
        }

        public static implicit operator int(Model model)
        {
            return model.Hash;
        }

        /// <summary>Case-insensitive one-at-a-time hash of a name (the same as GET_HASH_KEY).</summary>
        internal static int HashOf(string name)
        {
            uint hash = 0;
            foreach (char c in name.ToLowerInvariant())
            {
                hash += c;
                hash += hash << 10;
                hash ^= hash >> 6;
            }
            hash += hash << 3;
            hash ^= hash >> 11;
            hash += hash << 15;
            return unchecked((int)hash);
        }

        /// <summary>Unloads every model.</summary>
        internal static void Reset()
        {
            loaded.Clear();
        }
    }
}
