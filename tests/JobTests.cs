using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Cloud.Analytics;
using UnityEngine.UI;
using Xunit;

// One test for each job of shared/JOBS.md, in its order.
public class JobTests : SceneTest
{
    [Fact]
    public void PaddleFollowsTheMouse()
    {
        var level = Level.Build();
        // Screen.width is 800 unless changed, so x 200 is a quarter of it. The expected x 4 is a
        // quarter of the 16 units between the walls that Level.Build puts at x 0 and 16, and y
        // stays at the paddle's 0.5.
        Input.mousePosition = new Vector3(200, 300, 0);
        Frame();
        Assert.Equal(new Vector3(4, 0.5f, 0), level.paddle.transform.position);
    }

    [Fact]
    public void BallRidesThePaddleLaunchesOnReleaseAndBounces()
    {
        var level = Level.Build();
        Input.mousePosition = new Vector3(400, 0, 0);
        Frame();
        Assert.Equal(new Vector3(8.5f, 0.77f, 0), level.ball.transform.position);
        var body = level.ball.GetComponent<Rigidbody2D>();
        // A release counts as mouse-button-up only during the next frame, because Input is cleared
        // at the end of every frame.
        Input.Release(0);
        Frame();
        Assert.Equal(new Vector2(1.5f, 5), body.velocity);
        Engine.Collide(level.ball, level.leftWall);
        Assert.Equal(1.64f, body.velocity.x, 4);
        Assert.Equal(.003f, body.gravityScale);
        Engine.Collide(level.ball, level.paddle);
        Assert.Equal(-0.01f, body.gravityScale);
        var renderer = level.ball.GetComponent<Renderer>();
        Assert.Equal("main", renderer.material.name);
        Fog.fogEnable = true;
        Frame();
        Assert.Equal("fog", renderer.material.name);
    }

    [Fact]
    public void BricksScoreBreakIntoSmokeAndTheLastLoadsTheNextLevel()
    {
        var level = Level.Build(2);
        Frame();
        var brick = level.bricks[0];
        Engine.Collide(level.ball, brick);
        Assert.Equal(11, ShowText.score);
        Assert.Equal("hit 1", brick.GetComponent<SpriteRenderer>().sprite.name);
        // Two more hits are expected to break it. A destroy only takes effect at the end of a
        // frame, so the frame after is needed before the brick reads as false.
        Engine.Collide(level.ball, brick);
        Engine.Collide(level.ball, brick);
        Frame();
        Assert.False(brick);
        Assert.Equal(56, ShowText.score);
        // Removal only flags the brick's components, so its colour from Level.AddBrick, (0.2, 0.6,
        // 1, 1), can still be read and compared with the live ParticleSystem's startColor.
        Assert.Equal(brick.GetComponent<SpriteRenderer>().color, Object.FindObjectOfType<ParticleSystem>().startColor);
        Assert.Equal("Level 1", Engine.LoadedScene);
        Input.Release(0);
        Frame();
        Fog.fogEnable = true;
        // Three hits on bricks[1] with the fog on. The fog and Ball.hasStarted are expected off at
        // once, but the scene change only after the frame.
        for (int hit = 0; hit < 3; hit++) Engine.Collide(level.ball, level.bricks[1]);
        Assert.False(Fog.fogEnable);
        Assert.False(Ball.hasStarted);
        Frame();
        Assert.Equal("Level 2", Engine.LoadedScene);
    }

    [Fact]
    public void FogLetsTheBallPassAndBreaksBricksByDistance()
    {
        var level = Level.Build(2);
        var wall = Level.Make("Unbreakable", "Unbreakable", 14, 3);
        wall.AddComponent<Brick>();
        Frame();
        Catch(level, "Fog");
        Assert.True(Fog.fogEnable);
        Engine.Collide(level.ball, level.bricks[0]);
        Assert.Equal(0, ShowText.score);
        Input.Release(0);
        Frame();
        // The ball is placed 0.3 to the right of bricks[0] at (3, 8), with no collision sent, and
        // that brick is expected gone after one frame.
        level.ball.transform.position = level.bricks[0].transform.position + new Vector3(0.3f, 0, 0);
        Frame();
        Assert.False(level.bricks[0]);
        Assert.Equal(56, ShowText.score);
        // The ball is put on the wall at (14, 3). bricks[1] at (6, 8) is about 9.4 away and is
        // expected to stay.
        level.ball.transform.position = wall.transform.position;
        Frame();
        Assert.False(wall);
        Assert.True(level.bricks[1]);
    }

    [Fact]
    public void TheLastBallAtTheBottomCostsALifeAndResetsTheLevelState()
    {
        var level = Level.Build();
        Frame();
        Catch(level, "Widder");
        Catch(level, "Moon");
        Fog.fogEnable = true;
        Input.Release(0);
        Frame();
        // The ball in play triggers the bottom. It is expected to survive, the level state to
        // reset and the HUD to show one life fewer.
        Engine.Trigger(level.ball, level.bottom);
        Frame();
        Assert.True(level.ball);
        Assert.False(Ball.hasStarted);
        Assert.False(Fog.fogEnable);
        Assert.Equal(0, Paddle.pickUp);
        Assert.Equal(new Vector3(.16f, .26f, 1), level.paddle.transform.localScale);
        Assert.Equal(new Color(1, 1, 1, 1), level.light.GetComponent<Light>().color);
        Assert.Equal("Lifes: 4    Score: 18    High Score: 50", level.hud.text);
        var star = (GameObject)Object.Instantiate(Resources.Load("Star"), level.bottom.transform.position, Quaternion.identity);
        Engine.Trigger(star, level.bottom);
        Frame();
        Assert.False(star);
        ShowText.lifes = 0;
        Engine.Trigger(level.ball, level.bottom);
        Frame();
        Assert.Equal("Lose", Engine.LoadedScene);
        Assert.False(level.music.activeSelf);
        Assert.Equal(0, ShowText.score);
        Assert.Equal(5, ShowText.lifes);
    }

    [Fact]
    public void AScoreAboveTheBestIsSavedAndShown()
    {
        // The saved best starts at 100. The first Star is expected to leave it unchanged and the
        // second to raise it to 184.
        PlayerPrefs.SetInt("highScore", 100);
        var level = Level.Build();
        Frame();
        Catch(level, "Star");
        Assert.Equal(100, PlayerPrefs.GetInt("highScore"));
        Catch(level, "Star");
        Assert.Equal(184, PlayerPrefs.GetInt("highScore"));
        var board = new GameObject("High score");
        var text = board.AddComponent<Text>();
        var highScore = board.AddComponent<HighScore>();
        Frame();
        Assert.Equal("High Score: 184", text.text);
        highScore.Reset();
        Assert.Equal(0, PlayerPrefs.GetInt("highScore"));
    }

    [Fact]
    public void PickupsFallAndActWhenThePaddleCatchesThem()
    {
        var level = Level.Build();
        Frame();
        // A Star copy starts at y 5 with the fall speed of 2 that Level.Pickup sets. The test
        // expects the 0.5 s frame to bring it down 1 unit, to y 4.
        var star = (GameObject)Object.Instantiate(Resources.Load("Star"), new Vector3(8, 5, 0), Quaternion.identity);
        Frame(0.5f);
        Assert.Equal(4, star.transform.position.y, 4);
        Catch(level, "ExtraBall");
        Assert.Equal(2, Ball.ballCount);
        Assert.Equal(new Vector2(2, 5), Balls()[1].GetComponent<Rigidbody2D>().velocity);
        Catch(level, "ExtraLife");
        Assert.Equal(6, ShowText.lifes);
        Catch(level, "1 hitExtraLine");
        // Instantiate names a copy after its source plus "(Clone)", and Single requires exactly
        // one such line in the scene.
        var line = Engine.Objects.Single(o => o.name == "1 hitLine(Clone)");
        Assert.Equal(new Vector3(1.64f, 0, 0), line.transform.position);
        Catch(level, "Widder");
        Assert.Equal(.18f, level.paddle.transform.localScale.x, 4);
        Assert.Equal(1, Paddle.pickUp);
        Catch(level, "Narrow");
        Assert.Equal(.16f, level.paddle.transform.localScale.x, 4);
        Assert.Equal(0, Paddle.pickUp);
        Assert.Equal(0, ShowText.score);
        var light = level.light.GetComponent<Light>();
        Catch(level, "Moon");
        Assert.Equal(new Color(0, 0, 0, 1), light.color);
        Catch(level, "Sun");
        Assert.Equal(new Color(1, 1, 1, 1), light.color);
        Catch(level, "Star");
        Assert.Equal(-32 + 11 + 92, ShowText.score);
        Catch(level, "Cross");
        Assert.Equal(1, Ball.ballCount);
        Assert.Single(Balls());
        Assert.Equal(6, ShowText.lifes);
    }

    [Fact]
    public void EndlessFieldScrollsGrowsAndEndsWhenABrickReachesThePaddle()
    {
        // Build(0) makes no bricks. The new scene list keeps "Level 1" at index 1, where Build's
        // load left loadedLevel, and puts "InfiniteLose" at 2 so that it can be loaded.
        var level = Level.Build(0);
        Engine.Scenes = new[] { "Main Menu", "Level 1", "InfiniteLose" };
        var infinite = new GameObject("Field").AddComponent<Infinite>();
        var portions = new GameObject[5];
        for (int i = 0; i < portions.Length; i++)
        {
            portions[i] = new GameObject("Portion " + (i + 2));
            portions[i].SetActive(false);
        }
        (infinite.portion2, infinite.portion3, infinite.portion4, infinite.portion5, infinite.portion6) =
            (portions[0], portions[1], portions[2], portions[3], portions[4]);
        var brick = EndlessBrick(8, 8);
        Frame(1);
        Assert.Equal(-0.0003f, infinite.transform.position.y, 6);
        Frame(120);
        Assert.True(portions[0].activeSelf);
        Assert.False(portions[1].activeSelf);
        Frame(500);
        Assert.All(portions, p => Assert.True(p.activeSelf));
        Engine.Collide(level.ball, brick);
        Assert.Equal(11, ShowText.score);
        Engine.Collide(level.ball, brick);
        Frame();
        Assert.False(brick);
        Assert.Equal(45, ShowText.score);
        Assert.Equal("Level 1", Engine.LoadedScene);
        // A second endless brick goes at the paddle's x and y 1.2, just above the paddle at y 0.5.
        // Two frames pass before InfiniteLose is expected.
        EndlessBrick(level.paddle.transform.position.x, 1.2f);
        Frame();
        Frame();
        Assert.Equal("InfiniteLose", Engine.LoadedScene);
    }

    /// <summary>
    /// Needs Level.Build first, because it loads the Smoke prefab that Build adds to Resources;
    /// without it, smokePartical is null.
    /// </summary>
    internal static GameObject EndlessBrick(float x, float y)
    {
        var gameObject = Level.Make("Endless brick", "Breakable", x, y);
        gameObject.AddComponent<SpriteRenderer>();
        var brick = gameObject.AddComponent<BrickInfinite>();
        brick.hitSprites = new[] { new Sprite() };
        brick.smokePartical = (GameObject)Resources.Load("Smoke");
        brick.pickAbleObj = new GameObject[7];
        return gameObject;
    }

    [Fact]
    public void MenuButtonsLoadLevelsGrantLivesOpenTheStoreAndToggleSound()
    {
        var level = Level.Build(2);
        ManyScenes();
        var manager = Object.FindObjectOfType<Level_Manager>();
        Frame();
        Assert.Equal(ScreenOrientation.AutoRotation, Screen.orientation);
        Assert.True(Screen.autorotateToPortrait && Screen.autorotateToPortraitUpsideDown);
        manager.ExtraLifes();
        Assert.InRange(ShowText.lifes, 6, 9);
        manager.Rate();
        var rate = Engine.OpenedURL;
        manager.Pro();
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", rate);
        Assert.StartsWith("https://play.google.com/store/apps/details?id=", Engine.OpenedURL);
        Assert.NotEqual(rate, Engine.OpenedURL);
        manager.BackgroundSound();
        // The sound toggle is expected to show in AudioListener.pause only after a frame.
        Frame();
        Assert.True(AudioListener.pause);
        manager.BackgroundSound();
        Frame();
        Assert.False(AudioListener.pause);
        // RandomChoose is expected to clear Brick.breakableCount at once and to load a level at
        // the end of the frame. Application.LoadLevel ignores any index not in Engine.Scenes, so
        // the range 10 to 43 can only hold when the scene list set up above is that long.
        manager.RandomChoose();
        Assert.Equal(0, Brick.breakableCount);
        Frame();
        Assert.InRange(Application.loadedLevel, 10, 43);
        Brick.breakableCount = 2;
        manager.LoadLevel("Level 3");
        Assert.Equal(0, Brick.breakableCount);
        Assert.Equal(5, ShowText.lifes);
        Frame();
        Assert.Equal("Level 3", Engine.LoadedScene);
    }

    [Fact]
    public void RightButtonPausesAndResumesAndEscapeLeavesToTheMenu()
    {
        var level = Level.Build();
        var pauseText = new GameObject("Pause text");
        new GameObject("Menu").AddComponent<MainMenu>().pauseText = pauseText;
        Frame();
        Assert.False(pauseText.activeSelf);
        Input.Press(1);
        Frame();
        // timeScale is expected to read 0 after one frame, but the pause text, the disabled paddle
        // and the paused sound only after the next frame.
        Assert.Equal(0, Time.timeScale);
        Frame();
        Assert.True(pauseText.activeSelf);
        Assert.False(level.paddle.GetComponent<Paddle>().enabled);
        Assert.True(AudioListener.pause);
        Input.Press(1);
        Frame();
        Assert.Equal(1, Time.timeScale);
        Assert.False(pauseText.activeSelf);
        Assert.True(level.paddle.GetComponent<Paddle>().enabled);
        Input.Release(0);
        ShowText.lifes = 2;
        Brick.breakableCount = 7;
        Fog.fogEnable = true;
        Frame();
        Input.PressKey(KeyCode.Escape);
        Frame();
        Assert.Equal("Main Menu", Engine.LoadedScene);
        Assert.False(Ball.hasStarted || Fog.fogEnable);
        Assert.Equal(5, ShowText.lifes);
        Assert.Equal(0, Brick.breakableCount);
    }

    [Fact]
    public void StartedLevelsShowOnlyTheirOwnButtonsInTheMenus()
    {
        var control = new GameObject("Level 12").AddComponent<GameControl>();
        (control.code, control.levelNumber) = ("Level12", 12);
        Frame();
        Assert.Equal(12, PlayerPrefs.GetInt("Level12"));
        // Level02 holds 3, not 2, and its button is not among those expected to show; Level01,
        // Level23 and Level35 each hold their own number.
        PlayerPrefs.SetInt("Level01", 1);
        PlayerPrefs.SetInt("Level02", 3);
        PlayerPrefs.SetInt("Level23", 23);
        PlayerPrefs.SetInt("Level35", 35);
        var unlocker = new GameObject("Menu 1").AddComponent<Unlocker>();
        // Each public GameObject field of the four menus gets an inactive button named after the
        // field, 35 in all, and only four of them are expected to become active.
        var buttons = new Component[] { unlocker, new GameObject("Menu 2").AddComponent<UnlockerTwo>(),
            new GameObject("Menu 3").AddComponent<UnlockerThree>(), new GameObject("Menu 4").AddComponent<UnlockerFour>() }
            .SelectMany(menu => menu.GetType().GetFields().Where(f => f.FieldType == typeof(GameObject)).Select(field =>
            {
                var button = new GameObject(field.Name);
                button.SetActive(false);
                field.SetValue(menu, button);
                return button;
            })).ToList();
        Frame();
        Assert.Equal(35, buttons.Count);
        Assert.Equal(new[] { "levelOne", "levelTwelve", "levelTwentyThree", "levelThirtyFive" },
            buttons.Where(b => b.activeSelf).Select(b => b.name));
        Ball.hasStarted = true;
        unlocker.ballFalse();
        Assert.False(Ball.hasStarted);
        new GameObject("Delete prefs").AddComponent<DeletePrefs>();
        Frame();
        Assert.Equal(0, PlayerPrefs.GetInt("Level12"));
    }

    [Fact]
    public void AdButtonsShowAnAdGrantLivesLoadALevelAndRecordATransaction()
    {
        ManyScenes();
        var close = new GameObject("Close").AddComponent<AdManager>();
        close.levelLoad = "Level 3";
        var again = new GameObject("Play again").AddComponent<AdManagerTwo>();
        new GameObject("Ad").AddComponent<ShowAd>();
        new GameObject("Analytics").AddComponent<UnityAnalyticsIntegration>();
        Frame();
        Assert.Equal(1, Advertisement.Shown);
        Assert.Equal("YOUR_PROJECT_ID", UnityAnalytics.ProjectId);
        Brick.breakableCount = 3;
        close.ShowAd();
        Assert.Equal(2, Advertisement.Shown);
        Assert.InRange(ShowText.lifes, 6, 9);
        Assert.Equal(0, Brick.breakableCount);
        Frame();
        Assert.Equal("Level 3", Engine.LoadedScene);
        ShowText.lifes = 5;
        again.ShowAd();
        Assert.InRange(ShowText.lifes, 6, 9);
        Frame();
        Assert.InRange(Application.loadedLevel, 10, 43);
        Assert.Equal(new[] { 0.5m, 0.05m }, UnityAnalytics.Transactions.Select(t => t.amount));
        // With Filled false, isReady gives false. Both buttons are still expected to load their
        // level and grant lives, so two grants of 1 to 4 on 5 lives give 7 to 13, but no further
        // ad is shown.
        Advertisement.Filled = false;
        ShowText.lifes = 5;
        close.ShowAd();
        Frame();
        Assert.Equal("Level 3", Engine.LoadedScene);
        again.ShowAd();
        Frame();
        Assert.InRange(Application.loadedLevel, 10, 43);
        Assert.InRange(ShowText.lifes, 7, 13);
        Assert.Equal(3, Advertisement.Shown);
    }

    [Fact]
    public void CameraGetsAnOrthographicProjectionOfSizeAndAspect()
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        var lens = camera.AddComponent<Camera>();
        camera.AddComponent<cameraFocus>();
        Frame();
        // Ortho's m00 is 2 / (right - left), so this expects a view 10 × 1.33333 units wide.
        Assert.Equal(2 / (10 * 1.33333f), lens.projectionMatrix.m00, 5);
        var adjust = camera.AddComponent<ScreenAdjust>();
        (adjust.orthographicSize, adjust.aspect) = (4, 2);
        Frame();
        var matrix = lens.projectionMatrix;
        // Size 4 and aspect 2 give a height of 2 × 4 = 8 and a width of 8 × 2 = 16, so m11 = 2 / 8
        // and m00 = 2 / 16. An m03 and m13 of 0 mean the view is centred on 0.
        Assert.Equal((1 / 8f, 1 / 4f, 0f, 0f), (matrix.m00, matrix.m11, matrix.m03, matrix.m13));
        Assert.Equal(-2 / (1000 - 0.3f), matrix.m22, 6);
        Assert.Equal(1, matrix.m33);
    }

    [Fact]
    public void SceneEffectsFollowTheirSchedules()
    {
        Engine.Scenes = new[] { "Main Menu", "Level 1" };
        var eyes = new GameObject("Eyes").AddComponent<Renderer>();
        eyes.gameObject.AddComponent<Eyes>();
        var hidden = new GameObject("Hidden").AddComponent<Renderer>();
        hidden.enabled = false;
        hidden.gameObject.AddComponent<visibility>();
        var spinner = new GameObject("Spinner");
        spinner.AddComponent<Rotation>().multiplay = 30;
        var background = new GameObject("Background").AddComponent<Background>();
        var keeper = new GameObject("Keeper").AddComponent<DontDestoryOnLoad>();
        // Frames of 0, 1, 1 and 2 s bring the time to 4 s, and the expected spin of 120 degrees is
        // 30 × 4.
        Frame(0);
        Frame(1);
        Assert.False(eyes.enabled);
        Frame(1);
        Assert.True(eyes.enabled);
        Frame(2);
        Assert.False(eyes.enabled);
        Assert.Equal(new Vector3(120, 0, 0), spinner.transform.eulerAngles);
        Assert.False(hidden.enabled);
        Frame(96);
        Assert.True(hidden.enabled);
        Assert.True(background.gameObject.activeSelf);
        background.DestoryObject();
        Assert.False(background.gameObject.activeSelf);
        // Loading removes every object that was not kept, so the spinner goes. The keeper is
        // expected to survive, and a second Keeper made after the load to be destroyed.
        Application.LoadLevel("Level 1");
        Frame();
        var copy = new GameObject("Keeper").AddComponent<DontDestoryOnLoad>();
        Frame();
        Assert.False(copy.gameObject);
        Assert.True(keeper.gameObject);
        Assert.False(spinner);
    }
}
