/*
 * Holds named constants for font sizes, text anchors and justification, and builds GUIText blocks.
 * GETTEXTBLOCK loads a font prefab through ResourceLoader, instantiates it, and then sets its
 * anchor, alignment and material colour.
 */
using UnityEngine;

/// <summary>
/// Font styles.
/// </summary>
public class Fonts {
    public const int FONT_SIZE10 	= 10;
    public const int FONT_SIZE12 	= 12;
    public const int FONT_SIZE14 	= 14;
    public const int FONT_SIZE16 	= 16;
    public const int FONT_SIZE20 	= 20;
    public const int FONT_SIZE24 	= 24;
    public const int FONT_SIZE32 	= 32;
	public const int FONT_SIZE36 	= 36;
	
	public const TextAnchor ANCHOR_UPPERRIGHT 		= TextAnchor.UpperRight;
	public const TextAnchor ANCHOR_UPPERLEFT		= TextAnchor.UpperLeft;
	public const TextAnchor ANCHOR_UPPERCENTER		= TextAnchor.UpperCenter;
	public const TextAnchor ANCHOR_MIDDLELEFT 		= TextAnchor.MiddleLeft;
	public const TextAnchor ANCHOR_MIDDLECENTER		= TextAnchor.MiddleCenter;
	public const TextAnchor ANCHOR_MIDDLERIGHT		= TextAnchor.MiddleRight;


	public const TextAlignment	JUSTIFY_LEFT 	= TextAlignment.Left;
	public const TextAlignment	JUSTIFY_CENTER 	= TextAlignment.Center;
	public const TextAlignment	JUSTIFY_RIGHT 	= TextAlignment.Right;
	
    public static GameObject GETTEXTBLOCK(
		string 			aFontName, 
		Color 			aColor, 
		TextAnchor 		aAnchor, 
		TextAlignment 	aJustification, 
		int 			aSize, 
		int 			aResolution) {
			
		// Size and resolution choose which prefab is loaded; they are not set on the GUIText
		// afterwards. For example, font "Body" at size 12 and resolution 2 gives
		// "Fonts/Body@12@2".
		string resource = "Fonts/"+aFontName+"@"+aSize+"@"+aResolution;

		// get asset object
		GameObject 	prefab = ResourceLoader.GETPREFAB(resource);
		// Each call creates a new instance and returns it to the caller. The position (0.5, 0.5,
		// 0) is the screen centre, because GUIText places itself in viewport coordinates.
		GameObject 	textBlock = (GameObject)GameObject.Instantiate(prefab, new Vector3(0.5f, 0.5f, 0f), Quaternion.identity);

		GUIText 	guiText	= textBlock.GetComponent<GUIText>();
		guiText.anchor 			= aAnchor;
		guiText.alignment 		= aJustification;
		guiText.material.color 	= aColor;
		return textBlock;
	}

}
