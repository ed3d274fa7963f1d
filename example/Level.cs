// The host's part, as a Unity scene would hold it: one level scene with its prefabs in
// Resources, built on the engine stand-in. It holds no game rule.
using UnityEngine;
using UnityEngine.UI;

public class Level
{
    public GameObject paddle, ball, bottom, leftWall, light, music;
    public GameObject[] bricks;
    public Text hud;

    // The scene names in build order, the prefabs in Resources, then the scene "Level 1".
    public static Level Build(int brickCount = 4)
    {
        // Must come before LoadLevel, which looks the name up in this array; a name not found
        // gives index -1 and nothing loads.
        Engine.Scenes = new[] { "Main Menu", "Level 1", "Level 2", "Level 3", "Lose" };
        Application.LoadLevel("Level 1");
        // LoadLevel only marks the scene as pending, and this zero-second frame applies it,
        // removing every object that was not kept. The level's objects are made after it, so the
        // load cannot remove them.
        Engine.Frame(0);

        // The smoke is made in the scene and then moved into Resources, so it becomes a prefab.
        // Every brick built below shares this one object as its smoke.
        var smoke = new GameObject("Smoke");
        smoke.AddComponent<ParticleSystem>();
        Resources.Add("Smoke", smoke);
        Pickup<Wide>("Widder", "Widder");
        Pickup<ExtraBall>("ExtraBall", "ExtraBall");
        Pickup<Pepper>("Moon", "Pepper");
        Pickup<Narrow>("Narrow", "Narrow");
        Pickup<Fog>("Fog", "Fog");
        Pickup<ExtraLife>("ExtraLife", "ExtraLife");
        Pickup<Sun>("Sun", "Sun");
        Pickup<Star>("Star", "Star");
        Pickup<Cross>("Cross", "Cross");
        // hits runs 0, 1, 2. For hits 1 this makes the pickup prefab "1 hitExtraLine", whose
        // lineName names the prefab "1 hitLine", a Breakable brick with one hit sprite; hits 0
        // gives a brick with none.
        for (int hits = 0; hits < 3; hits++)
        {
            Pickup<ExtraLine>(hits + " hitExtraLine", hits + " hitExtraLine").lineName = hits + " hitLine";
            Resources.Add(hits + " hitLine", AddBrick(Make(hits + " hitLine", "Breakable"), hits, smoke).gameObject);
        }
        Resources.Add("Ball", BallObject());

        var level = new Level();
        new GameObject("Level Manager").AddComponent<Level_Manager>();
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        camera.AddComponent<cameraFocus>();
        level.light = new GameObject("Directional Light") { tag = "Light" };
        level.light.AddComponent<Light>();
        level.music = new GameObject("Music") { tag = "music" };
        var hud = new GameObject("HUD");
        level.hud = hud.AddComponent<Text>();
        hud.AddComponent<ShowText>();
        level.paddle = Make("Paddle", "Paddle", 8, 0.5f);
        level.paddle.transform.localScale = new Vector3(.16f, .26f, 1);
        level.paddle.AddComponent<Paddle>();
        level.ball = BallObject();
        level.bottom = Make("Bottom", "Base_Collider", 8, -1);
        level.bottom.AddComponent<Base_Collider>();
        level.leftWall = Make("Left wall", "WallLeft", 0, 5);
        Make("Right wall", "WallRight", 16, 5);
        Make("Top wall", "WallTopLeft", 8, 10);
        // With the default of 4, bricks sit at x 3, 6, 9 and 12 on y 8, each with two hit sprites;
        // a brickCount of 0 gives an empty array.
        level.bricks = new GameObject[brickCount];
        for (int i = 0; i < brickCount; i++)
            level.bricks[i] = AddBrick(Make("Brick " + (i + 1), "Breakable", 3 + 3 * i, 8), 2, smoke).gameObject;
        return level;
    }

    /// <summary>
    /// Every object gets a Collider2D. Engine.Contact looks it up for Physics2D's ignore list, and
    /// Trigger hands it to the other side.
    /// </summary>
    public static GameObject Make(string name, string tag, float x = 0, float y = 0)
    {
        var gameObject = new GameObject(name) { tag = tag };
        gameObject.transform.position = new Vector3(x, y, 0);
        gameObject.AddComponent<Collider2D>();
        return gameObject;
    }

    // A prefab in Resources: a falling pickup with its script.
    static T Pickup<T>(string name, string tag) where T : Component, new()
    {
        // The prefab is still in the scene while its components are added, so their Awake runs,
        // and Resources.Add then takes it out.
        var prefab = Make(name, tag);
        prefab.AddComponent<PowerUpDrop>().speed = 2;
        var script = prefab.AddComponent<T>();
        Resources.Add(name, prefab);
        return script;
    }

    // A brick with blank hit sprites, the smoke prefab and an 11-slot pickAbleObj.
    public static Brick AddBrick(GameObject gameObject, int hitSprites, GameObject smoke)
    {
        gameObject.AddComponent<SpriteRenderer>().color = new Color(0.2f, 0.6f, 1, 1);
        var brick = gameObject.AddComponent<Brick>();
        brick.hitSprites = new Sprite[hitSprites];
        for (int i = 0; i < hitSprites; i++) brick.hitSprites[i] = new Sprite { name = "hit " + (i + 1) };
        brick.smokePartical = smoke;
        brick.pickAbleObj = new GameObject[11];
        return brick;
    }

    static GameObject BallObject()
    {
        var ball = Make("Ball", "Ball");
        ball.AddComponent<Rigidbody2D>();
        ball.AddComponent<Renderer>();
        var script = ball.AddComponent<Ball>();
        // The Renderer's material starts null. The two materials are told apart by name, as the
        // tests check.
        script.mainColor = new Material { name = "main" };
        script.changeColor = new Material { name = "fog" };
        return ball;
    }
}
