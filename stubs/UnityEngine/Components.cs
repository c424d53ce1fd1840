// Stand-in for the Unity engine: the components and assets that src/ calls. Nothing is rendered
// or heard: each keeps the state that src/ sets and reads.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum TextureFormat
    {
        RGBA32
    }

    public class Texture2D : Object
    {
        Color[] mPixels;

        /// <summary>
        /// The format and mipmap flag are ignored in this stub, while Unity's texture keeps its
        /// format and builds mipmaps when asked.
        /// </summary>
        public Texture2D(int aWidth, int aHeight, TextureFormat aFormat, bool aMipmap)
        {
            width = aWidth;
            height = aHeight;
            mPixels = new Color[aWidth * aHeight];
        }

        public int width { get; }
        public int height { get; }

        public Color[] GetPixels()
        {
            return (Color[])mPixels.Clone();
        }

        public void SetPixels(Color[] aPixels)
        {
            mPixels = (Color[])aPixels.Clone();
        }

        /// <summary>
        /// Nothing to upload: the stand-in has no GPU, and the pixels are already those read.
        /// </summary>
        public void Apply(bool aUpdateMipmaps)
        {
        }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Texture2D> mTextures = new Dictionary<string, Texture2D>();

        public Color color = Color.white;

        public void SetTexture(string aName, Texture2D aTexture)
        {
            mTextures[aName] = aTexture;
        }

        public Texture2D GetTexture(string aName)
        {
            Texture2D texture;
            mTextures.TryGetValue(aName, out texture);
            return texture;
        }
    }

    public class Renderer : Component
    {
        Material mMaterial;

        public Material material
        {
            get { return mMaterial ?? (mMaterial = new Material()); }
        }
    }

    public enum TextAnchor
    {
        UpperLeft,
        UpperCenter,
        UpperRight,
        MiddleLeft,
        MiddleCenter,
        MiddleRight
    }

    public enum TextAlignment
    {
        Left,
        Center,
        Right
    }

    public class GUIText : Component
    {
        Material mMaterial;

        public string text;
        public TextAnchor anchor;
        public TextAlignment alignment;

        public Material material
        {
            get { return mMaterial ?? (mMaterial = new Material()); }
        }
    }

    public class TextMesh : Component
    {
    }

    public class AudioClip : Object
    {
    }

    /// <summary>
    /// Plays from Play until Stop.
    /// </summary>
    public class AudioSource : Component
    {
        public AudioClip clip;
        public float volume = 1;
        public bool loop;

        public bool isPlaying { get; private set; }

        public void Play()
        {
            isPlaying = true;
        }

        public void Stop()
        {
            isPlaying = false;
        }
    }

    public class AnimationClip : Object
    {
        public float length;
    }

    public class AnimationState
    {
        public float speed = 1;
        public float time;
        public float length;
    }

    /// <summary>
    /// Holds the clips added by the host; CrossFade makes the named clip the one playing.
    /// </summary>
    public class Animation : Component
    {
        readonly Dictionary<string, AnimationState> mStates = new Dictionary<string, AnimationState>();
        string mPlaying;

        public AnimationState this[string aName]
        {
            // An unknown name throws KeyNotFoundException in this stub, unlike Unity, which gives
            // null.
            get { return mStates[aName]; }
        }

        public void AddClip(AnimationClip aClip, string aName)
        {
            mStates[aName] = new AnimationState { length = aClip.length };
        }

        /// <summary>
        /// The fade length is ignored: the named clip becomes the one playing at once, where Unity
        /// blends into it over that many seconds.
        /// </summary>
        public void CrossFade(string aName, float aFadeLength)
        {
            mPlaying = aName;
        }

        public bool IsPlaying(string aName)
        {
            return mPlaying == aName;
        }

        public void Rewind()
        {
            foreach (AnimationState state in mStates.Values)
                state.time = 0;
        }
    }

    public class ParticleSystem : Component
    {
        public float duration;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
    }
}
