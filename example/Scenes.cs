/*
 * Maps each scene name to a builder that prints the name, then lays out the scene. Builders create
 * scripts through Add, which names the object after its class and has Fill make an object or asset
 * for every empty serialized field via Make. The builder then wires by hand whatever Fill leaves
 * null or the scripts look up by tag, child index or name. Because Fill skips fields already set,
 * anything assigned before a Fill call is kept.
 */
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Builds each scene in code, as the scene would hold it: one object per script, named after its
/// class, and for each field the scene would fill an object or a placeholder asset named after
/// the field (array elements numbered from 0). What the scripts reach by child index, tag or name
/// is laid out by hand.
/// </summary>
public static class Scenes
{
    public static void Register()
    {
        // Clearing first means that calling Register again, as every Load does, rebuilds the table
        // instead of adding to it.
        SceneManager.builders.Clear();
        Add("MainScene", MainScene);
        Add("CharacterSelection", CharacterSelection);
        Add("Home", Home);
        // All seven makeup scenes share one builder and one layout, and four of the names match
        // those the Home builder gives its girl buttons.
        foreach (var name in new[] { "Char1", "Char2", "Char3", "Girl1", "Girl2", "Girl3", "Girl4" })
        {
            Add(name, MakeUpScene);
        }
    }

    static void Add(string name, Action build)
    {
        SceneManager.builders[name] = () =>
        {
            Console.WriteLine("Scene " + name);
            build();
        };
    }

    static void MainScene()
    {
        Children(Add<MainScene>().creationInnerPanel, 3);
        Add<SoundManager>();
        Add<AudioSearch>();
        Add<LoadingScript>();
    }

    static void CharacterSelection()
    {
        var selection = Add<CharacterSelection>();
        Add<SoundManager>();
        Gallery(selection.MyCreationCanvas, selection.creationInnerPanel);
    }

    static void Home()
    {
        // HomeManager's arrays default to four entries, so btnGirls gets the names Girl1 to Girl4,
        // and a command can address each button by that name.
        var home = Add<HomeManager>(4);
        for (int i = 0; i < home.btnGirls.Length; i++)
        {
            home.btnGirls[i].name = "Girl" + (i + 1);
        }
        home.exitPanel.SetActive(false);
        home.load.fillAmount = 0;
        Add<LevelLoader>();
        Add<SoundManager>();
        Gallery(home.creationCanvas, home.creationInnerPanel);
    }

    static void MakeUpScene()
    {
        var makeUp = Add<MakeUp>(10);
        Add<SoundManager>();
        Add<AudioSearch>();
        // Tagged so Camera.main finds it. With the default size 5 and x and y at 0,
        // ScreenToWorldPoint maps the screen's centre to (0, 0) in world space.
        var camera = new GameObject("MainCamera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.transform.position = new Vector3(0, 0, -10);

        Children(Add<ParticleEnable>().particles, 1);
        for (int i = 0; i < 2; i++)
        {
            var sparkle = new GameObject("Sparkle" + i) { tag = "Sparkle" };
            sparkle.transform.position = new Vector3(2 * i + 1, 2, 0);
            Children(sparkle, 1);
        }

        Add<ToolCollide>();
        var blushTool = new GameObject("BlushTool") { tag = "BlushTool" };
        blushTool.AddComponent<Collider2D>();
        blushTool.transform.SetParent(makeUp.BlusherMoveTool[0].transform, false);
        Add<ScaleEffect>().tag = "Scale";
        var player = new GameObject("Player") { tag = "Player" };
        player.AddComponent<Collider2D>();
        player.AddComponent<Animator>();

        makeUp.CharBlusherScratch.AddComponent<scratchImage>().maskPrefeb = Prefab("Dust");
        makeUp.CharEyeShadowScratch.AddComponent<scratchImage>().maskPrefeb = Prefab("ShadowDust");

        Add<dest>();
        Add<SeletedRightpanel>();
        var extra = Add<ExraObjectOn>();
        foreach (var entry in extra.extraOneObject)
        {
            Children(entry, 2);
        }
        Add<ExtraObjectScript>();
        var leftPanel = Add<changeLeftPanelImages>();
        // spriteChanges shares the left panel's button array, already full, so Fill keeps it and
        // only makes unSelected, three long. unselectImage indexes unSelected by button index, so
        // both lengths must stay equal.
        var changes = new GameObject("spriteChanges").AddComponent<spriteChanges>();
        changes.btnImages = leftPanel.btnImages;
        Fill(changes, 3);
        Add<clampObject>();
        Add<rectRestrict>();
    }

    /// <summary>
    /// The saved-creations gallery inside canvas; fullImage is the panel that shows a tapped
    /// picture in its child 3.
    /// </summary>
    static void Gallery(GameObject canvas, GameObject fullImage)
    {
        // Fill created fullImage at the root. It is tagged and moved under the canvas, and four
        // children make child index 3 exist.
        fullImage.tag = "fullImage";
        fullImage.transform.SetParent(canvas.transform, false);
        Children(fullImage, 4);
        new GameObject("halfImage") { tag = "halfImage" }.transform.SetParent(canvas.transform, false);
        Add<IMG2Sprite>().transform.SetParent(canvas.transform, false);

        var scroller = Add<scrollerRectScript>();
        scroller.gameObject.AddComponent<ScrollRect>();
        scroller.transform.SetParent(canvas.transform, false);
        var view = Add<DynamicScrollView>();
        view.transform.SetParent(canvas.transform, false);
        view.scrollContent.SetParent(scroller.transform, false);
        view.gridLayout.transform.SetParent(view.scrollContent, false);
        view.gridLayout.cellSize = new Vector2(200, 200);
        view.gridLayout.spacing = new Vector2(10, 10);

        // Built once with five children and a Text on child 4, then taken out of the scene by
        // Engine.Prefab to serve as the view's item prefab.
        var preview = new GameObject("preview");
        preview.AddComponent<ClickAction>();
        preview.AddComponent<ScrollItem>().dynamicScrollView = view;
        Children(preview, 5);
        preview.transform.GetChild(4).gameObject.AddComponent<Text>();
        view.previewprefeb = Engine.Prefab(preview);

        foreach (var direction in new[] { "Down", "Up" })
        {
            var button = new GameObject("Scroll" + direction).AddComponent<ScrollBtn>();
            button.transform.SetParent(canvas.transform, false);
            // Set reaches only non-public instance fields, so if a field of that name is missing,
            // GetField returns null and the call throws.
            Set(button, "_scrollerRect", scroller);
            Set(button, "is" + direction + "Press", true);
        }
    }

    static T Add<T>(int arrayLength = 3) where T : MonoBehaviour, new()
    {
        // Arrays default to three entries unless arrayLength says otherwise.
        return Fill(new GameObject(typeof(T).Name).AddComponent<T>(), arrayLength);
    }

    /// <summary>
    /// Fills each field the scene would fill (public, or private with SerializeField) that is
    /// still empty. Arrays are as long as the loops that read them.
    /// </summary>
    static T Fill<T>(T script, int arrayLength)
    {
        foreach (var field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
        {
            if (!field.IsPublic && field.GetCustomAttribute<SerializeField>() == null)
            {
                continue;
            }
            var type = field.FieldType;
            var array = field.GetValue(script) as Array;
            // An array is rebuilt whole when it is missing or holds any null, so its non-null
            // elements are replaced too. Elements are named after the field plus their index, e.g.
            // btnImages0.
            if (type.IsArray && (array == null || array.Cast<object>().Contains(null)))
            {
                // BottomPanel and BackGround fields get 19 and 4 entries and allPanel gets 2,
                // whatever the default. Otherwise an existing array of 5 holding a null becomes 5
                // fresh elements, and a missing array takes arrayLength.
                int length = field.Name.StartsWith("BottomPanel") ? 19 : field.Name.StartsWith("BackGround") ? 4 : field.Name == "allPanel" ? 2 : array?.Length ?? arrayLength;
                array = Array.CreateInstance(type.GetElementType(), length);
                for (int i = 0; i < length; i++)
                {
                    array.SetValue(Make(type.GetElementType(), field.Name + i), i);
                }
                field.SetValue(script, array);
            }
            else if (!type.IsArray && field.GetValue(script) == null)
            {
                // Value-type fields box to non-null and are skipped, so only reference fields
                // reach here. Make can still return null, which leaves the field empty.
                field.SetValue(script, Make(type, field.Name));
            }
        }
        return script;
    }

    /// <summary>
    /// A placeholder asset, a new object carrying an Image, a SpriteRenderer and an Animator, or a
    /// new object with the component asked for; null for what is laid out by hand.
    /// </summary>
    static object Make(Type type, string name)
    {
        if (type == typeof(Sprite) || type == typeof(AudioClip))
        {
            return Asset(type, name);
        }
        // Anything that is neither a component nor a GameObject, and any MonoBehaviour, comes back
        // null for the builder to wire.
        if (!typeof(Component).IsAssignableFrom(type) && type != typeof(GameObject) || typeof(MonoBehaviour).IsAssignableFrom(type))
        {
            return null;
        }
        var go = new GameObject(name);
        if (type == typeof(GameObject))
        {
            // These three let Show report a sprite, a fill and an animation for the object.
            go.AddComponent<Image>();
            go.AddComponent<SpriteRenderer>();
            go.AddComponent<Animator>();
            return go;
        }
        // A field typed Transform, or any type the transform already is, gets the object's own
        // transform instead of a new component.
        if (type.IsInstanceOfType(go.transform))
        {
            return go.transform;
        }
        if (type == typeof(Button))
        {
            go.AddComponent<Image>();
        }
        var component = typeof(GameObject).GetMethod("AddComponent").MakeGenericMethod(type).Invoke(go, null);
        if (component is AudioSource source)
        {
            source.clip = new AudioClip { name = name };
        }
        return component;
    }

    /// <summary>
    /// A placeholder asset (a sprite, a clip) of that name.
    /// </summary>
    public static UnityEngine.Object Asset(Type type, string name)
    {
        var asset = (UnityEngine.Object)Activator.CreateInstance(type);
        asset.name = name;
        return asset;
    }

    static void Children(GameObject parent, int count)
    {
        for (int i = 0; i < count; i++)
        {
            // The name parent/index matches the path Program.Find takes to reach this child, and
            // the Image gives Show a sprite and fill to print.
            var child = new GameObject(parent.name + "/" + i);
            child.AddComponent<Image>();
            child.transform.SetParent(parent.transform, false);
        }
    }

    static GameObject Prefab(string tag)
    {
        return Engine.Prefab(new GameObject(tag) { tag = tag });
    }

    static void Set(object target, string field, object value)
    {
        target.GetType().GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
