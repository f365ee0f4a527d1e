/*
 * Builds in code each scene that Program plays and hands back a record of the objects Program
 * later reads. Every builder first calls Engine.Clear so the previous scene is gone, then makes
 * its objects with Root and Make. Engine.Set writes the serialized fields while the root is still
 * inactive, so the Awake and OnEnable that activation triggers already see them filled in. Names,
 * Shown and At read a parent's children back as text for printing.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions.Examples;

public record UiScene(UIController Ui, GameController Game, Transform Canvas, Text Level, Text Passed, Text Timer, Text Caught, Text Must, Image Animal);
public record EffectsScene(TextEffectController Praise, Button Button);
public record MapScene(Transform Map, Transform[] Points, YardGroupHelper Yard, Collider Fence, Transform YardSpawner, MapComponents Components);

/// <summary>
/// The host's part: each scene is built in code under an inactive root, its serialized fields set,
/// then the root is activated, as loading the scene would. Prefabs stay under an inactive root.
/// </summary>
public static class Scenes
{
    public static GameObject Root(string name)
    {
        var root = new GameObject(name);
        // Inactive from the start, so nothing placed under it wakes until the builder activates
        // it.
        root.SetActive(false);
        return root;
    }

    // Components are added once the object is under its parent, so nothing wakes before the scene does.
    public static GameObject Make(string name, Transform parent, params Type[] components)
    {
        var made = new GameObject(name);
        made.transform.SetParent(parent);
        foreach (var type in components)
            made.AddComponent(type);
        return made;
    }

    public static void Frames(int count)
    {
        for (int i = 0; i < count; i++)
            Engine.Frame();
    }

    /// <summary>
    /// Children are listed in index order and joined by ", "; when none match, the result is empty.
    /// </summary>
    static string Names(Transform parent, Func<Transform, bool> which) => string.Join(", ",
        Enumerable.Range(0, parent.childCount).Select(parent.GetChild).Where(which).Select(t => t.gameObject.name));

    public static string Shown(Transform parent) => Names(parent, t => t.gameObject.activeSelf);

    // What stands under parent at a world position.
    public static string At(Transform parent, Vector3 position) => Names(parent, t => t.position.ToString() == position.ToString());

    /// <summary>
    /// Heading of the forward axis in degrees, measured from +Z towards +X by Atan2(x, z): a
    /// forward of (1, 0, 0) gives 90 and (0, 0, -1) gives 180, rounded to two decimals.
    /// </summary>
    public static float Heading(Transform transform)
    {
        Vector3 forward = transform.rotation * new Vector3(0, 0, 1);
        return MathF.Round(MathF.Atan2(forward.x, forward.z) * 180f / MathF.PI, 2);
    }

    public static UiScene Ui()
    {
        Engine.Clear();
        var root = Root("UI").transform;
        var game = Make("GameController", root, typeof(GameController)).GetComponent<GameController>();
        // The gameplay window starts with 3 of 10 animals caught and a timer of 7.
        game.MustCatchAnimals = 10;
        game.CurrentCatchAnimalCount = 3;
        game.TimerCurrentValue = 7;
        Make("Player", root, typeof(Player));
        var canvas = Make("Canvas", root).transform;
        var ui = Make("UIController", root, typeof(UIController)).GetComponent<UIController>();
        // The windows become the canvas's children 0 to 5 in this order, each set to the field "_"
        // plus its name plus "Window", such as _mainMenuWindow; AddText's index counts on this
        // order.
        foreach (var window in new[] { "mainMenu", "win", "gameOver", "gamePlay", "secondChance", "shop" })
            Engine.Set(ui, "_" + window + "Window", Make(window, canvas));
        // Puts a Text named after the field under the window at that child index and assigns it to
        // that field of the UI controller.
        Text AddText(string field, int window)
        {
            var text = Make(field, canvas.GetChild(window), typeof(Text)).GetComponent<Text>();
            Engine.Set(ui, field, text);
            return text;
        }
        // The popups, children 6 and 7, are made inactive before the root wakes, so the scene
        // opens with them hidden.
        var coin = Make("coinPopup", canvas, typeof(CoinPopup));
        coin.SetActive(false);
        Engine.Set(ui, "_coinPopup", coin.GetComponent<CoinPopup>());
        var animal = Make("animalPopup", canvas, typeof(Image), typeof(AnimalPopup));
        animal.SetActive(false);
        Engine.Set(animal.GetComponent<AnimalPopup>(), "_animalSprites", new[] { "Cow", "Pig", "Sheep" }.Select(n => new Sprite { name = n }).ToArray());
        Engine.Set(ui, "_animalPopup", animal.GetComponent<AnimalPopup>());
        // The texts go under main menu (0), win (1) and gameplay (3).
        var scene = new UiScene(ui, game, canvas, AddText("_main_CurrentLevelText", 0), AddText("_win_LevelNumberPassedText", 1),
            AddText("_game_TimerText", 3), AddText("_game_CatchAnimalsCount", 3), AddText("_game_MustCatchAnimalsCount", 3), animal.GetComponent<Image>());
        root.gameObject.SetActive(true);
        return scene;
    }

    // A text particle: a particle system whose material shows what its child camera renders of a Text.
    public static GameObject TextParticle(Transform parent)
    {
        var particle = Make("TextParticle", parent, typeof(ParticleSystem), typeof(Renderer), typeof(TextParticle));
        // A lifetime of 1 s instead of the particle system's default 5.
        Engine.Set(particle.GetComponent<ParticleSystem>(), "lifetime", 1f);
        // The camera is the particle's only child and holds the Text as its own child.
        Make("Text", Make("TextCamera", particle.transform, typeof(Camera), typeof(TextCamera)).transform, typeof(Text));
        return particle;
    }

    public static EffectsScene Effects()
    {
        Engine.Clear();
        // Both the praise controller and the button get this one prefab.
        var particle = TextParticle(Root("Prefabs").transform);
        var root = Root("Effects").transform;
        var praise = Make("TextEffectController", root, typeof(TextEffectController)).GetComponent<TextEffectController>();
        Engine.Set(praise, "_textParticlePrefab", particle);
        var button = Make("Button", root, typeof(Button), typeof(InstanceParticle));
        Engine.Set(button.GetComponent<InstanceParticle>(), "_particlePrefab", particle);
        root.gameObject.SetActive(true);
        return new EffectsScene(praise, button.GetComponent<Button>());
    }

    // Child 0 is the model with its Animator, child 1 the circle pointer.
    public static AnimalComponents Animal(Transform parent, string name, bool withAnimator)
    {
        var animal = Make(name, parent, typeof(AnimalComponents)).GetComponent<AnimalComponents>();
        // Made first, the model is child 0 and the pointer child 1.
        var model = Make("Model", animal.transform, typeof(Animator));
        Engine.Set(animal, "circlePointer", Make("Pointer", animal.transform));
        // Without an animator, the animalAnimator field stays unset.
        if (withAnimator)
            Engine.Set(animal, "animalAnimator", model.GetComponent<Animator>());
        return animal;
    }

    public static (AnimalComponents Cow, AnimalComponents FirstCow) Animals()
    {
        Engine.Clear();
        var root = Root("Animals").transform;
        var animals = (Animal(root, "Cow", true), Animal(root, "FirstCow", false));
        root.gameObject.SetActive(true);
        return animals;
    }

    public static ObjectRotator Rotator()
    {
        Engine.Clear();
        var root = Root("Rotator").transform;
        var rotator = Make("Coin", root, typeof(ObjectRotator)).GetComponent<ObjectRotator>();
        Engine.Set(rotator, "_randomizeStartRotation", false);
        Engine.Set(rotator, "_rotationSpeed", 6f);
        Engine.Set(rotator, "_y", true);
        root.gameObject.SetActive(true);
        return rotator;
    }

    /// <summary>
    /// Each frame name becomes an empty Sprite of that name.
    /// </summary>
    public static SpriteAnimation Animation(string name, bool loop, params string[] frames) => new SpriteAnimation
    {
        Name = name, Loop = loop, FPS = 10, Delay = 0.1f, Frames = frames.Select(f => new Sprite { name = f }).ToList()
    };

    public static Image Sprites(params SpriteAnimation[] animations)
    {
        Engine.Clear();
        var root = Root("Sprites").transform;
        var image = Make("Image", root, typeof(Image), typeof(SpriteAnimationController));
        // Set before the root is activated, so the controller already has them when it wakes.
        image.GetComponent<SpriteAnimationController>().Animations = animations.ToList();
        image.GetComponent<SpriteAnimationController>().PlayOnAwake = true;
        root.gameObject.SetActive(true);
        return image.GetComponent<Image>();
    }

    // Two spawn points stand 2 units left and right of the group's centre.
    public static GameObject YardGroup(Transform parent, Vector3 position)
    {
        var group = Make("YardGroup", parent);
        // The helper, carrying the collider that receives the trigger, is a child of the group,
        // and the spawn points are its siblings.
        var helper = Make("Helper", group.transform, typeof(YardGroupHelper), typeof(Collider)).GetComponent<YardGroupHelper>();
        helper.SpawnPoints = new[] { -2f, 2f }.Select(x =>
        {
            var point = Make("SpawnPoint", group.transform).transform;
            point.localPosition = new Vector3(x, 0, 0);
            return point;
        }).ToArray();
        // The group is moved after its points are made, so they move with it: a group at (0, 0,
        // 10) has its points at (-2, 0, 10) and (2, 0, 10).
        group.transform.position = position;
        return group;
    }

    // Five spawn points, the first the player's; a yard of its own, a yard spawner and a fence.
    public static MapScene Map(LevelData level)
    {
        Engine.Clear();
        var prefabs = Root("Prefabs").transform;
        var root = Root("Map").transform;
        var map = Make("MapController", root, typeof(MapController)).GetComponent<MapController>();
        Engine.Set(map, "_levelData", level);
        Engine.Set(map, "_animalPrefab", Animal(prefabs, "Animal", true).gameObject);
        Engine.Set(map, "_boxPrefab", Make("Box", prefabs));
        Engine.Set(map, "_yardGroupPrefab", YardGroup(prefabs, Vector3.zero));
        Engine.Set(map, "_hayPrefab", Make("Hay", prefabs));
        var spawnPoints = Make("SpawnPoints", root).transform;
        var points = Enumerable.Range(0, 5).Select(i => Make("Point" + i, spawnPoints, typeof(MapSpawner)).transform).ToArray();
        // x = i * 10 - 20 gives -20, -10, 0, 10 and 20, all at z 30.
        for (int i = 0; i < points.Length; i++)
            points[i].position = new Vector3(i * 10 - 20, 0, 30);
        points[0].GetComponent<MapSpawner>().isPlayerPosition = true;
        var components = Make("MapComponents", root, typeof(MapComponents)).GetComponent<MapComponents>();
        Engine.Set(components, "pointsParent", spawnPoints);
        var yardSpawner = Make("YardSpawner", root, typeof(YardSpawner)).transform;
        yardSpawner.position = new Vector3(-10, 0, -10);
        // A yard group of the scene's own at (0, 0, 10), apart from the prefab;
        // GetComponentInChildren reaches its active Helper child.
        var yard = YardGroup(root, new Vector3(0, 0, 10)).transform.GetComponentInChildren<YardGroupHelper>();
        var fence = Make("Fence", root, typeof(Collider));
        // The tag that Program toggles on the fence trigger.
        fence.tag = "YardFence";
        root.gameObject.SetActive(true);
        return new MapScene(map.transform, points, yard, fence.GetComponent<Collider>(), yardSpawner, components);
    }

    // The three scroll examples: each scene with its scroll view.
    public static readonly (Type Scene, Type ScrollView)[] ScrollExamples =
    {
        (typeof(Example01Scene), typeof(Example01ScrollView)),
        (typeof(Example02Scene), typeof(Example02ScrollView)),
        (typeof(Example03Scene), typeof(Example03ScrollView)),
    };

    // The text of each cell under a scroll view's content.
    public static string[] Cells(Transform content) =>
        Enumerable.Range(0, content.childCount).Select(i => content.GetChild(i).GetComponent<Text>().text).ToArray();

    public static Transform Scroll(Type sceneType, Type scrollViewType)
    {
        Engine.Clear();
        var prefabs = Root("Prefabs").transform;
        var root = Root("Scroll").transform;
        var content = Make("Content", root).transform;
        // The scroll view is the only MonoBehaviour on its object, so GetComponent<MonoBehaviour>
        // finds it whatever its generic type.
        var scrollView = Make("ScrollView", root, scrollViewType).GetComponent<MonoBehaviour>();
        Engine.Set(scrollView, "cellPrefab", Make("Cell", prefabs, typeof(Text)));
        Engine.Set(scrollView, "content", content);
        // The scene script reaches the scroll view through its scrollView field.
        Engine.Set(Make("Scene", root, sceneType).GetComponent<MonoBehaviour>(), "scrollView", scrollView);
        root.gameObject.SetActive(true);
        return content;
    }
}
