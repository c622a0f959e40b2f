// A short console player that does the engine's part: it builds the scenes in code, calls each
// behaviour's messages every frame and turns a typed line into a click or a key press.
using System.Reflection;
using Facebook.Unity.Example;
using UnityEngine;
using UnityEngine.UI;

public class Player
{
    public List<GameObject> objects = new List<GameObject>();
    public string scene;
    readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();

    public Player() => Load("Start");

    public static void Main()
    {
        var player = new Player();
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            player.Step(line.Trim());
        }
    }

    // A public method's name clicks its button, a key's name presses that key for one frame, any other
    // line clicks the on-screen button of that label.
    public void Step(string command)
    {
        var clicked = Behaviours().FirstOrDefault(behaviour => behaviour.GetType().GetMethod(command, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly) != null);
        if (clicked != null)
        {
            Call(clicked, command);
        }
        else if (Enum.TryParse(command, out KeyCode key))
        {
            Input.pressed = key;
        }
        else
        {
            GUILayout.clicked = command;
        }
        Frame();
    }

    List<MonoBehaviour> Behaviours() => objects.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

    static void Call(MonoBehaviour behaviour, string message)
    {
        behaviour.GetType().GetMethod(message, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)?.Invoke(behaviour, null);
    }

    void Frame()
    {
        var fresh = Behaviours().Where(started.Add).ToList();
        fresh.ForEach(behaviour => Call(behaviour, "Awake"));
        fresh.ForEach(behaviour => Call(behaviour, "Start"));
        Behaviours().ForEach(behaviour => Call(behaviour, "Update"));
        GUILayout.drawn.Clear();
        Behaviours().ForEach(behaviour => Call(behaviour, "OnGUI"));
        Input.pressed = null;
        GUILayout.clicked = null;
        var level = Application.levelRequested;
        Application.levelRequested = null;
        if (level != null)
        {
            Load(level);
            return;
        }
        Console.WriteLine("Scene " + scene + ", shown: " + string.Join(", ", objects.Where(o => o.activeSelf).Select(o => o.name)));
        foreach (var text in objects.SelectMany(o => o.components.OfType<Text>()))
        {
            Console.WriteLine(text.gameObject.name + ": " + text.text);
        }
        Console.WriteLine("GUI: " + string.Join(" ", GUILayout.drawn));
    }

    // Builds a scene as its scene file would, keeping what DontDestroyOnLoad marked, and runs its first frame.
    void Load(string name)
    {
        objects.RemoveAll(o => !MonoBehaviour.kept.Contains(o));
        scene = name;
        if (name == "Start")
        {
            Add<clickman>("earnMoney", "redeem", "text1", "text2", "title").gameObject.AddComponent<Animator>();
            Add<FacebookManager>();
            Add<AdmobAds>();
            Add<AccessTokenMenu>();
            Add<AppLinks>();
            Add<AppEvents>();
        }
        else if (name == "Main")
        {
            Add<AdMain>("sharePanel", "waitPanel", "redeemMainButt", "lastText");
        }
        Frame();
    }

    // A behaviour on its own object, and an object for each of its GameObject and Text fields.
    T Add<T>(params string[] hidden) where T : MonoBehaviour, new()
    {
        var behaviour = Make(typeof(T).Name).AddComponent<T>();
        foreach (var field in typeof(T).GetFields().Where(f => f.FieldType == typeof(GameObject) || f.FieldType == typeof(Text)))
        {
            var part = Make(field.Name);
            part.SetActive(!hidden.Contains(field.Name));
            field.SetValue(behaviour, field.FieldType == typeof(Text) ? part.AddComponent<Text>() : part);
        }
        return behaviour;
    }

    GameObject Make(string name)
    {
        objects.Add(new GameObject(name));
        return objects.Last();
    }
}
