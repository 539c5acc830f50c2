// Stand-in for the rest of Unity's engine API that the game calls (time, input, screen,
// application, logging, prefs, resources, render settings, gizmos, cameras, physics, rendering,
// sound, navigation, particles): plain C# written from the game's calls, not Unity's code. There is
// no device, renderer or sound card: these keep what is set and record what is asked.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime { get; internal set; }
        public static float time { get; internal set; }
    }

    public enum KeyCode { Space = 32, A = 97 }

    public struct Touch
    {
        public Vector2 position, deltaPosition;
    }

    public static class Input
    {
        public static float GetAxis(string axisName) => Host.Axes.TryGetValue(axisName, out var v) ? v : 0;
        public static bool GetMouseButton(int button) => Host.MouseButtons.Contains(button);
        public static bool GetKey(KeyCode key) => Host.Keys.Contains(key);
        public static int touchCount => Host.Touches.Count;
        public static Touch GetTouch(int index) => Host.Touches[index];
    }

    /// <summary>What the host sets; there is no device.</summary>
    public static class Screen
    {
        public static int width { get; set; } = 1920;
        public static int height { get; set; } = 1080;
        public static float dpi { get; set; } = 400;
    }

    public enum RuntimePlatform { WindowsPlayer = 2, WindowsEditor = 7, Android = 11 }

    public static class Application
    {
        public static RuntimePlatform platform { get; set; } = RuntimePlatform.Android;
        /// <summary>The folder the game runs from; the build puts Resources/ there.</summary>
        public static string dataPath => AppContext.BaseDirectory;
        public static string loadedLevelName => Host.scene;
        public static int loadedLevel => Host.scenes.IndexOf(Host.scene);
        /// <summary>Loads at the end of the frame.</summary>
        public static void LoadLevel(string name) => Host.pendingScene = name;
        public static void LoadLevel(int index) => Host.pendingScene = Host.scenes[index];
        public static void Quit() => Debug.Log("Application.Quit");
        public static void OpenURL(string url) => Debug.Log("Application.OpenURL " + url);
    }

    public static class Debug
    {
        public static void Log(object message)
        {
            string line = message?.ToString() ?? "Null";
            Host.Logs.Add(line);
            Host.Print?.Invoke(line);
        }

        public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
    }

    /// <summary>Kept in memory for the run.</summary>
    public static class PlayerPrefs
    {
        static readonly Dictionary<string, object> values = new Dictionary<string, object>();
        public static int GetInt(string key, int defaultValue = 0) => values.TryGetValue(key, out var v) && v is int i ? i : defaultValue;
        public static void SetInt(string key, int value) => values[key] = value;
        public static float GetFloat(string key, float defaultValue = 0) => values.TryGetValue(key, out var v) && v is float f ? f : defaultValue;
        public static void SetFloat(string key, float value) => values[key] = value;
        public static void DeleteAll() => values.Clear();
    }

    public class TextAsset : Object
    {
        public TextAsset(string text) { this.text = text; }
        public string text { get; }
    }

    public static class Resources
    {
        public static Object Load(string path) => Load<Object>(path);

        /// <summary>A TextAsset is Resources/path.xml under dataPath; anything else is the prefab the host
        /// registered under the path, else a blank placeholder named after it.</summary>
        public static T Load<T>(string path) where T : Object
        {
            if (typeof(T) == typeof(TextAsset))
            {
                string file = Path.Combine(Application.dataPath, "Resources", path + ".xml");
                return File.Exists(file) ? (T)(Object)new TextAsset(File.ReadAllText(file)) : null;
            }
            if (!Host.registry.TryGetValue(path, out var prefab)) prefab = Host.Prefab(path.Split('/').Last(), path);
            return prefab as T;
        }

        public static T[] LoadAll<T>(string path) where T : Object =>
            Host.registry.Where(p => p.Key.StartsWith(path + "/")).Select(p => p.Value).OfType<T>().ToArray();
    }

    public static class RenderSettings
    {
        public static bool fog;
        public static Material skybox;
        public static float ambientIntensity, fogDensity;
        public static Color ambientLight, fogColor;
    }

    public static class Gizmos
    {
        public static Color color;
        public static void DrawSphere(Vector3 center, float radius) => Host.Spheres.Add((center, radius, color));
    }

    public class Camera : Behaviour
    {
        /// <summary>A ray from the camera along its forward: the game only asks for the screen's centre.</summary>
        public Ray ScreenPointToRay(Vector3 position) => new Ray(transform.position, transform.forward);
    }

    public static class Physics
    {
        public static bool Raycast(Ray ray, out RaycastHit hitInfo) => Host.Raycast(ray, out hitInfo);
    }

    /// <summary>A sphere of the radius the host sets around the transform's position.</summary>
    public class Collider : Component
    {
        public bool enabled = true, isTrigger;
        public float radius = 0.5f;
    }

    public class Collision
    {
        public Collision(GameObject gameObject) { this.gameObject = gameObject; }
        public GameObject gameObject { get; }
    }

    public class Rigidbody : Component { }
    public class Renderer : Component { public Material material { get; set; } = new Material(); }
    public class Material : Object { public Texture mainTexture { get; set; } }
    public class Texture : Object { }
    public class Texture2D : Texture { }
    public class Sprite : Object { }
    public class AudioClip : Object { }

    /// <summary>Records the clips it played: there is no sound device.</summary>
    public class AudioSource : Behaviour
    {
        public float volume = 1;
        public bool loop;
        public List<AudioClip> played = new List<AudioClip>();
        public void PlayOneShot(AudioClip clip) => played.Add(clip);
    }

    /// <summary>Moves straight toward its destination at its speed each frame unless stopped: there is no navigation mesh.</summary>
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public bool isStopped;
        Vector3? destination;

        public bool SetDestination(Vector3 target)
        {
            destination = target;
            return true;
        }

        public void Resume() => isStopped = false;
        public void Stop() => isStopped = true;

        internal void Move(float dt)
        {
            if (enabled && !isStopped && destination.HasValue)
                transform.position = Vector3.MoveTowards(transform.position, destination.Value, speed * dt);
        }
    }

    public class EllipsoidParticleEmitter : Component
    {
        public float maxSize;
        public bool emit;
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class RequireComponent : Attribute
    {
        public RequireComponent(Type requiredComponent) { }
    }
}

namespace UnityEngine.EventSystems
{
    /// <summary>Declared so the scripts' using directive resolves; no member is called.</summary>
    public class EventSystem : MonoBehaviour { }
}

namespace UnityEngine.SceneManagement
{
    /// <summary>Declared so the scripts' using directive resolves; no member is called.</summary>
    public static class SceneManager { }
}

namespace UnityEngine.UI
{
    public class Text : MonoBehaviour { public string text { get; set; } = ""; }

    public class Image : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Sprite sprite { get; set; }
        /// <summary>Sets the alpha it fades to.</summary>
        public void CrossFadeAlpha(float alpha, float duration, bool ignoreTimeScale) => color = new Color(color.r, color.g, color.b, alpha);
    }

    /// <summary>Its fill area is a child with an Image, as a scene's slider has.</summary>
    public class Slider : MonoBehaviour
    {
        public float value { get; set; }
        public RectTransform fillRect;

        void Awake()
        {
            if (fillRect != null) return;
            var fill = new GameObject("Fill", typeof(RectTransform), typeof(Image));
            fill.transform.SetParent(transform);
            fillRect = (RectTransform)fill.transform;
        }
    }

    public class Button : MonoBehaviour { }
}
