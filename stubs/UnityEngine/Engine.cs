// Stand-in for the Unity engine: the engine's clock, screen, input, platform, log, gizmos, assets
// and downloads, as values and tables that the host's part (the example and the tests) sets.
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Threading.Tasks;

namespace UnityEngine
{
    public static class Time
    {
        static float sTime;

        public static float deltaTime = 0.02f;
        public static float timeScale = 1;

        /// <summary>
        /// Moving it runs the timed destroys and invokes that are due.
        /// </summary>
        public static float time
        {
            get { return sTime; }
            set
            {
                sTime = value;
                Object.RunDue();
            }
        }
    }

    public static class Screen
    {
        public static int width;
        public static int height;
    }

    public enum TouchPhase
    {
        Began,
        Moved,
        Stationary,
        Ended,
        Canceled
    }

    public struct Touch
    {
        public int fingerId;
        public Vector2 position;
        public TouchPhase phase;
    }

    public static class Input
    {
        public static Touch[] touches = new Touch[0];

        public static Touch GetTouch(int aIndex)
        {
            return touches[aIndex];
        }
    }

    public enum RuntimePlatform
    {
        OSXEditor,
        OSXPlayer,
        IPhonePlayer,
        LinuxPlayer
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.LinuxPlayer;
    }

    public static class Debug
    {
        public static void Log(object aMessage)
        {
            Console.WriteLine(aMessage);
        }
    }

    /// <summary>
    /// Keeps each cube drawn, with the colour it was drawn in, for the host to read.
    /// </summary>
    public static class Gizmos
    {
        public static Color color;
        public static readonly List<(Vector3 center, Vector3 size, Color color)> cubes = new List<(Vector3, Vector3, Color)>();

        public static void DrawCube(Vector3 aCenter, Vector3 aSize)
        {
            cubes.Add((aCenter, aSize, color));
        }
    }

    /// <summary>
    /// Loads from the asset table that the host fills through Import, as the editor's import would.
    /// </summary>
    public static class Resources
    {
        static readonly Dictionary<string, Object> sAssets = new Dictionary<string, Object>();

        public static void Import(string aPath, Object aAsset)
        {
            sAssets[aPath] = aAsset;
        }

        public static Object Load(string aPath)
        {
            Object asset;
            sAssets.TryGetValue(aPath, out asset);
            return asset;
        }
    }

    /// <summary>
    /// Fetches the URL in the background; isDone turns true when the fetch ends, failed or not.
    /// </summary>
    public class WWW
    {
        static readonly HttpClient sClient = new HttpClient();

        readonly Task<string> mFetch;

        public WWW(string aUrl)
        {
            mFetch = sClient.GetStringAsync(aUrl);
        }

        public bool isDone
        {
            get { return mFetch.IsCompleted; }
        }
    }

    public class WWWForm
    {
    }

    /// <summary>
    /// Nothing here runs coroutines, so the wait is only made.
    /// </summary>
    public class WaitForSeconds
    {
        public WaitForSeconds(float aSeconds)
        {
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
}
