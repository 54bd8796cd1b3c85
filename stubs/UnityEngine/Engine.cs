// Stand-in for the Unity engine's frame loop and services (Time, Input, Screen, Debug, PlayerPrefs,
// Application, Resources). Engine, which Unity lacks, holds the host's controls: it steps frames,
// presses keys, clicks the GUI, registers prefabs and resets every stand-in.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public static class Engine
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal static List<Object> toDestroy = new List<Object>();
        internal static Dictionary<string, GameObject> prefabs = new Dictionary<string, GameObject>();
        internal static string levelToLoad;

        /// <summary>
        /// What GUI drew in the last frame: the text and the rectangle in screen pixels.
        /// </summary>
        public static List<KeyValuePair<string, Rect>> drawn = new List<KeyValuePair<string, Rect>>();

        public static bool quitAsked
        {
            get { return Application.quitAsked; }
        }

        /// <summary>
        /// Runs one frame: Start, 2D physics, Update, OnGUI, then the deferred Destroys and scene change.
        /// </summary>
        public static void Step(float deltaTime)
        {
            Time.deltaTime = deltaTime;
            Input.down = Input.pressed;
            Input.pressed = new HashSet<KeyCode>();
            List<MonoBehaviour> live = Live();
            foreach (MonoBehaviour b in live.Where(b => !b.started))
            {
                b.started = true;
                b.Call("Start", null);
            }
            foreach (Rigidbody2D body in scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<Rigidbody2D>()).ToArray())
            {
                body.velocity.y -= 9.81f * body.gravityScale * deltaTime;
                body.transform.position += body.velocity * deltaTime;
            }
            foreach (MonoBehaviour b in live.Where(b => b.started && b.enabled && !b.destroyed && b.gameObject.activeInHierarchy))
            {
                b.Call("Update", null);
            }
            drawn.Clear();
            foreach (MonoBehaviour b in Live())
            {
                b.Call("OnGUI", null);
            }
            GUI.click = null;
            Input.down.Clear();
            foreach (Object o in toDestroy.ToArray())
            {
                if (!o.destroyed)
                {
                    Object.DestroyImmediate(o);
                }
            }
            toDestroy.Clear();
            if (levelToLoad != null)
            {
                levelToLoad = null;
                foreach (GameObject o in scene.ToArray())
                {
                    Object.DestroyImmediate(o);
                }
            }
        }

        private static List<MonoBehaviour> Live()
        {
            return scene.Where(o => o.activeInHierarchy).SelectMany(o => o.components.OfType<MonoBehaviour>())
                .Where(b => b.enabled && !b.destroyed).ToList();
        }

        /// <summary>
        /// The key counts as pressed down in the next frame.
        /// </summary>
        public static void Press(KeyCode key)
        {
            Input.pressed.Add(key);
        }

        /// <summary>
        /// A GUI click at screen pixels (x, y), seen by GUI.Button in the next frame.
        /// </summary>
        public static void Click(float x, float y)
        {
            GUI.click = new Vector2(x, y);
        }

        /// <summary>
        /// Registers a prefab for Resources.Load; it leaves the scene, with its children.
        /// </summary>
        public static void AddPrefab(string path, GameObject prefab)
        {
            foreach (GameObject o in scene.Where(o => o == prefab || IsUnder(o, prefab)).ToArray())
            {
                scene.Remove(o);
            }
            prefabs[path] = prefab;
        }

        private static bool IsUnder(GameObject o, GameObject root)
        {
            return o.transform.parent != null && (o.transform.parent.gameObject == root || IsUnder(o.transform.parent.gameObject, root));
        }

        /// <summary>
        /// Puts every stand-in back to its first state.
        /// </summary>
        public static void Reset()
        {
            foreach (GameObject o in scene.ToArray())
            {
                Object.DestroyImmediate(o);
            }
            toDestroy.Clear();
            prefabs.Clear();
            levelToLoad = null;
            drawn.Clear();
            Input.pressed.Clear();
            GUI.click = null;
            GUI.matrix = Matrix4x4.TRS(Vector3.zero, Quaternion.identity, Vector3.one);
            PlayerPrefs.DeleteAll();
            Application.loadedLevelName = "";
            Application.quitAsked = false;
            Screen.width = 800;
            Screen.height = 480;
            Screen.fullScreen = false;
            Screen.orientation = ScreenOrientation.Portrait;
            GoogleMobileAds.Api.RewardBasedVideoAd.Instance.Reset();
            GoogleMobileAds.Api.InterstitialAd.shown = 0;
            GoogleMobileAds.Api.BannerView.showing = null;
            ChartboostSDK.Chartboost.Reset();
            Advertisements.Advertisement.Reset();
            StartApp.StartAppWrapper.consent = false;
        }
    }

    public static class Time
    {
        public static float deltaTime;
    }

    public enum KeyCode
    {
        Escape
    }

    public static class Input
    {
        internal static HashSet<KeyCode> pressed = new HashSet<KeyCode>();
        internal static HashSet<KeyCode> down = new HashSet<KeyCode>();

        public static bool GetKeyDown(KeyCode key)
        {
            return down.Contains(key);
        }
    }

    public enum ScreenOrientation
    {
        Portrait,
        LandscapeLeft
    }

    public static class Screen
    {
        public static int width = 800;
        public static int height = 480;
        public static bool fullScreen;
        public static ScreenOrientation orientation;
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            Console.WriteLine(message);
        }

        public static void LogWarning(object message)
        {
            Console.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.WriteLine("Error: " + message);
        }
    }

    /// <summary>
    /// Kept in memory for the run.
    /// </summary>
    public static class PlayerPrefs
    {
        private static Dictionary<string, object> values = new Dictionary<string, object>();

        public static int GetInt(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is int ? (int)v : 0;
        }

        public static void SetInt(string key, int value)
        {
            values[key] = value;
        }

        public static string GetString(string key)
        {
            object v;
            return values.TryGetValue(key, out v) && v is string ? (string)v : "";
        }

        public static bool HasKey(string key)
        {
            return values.ContainsKey(key);
        }

        public static void DeleteAll()
        {
            values.Clear();
        }
    }

    public static class Application
    {
        public static string loadedLevelName = "";
        internal static bool quitAsked;

        /// <summary>
        /// Scenes are not written: every object of this scene goes at the end of the frame and the
        /// next scene starts empty.
        /// </summary>
        public static void LoadLevel(string name)
        {
            loadedLevelName = name;
            Engine.levelToLoad = name;
        }

        public static void Quit()
        {
            quitAsked = true;
        }
    }

    public static class Resources
    {
        /// <summary>
        /// The prefab registered under the path, else a blank placeholder named after its last part.
        /// </summary>
        public static Object Load(string path)
        {
            GameObject prefab;
            if (!Engine.prefabs.TryGetValue(path, out prefab))
            {
                prefab = new GameObject(path.Substring(path.LastIndexOf('/') + 1));
                Engine.scene.Remove(prefab);
            }
            return prefab;
        }
    }

    public class HideInInspector : Attribute
    {
    }
}
