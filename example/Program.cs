using System;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// The host's part that Unity plays in the game: builds the named scene, runs the frame loop, and
/// passes the player's commands, one a line, to the scripts, running a frame after each.
/// </summary>
public static class Program
{
    public static void Main(string[] args)
    {
        Load(args.Length > 0 ? args[0] : "MainScene");
        string line;
        while (!Application.quitRequested && (line = Console.ReadLine()) != null)
        {
            Run(line);
        }
    }

    /// <summary>
    /// Builds the scene in a first frame, which ends with its scripts' Awake and Start.
    /// </summary>
    public static void Load(string scene)
    {
        Scenes.Register();
        SceneManager.LoadScene(scene);
        Engine.RunFrame();
    }

    public static void Run(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
        {
            return;
        }
        try
        {
            for (int frames = Command(words); frames > 0; frames--)
            {
                Engine.RunFrame();
            }
        }
        catch (Exception e)
        {
            Console.WriteLine(e.GetType().Name + ": " + e.Message);
        }
    }

    /// <summary>
    /// Runs one command and returns how many frames follow it.
    /// </summary>
    static int Command(string[] words)
    {
        string arg = words.Length > 1 ? words[1] : null;
        switch (words[0])
        {
            case "select":
                EventSystem.current.SetSelectedGameObject(Find(arg));
                return 1;
            case "key":
                Input.PressKey(Enum.Parse<KeyCode>(arg));
                return 2;
            case "mouse":
                Input.mousePosition = new Vector3(Number(arg), Number(words[2]), 0);
                return 1;
            case "release":
                Input.ReleaseMouseButton();
                return 1;
            case "wait":
                return Math.Max(1, (int)Math.Round(Number(arg) / Time.deltaTime));
            case "show":
                Console.WriteLine(Show(Find(arg)));
                return 1;
            case "pref":
                Console.WriteLine(arg + " = " + (!PlayerPrefs.HasKey(arg) ? "(not set)" : PlayerPrefs.GetString(arg, null) ?? PlayerPrefs.GetInt(arg).ToString()));
                return 1;
        }
        Call(Find(words[0]), arg, words.Length > 2 ? words[2] : null);
        return 1;
    }

    /// <summary>
    /// Calls a public method on the object's scripts, as a button, an event trigger or an
    /// animation event wired in the scene would.
    /// </summary>
    static void Call(GameObject go, string method, string arg)
    {
        bool called = false;
        foreach (var script in go.GetComponents<MonoBehaviour>())
        {
            var info = script.GetType().GetMethods().FirstOrDefault(m => m.Name == method && Fits(m.GetParameters(), arg));
            if (info != null)
            {
                var parameters = info.GetParameters().Select(p => Argument(arg, p.ParameterType)).ToArray();
                info.Invoke(script, System.Reflection.BindingFlags.DoNotWrapExceptions, null, parameters, null);
                called = true;
            }
        }
        if (!called)
        {
            Console.WriteLine(go.name + " has no method " + method + (arg == null ? "" : "(" + arg + ")"));
        }
    }

    static bool Fits(System.Reflection.ParameterInfo[] parameters, string arg)
    {
        return parameters.Length == 0 ? arg == null : parameters.Length == 1 && (arg != null || parameters[0].ParameterType == typeof(PointerEventData));
    }

    /// <summary>
    /// A number, an object's name (passed as the object, its transform or its component of the
    /// parameter's type), a placeholder asset of that name, or else the word itself.
    /// </summary>
    static object Argument(string word, Type type)
    {
        if (type == typeof(PointerEventData))
        {
            return new PointerEventData(EventSystem.current);
        }
        if (type == typeof(GameObject))
        {
            return Find(word);
        }
        if (typeof(Component).IsAssignableFrom(type))
        {
            return Find(word).GetComponents<Component>().FirstOrDefault(type.IsInstanceOfType);
        }
        if (typeof(UnityEngine.Object).IsAssignableFrom(type))
        {
            return Scenes.Asset(type, word);
        }
        return Convert.ChangeType(word, type, CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// An object by its name (the newest of that name, since a script may rename its own object
    /// after a button), or the first that carries a script of that class; name/n is its child n.
    /// </summary>
    public static GameObject Find(string path)
    {
        var parts = (path ?? "").Split('/');
        var objects = Engine.sceneObjects;
        var go = objects.LastOrDefault(o => o.name == parts[0]) ?? objects.FirstOrDefault(o => o.GetComponents<MonoBehaviour>().Any(s => s.GetType().Name == parts[0]));
        if (go == null)
        {
            throw new ArgumentException("no object named " + path);
        }
        foreach (var index in parts.Skip(1))
        {
            go = go.transform.GetChild(int.Parse(index)).gameObject;
        }
        return go;
    }

    static string Show(GameObject go)
    {
        var text = go.name + (go.activeInHierarchy ? " active" : " inactive");
        var image = go.GetComponent<Image>();
        var sprite = image?.sprite ?? go.GetComponent<SpriteRenderer>()?.sprite;
        text += sprite != null ? ", sprite " + sprite.name : "";
        text += image != null ? ", fill " + image.fillAmount.ToString(CultureInfo.InvariantCulture) : "";
        text += go.GetComponent<Text>() is Text label ? ", text \"" + label.text + "\"" : "";
        text += go.GetComponent<Animator>()?.state is string state ? ", animation " + state : "";
        text += go.GetComponent<ParticleSystem>() is ParticleSystem particles ? ", particles " + (particles.isPlaying ? "playing" : "stopped") : "";
        text += go.GetComponent<AudioSource>() is AudioSource audio ? ", clip " + audio.clip + (audio.isPlaying ? " playing" : " stopped") : "";
        text += go.GetComponent<ScrollRect>() is ScrollRect scroll ? ", scroll " + new Vector2(scroll.horizontalNormalizedPosition, scroll.verticalNormalizedPosition) : "";
        var rect = (RectTransform)go.transform;
        return text + ", position " + rect.position + ", size " + rect.sizeDelta + ", children " + rect.childCount;
    }

    static float Number(string word)
    {
        return float.Parse(word, CultureInfo.InvariantCulture);
    }
}
