using UnityEngine;

public class textureOffset : MonoBehaviour {

public int WorldWidthOfSprite = 1; /* worldWidth of the sprite (in unity units) */
public int WorldHeightOfSprite = 1; /* worldHeight of the sprite (in unity units) */
public int XonTheTexture; /* X */
public int YonTheTexture; /* Y */
public int WidthOnTheTexture = 128; /* pixels' width */
public int HeightOnTheTexture = 128; /* pixels' height */
 
// Use this for initialization
	void Start () {
	

	
	// Needs an object named SpriteManager with a LinkedSpriteManager. It registers this object
	// with the given world size and the pixel rectangle on the texture.
	GameObject spriteManagerGO = GameObject.Find("SpriteManager");
	SpriteManager spriteManager = spriteManagerGO.GetComponent("LinkedSpriteManager") as SpriteManager;
 
	spriteManager.AddSprite(gameObject,WorldWidthOfSprite,WorldHeightOfSprite,XonTheTexture,YonTheTexture,WidthOnTheTexture,HeightOnTheTexture, false);
	}
}
