using UnityEngine;

// pixel offset for uv mapping when the emitted texture is 
//something small like a flame or a bubble etc.

public class animatedTextureUV : MonoBehaviour 
{
    public int uvAnimationTileX   = 24; //Here you can place the number of columns of your sheet
    public int uvAnimationTileY   = 1; //Here you can place the number of rows of your sheet
    public float framesPerSecond  = 8f; //Here you can place the speed of your animation
    
	/// <summary>
	/// Shows one tile of a sprite sheet, picked from Time.time. For example, at 8 fps on 24x1 tiles
	/// and t = 3.5s, index = 28 % 24 = 4 and offset x = 4/24. Both tile counts must be at least 1.
	/// </summary>
	public void  Update ()
	{
        // Calculate index
        int index  = (int)(Time.time * framesPerSecond);
        // repeat when exhausting all frames
        index = index % (uvAnimationTileX * uvAnimationTileY);
        
        // Size of every tile
        Vector2 size =  new Vector2(1.0f / uvAnimationTileX, 1.0f / uvAnimationTileY);
        
        // split into horizontal and vertical index
        int uIndex = index % uvAnimationTileX;
        // Rows count down from the top of the sheet.
        int vIndex = index / uvAnimationTileX;
        
        // build offset
        // v coordinate is the bottom of the image in opengl so we need to invert.
        Vector2 offset = new Vector2(uIndex * size.x, 1.0f - size.y - vIndex * size.y);

        renderer.material.SetTextureOffset("_MainTex", offset);
        renderer.material.SetTextureScale("_MainTex", size);
    }
}
