/*
 * Static shortcuts for loading assets by path from Unity's Resources folders. GETOBJECT places a
 * new instance in the scene, while the other getters cast and return the loaded asset itself.
 */
using UnityEngine;

public class ResourceLoader  {


    public static GameObject GETOBJECT(string aIdentifier)
    {
        // Instantiate creates a scene copy, unlike GETPREFAB, which returns the asset as loaded.
        return (GameObject) GameObject.Instantiate(Resources.Load(aIdentifier));

    }

    public static GameObject GETPREFAB(string aIdentifier)
    {
        return (GameObject)Resources.Load(aIdentifier);
    }
    

    public static Texture2D GETTEXTURE(string aIdentifier)
    {
        return (Texture2D) Resources.Load(aIdentifier);
    }



    public static AudioClip GETAUDIOCLIP(string aIdentifier)
    {
        return (AudioClip) Resources.Load(aIdentifier);
    }

    public static void PRELOAD(string aIdentifier)
    {
        // The loaded asset is discarded; the call only makes Unity load it now rather than on
        // first use.
        Resources.Load(aIdentifier);
    }


}
