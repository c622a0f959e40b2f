// Stand-in for the Unity engine: only the members that the game's scripts and the player call.
// Objects live in memory, PlayerPrefs in a plain file, and the player (example/) runs the frames.
// It plays the Android phone that the game ships for.
namespace UnityEngine
{
    using System.Globalization;

    public enum KeyCode { Escape }

    public enum RuntimePlatform { Android, IPhonePlayer, LinuxPlayer }

    public class GameObject
    {
        public string name;
        public bool activeSelf = true;
        public List<Component> components = new List<Component>();

        public GameObject(string name) => this.name = name;

        public GameObject gameObject => this;

        public void SetActive(bool value) => activeSelf = value;

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }
    }

    public class Component
    {
        public GameObject gameObject { get; set; }

        public T GetComponent<T>() => gameObject.components.OfType<T>().FirstOrDefault();
    }

    public class MonoBehaviour : Component
    {
        // Objects that survive a change of scene.
        public static HashSet<GameObject> kept = new HashSet<GameObject>();

        public static void DontDestroyOnLoad(GameObject target) => kept.Add(target);
    }

    public class Animator : Component
    {
        public void SetTrigger(string name) => Console.WriteLine("Animator: trigger " + name);
    }

    public static class Input
    {
        // The key pressed in this frame, set by the player.
        public static KeyCode? pressed;

        public static bool GetKeyDown(KeyCode key) => pressed == key;
    }

    public static class Application
    {
        public static RuntimePlatform platform = RuntimePlatform.Android;
        public static string levelRequested;
        public static bool quitRequested;

        public static void Quit()
        {
            Console.WriteLine("Application: quit");
            quitRequested = true;
        }

        public static void OpenURL(string url) => Console.WriteLine("Application: open " + url);

        public static void LoadLevel(string name) => levelRequested = name;
    }

    public static class Debug
    {
        public static void Log(object message) => Console.WriteLine(message);
    }

    public static class GUILayout
    {
        // The button label clicked in this frame, set by the player, and what OnGUI drew.
        public static string clicked;
        public static List<string> drawn = new List<string>();

        public static bool Button(string text)
        {
            drawn.Add("[" + text + "]");
            return text == clicked;
        }

        public static void Label(string text) => drawn.Add(text);
    }

    // Saved values, kept in a plain file so that they survive a restart of the game.
    public static class PlayerPrefs
    {
        const string Path = "PlayerPrefs.txt";

        static Dictionary<string, string> Read()
        {
            return File.Exists(Path) ? File.ReadAllLines(Path).Select(line => line.Split('=', 2)).ToDictionary(pair => pair[0], pair => pair[1]) : new Dictionary<string, string>();
        }

        public static float GetFloat(string key, float defaultValue)
        {
            return Read().TryGetValue(key, out var value) ? float.Parse(value, CultureInfo.InvariantCulture) : defaultValue;
        }

        public static void SetFloat(string key, float value)
        {
            var values = Read();
            values[key] = value.ToString(CultureInfo.InvariantCulture);
            File.WriteAllLines(Path, values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }
}

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text;
    }
}
