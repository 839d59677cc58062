// Stand-ins for two sprite plug-ins that the game names: tk2dSprite (loadStarScore.cs) and
// SpriteManager / LinkedSpriteManager (textureOffset.cs). There is no renderer: a tk2dSprite keeps
// the id of the sprite it shows, and a sprite manager keeps the sprites registered with it.
using System.Collections.Generic;
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
    public int spriteId;
}

public class SpriteManager : MonoBehaviour
{
    public struct Sprite
    {
        public GameObject client;
        public float width, height;
        public int left, bottom, pixelWidth, pixelHeight;
        public bool billboarded;
    }

    public readonly List<Sprite> sprites = new List<Sprite>();

    // Registers a sprite of the given world size that shows the given pixel rectangle of the texture.
    public Sprite AddSprite(GameObject client, float width, float height, int left, int bottom, int pixelWidth, int pixelHeight, bool billboarded)
    {
        var sprite = new Sprite
        {
            client = client, width = width, height = height, left = left, bottom = bottom,
            pixelWidth = pixelWidth, pixelHeight = pixelHeight, billboarded = billboarded
        };
        sprites.Add(sprite);
        return sprite;
    }
}

public class LinkedSpriteManager : SpriteManager
{
}
