using UnityEngine;

/**
 * Texture manipulation utility.
 *
 * Usage:
 * 	 Finds a pixel - aplha mask pair and combines them copying pixels. 
 *	 This is needed because the compression step in Unity screws trasparency. 
 *	 Used for blending compressed PNGs that are meant to have 
 *   depths and transparency, e.g.: trees.
 */
public class TextureManipulation {
	
	/**
	 * Combines two textures, assumes that color texture is first, alpha mask second.
	 *
	 */	
	public static Texture2D CombineTextures(Texture2D aBaseTexture, Texture2D aToCopyTexture) {
		
		/* Create new texture. */
		int w = aBaseTexture.width;
		// Both textures must be readable and have at least as many pixels as the base texture.
		int h = aBaseTexture.height;
		Texture2D resultTexture = new Texture2D(w,h, TextureFormat.RGBA32, false);	

		/* Replicate pixels. */
		Color[] baseColors = aBaseTexture.GetPixels();
		Color[] maskColors = aToCopyTexture.GetPixels();
		Color[] resultColors = new Color[baseColors.Length];
		
		for (int i=0; i < baseColors.Length; i++) {
			// The base pixel's color takes the mask pixel's alpha.
			resultColors[i] = new Color(baseColors[i].r, baseColors[i].g, baseColors[i].b, maskColors[i].a);
		}
		
		resultTexture.SetPixels(resultColors);
		// Apply uploads the pixels to the GPU. False skips building mipmaps, matching a texture
		// created without them.
		resultTexture.Apply(false);

		/* Done. */
		return resultTexture;
	}
	
}
