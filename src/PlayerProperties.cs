using System;
using System.Collections.Generic;
using GTA;
using GTA.Math;

/// <summary>
/// A snapshot of the real player taken before a mission runs (model, place, clothes, props and
/// weapons), so the player can be put back as they were when the mission ends.
/// </summary>
public class PlayerProperties
{
    public int ModelHash;
    public Vector3 Position;
    public float Heading;
    /// <summary>Drawable of each component slot 0 to 11.</summary>
    public int[] Drawables;
    /// <summary>Texture of each component slot 0 to 11.</summary>
    public int[] Textures;
    /// <summary>Prop index of the hat, glasses and ears slots (0 to 2); -1 for none.</summary>
    public int[] PropIndexes;
    /// <summary>Prop texture of the hat, glasses and ears slots (0 to 2).</summary>
    public int[] PropTextures;
    /// <summary>The weapon held when the snapshot was taken.</summary>
    public WeaponHash Current;
    public List<PlayerWeapons> Weapons = new List<PlayerWeapons>();

    public PlayerProperties(int modelHash, Vector3 position, float heading,
        int drawable0, int texture0, int drawable1, int texture1, int drawable2, int texture2,
        int drawable3, int texture3, int drawable4, int texture4, int drawable5, int texture5,
        int drawable6, int texture6, int drawable7, int texture7, int drawable8, int texture8,
        int drawable9, int texture9, int drawable10, int texture10, int drawable11, int texture11,
        int hat, int hatTexture, int glasses, int glassesTexture, int ears, int earsTexture)
    {
        ModelHash = modelHash;
        Position = position;
        Heading = heading;
        Drawables = new int[] { drawable0, drawable1, drawable2, drawable3, drawable4, drawable5, drawable6, drawable7, drawable8, drawable9, drawable10, drawable11 };
        Textures = new int[] { texture0, texture1, texture2, texture3, texture4, texture5, texture6, texture7, texture8, texture9, texture10, texture11 };
        PropIndexes = new int[] { hat, glasses, ears };
        PropTextures = new int[] { hatTexture, glassesTexture, earsTexture };
    }
}

/// <summary>
/// One weapon of the player's snapshot: ammo, tint and the active components.
/// </summary>
public class PlayerWeapons
{
    public WeaponHash Weapon;
    public int Weapons_ammo;
    public int Weapons_ammo_in_clip;
    public WeaponTint Weapons_Tint;
    public List<WeaponComponent> Weapons_Componants = new List<WeaponComponent>();
}
