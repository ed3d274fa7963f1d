/*
 * Checks game rules against a simulated engine. Each test builds a level, sets shared statics such
 * as the paddle width step or lifes, and feeds in input, triggers or collisions. It then steps
 * frames and asserts on positions, scale, counts, score and the loaded scene. Pickups come from
 * Resources through the base class's Catch, which needs a level with a paddle. All state lives in
 * statics reset by the base constructor, which is why tests run one at a time.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The rules and branches that the jobs rest on.
public class RuleTests : SceneTest
{
    /// <summary>
    /// The first frame runs before the mouse is moved and puts the paddle at the step's minimum x.
    /// Moving the mouse to the screen's right edge then gives the maximum.
    /// </summary>
    [Theory]
    [InlineData(-2, 2.0f, 14.1f)]
    [InlineData(-1, 2.1f, 14f)]
    [InlineData(0, 2.2f, 13.9f)]
    [InlineData(1, 2.3f, 13.8f)]
    [InlineData(2, 2.5f, 13.6f)]
    public void EachPaddleWidthStepHasItsOwnBounds(int step, float min, float max)
    {
        var level = Level.Build();
        Paddle.pickUp = step;
        Frame();
        Assert.Equal(min, level.paddle.transform.position.x);
        Input.mousePosition = new Vector3(Screen.width, 0, 0);
        Frame();
        Assert.Equal(max, level.paddle.transform.position.x);
    }

    /// <summary>
    /// A step of 4 is held at 3 and -5 at -3. Each frame adds 23 or -23 to the score, so two frames
    /// give 46 or -46. With the mouse at mid-screen the paddle sits at x 8.
    /// </summary>
    [Theory]
    [InlineData(4, 3, 23)]
    [InlineData(-5, -3, -23)]
    public void AWidthStepBeyondThreeIsPinnedAndMovesTheScoreEachFrame(int step, int pinned, int perFrame)
    {
        var level = Level.Build();
        Paddle.pickUp = step;
        Input.mousePosition = new Vector3(Screen.width / 2, 0, 0);
        Frame();
        Frame();
        Assert.Equal(pinned, Paddle.pickUp);
        Assert.Equal(2 * perFrame, ShowText.score);
        Assert.Equal(8, level.paddle.transform.position.x);
    }

    [Fact]
    public void TheWidthStepCarriesIntoTheNextLevelAndTheThirdStepStillFollowsTheMouse()
    {
        var level = Level.Build();
        Frame();
        // Two catches in this level and one after the rebuild reach step 3, so pickUp survives
        // Level.Build. Step 3's right bound, 13.6, equals step 2's.
        for (int i = 0; i < 2; i++) Catch(level, "Widder");
        level = Level.Build();
        Catch(level, "Widder");
        Assert.Equal(3, Paddle.pickUp);
        Input.mousePosition = new Vector3(Screen.width, 0, 0);
        Frame();
        Assert.Equal(13.6f, level.paddle.transform.position.x);
    }

    [Fact]
    public void WideAndNarrowStopAtTheirWidthBounds()
    {
        var level = Level.Build();
        Frame();
        // The third Widder catch leaves step 2, scale .2 and score 100. Four of the five Narrow
        // catches move from 2 down to -2, giving scale .12 and score -100, which fits 50 points
        // per step moved.
        for (int i = 0; i < 3; i++) Catch(level, "Widder");
        Assert.Equal(.2f, level.paddle.transform.localScale.x, 4);
        Assert.Equal((2, 100), (Paddle.pickUp, ShowText.score));
        for (int i = 0; i < 5; i++) Catch(level, "Narrow");
        Assert.Equal(.12f, level.paddle.transform.localScale.x, 4);
        Assert.Equal((-2, -100), (Paddle.pickUp, ShowText.score));
    }

    [Fact]
    public void AtMostThreeBallsAndOnlyTheLastOneCostsALife()
    {
        var level = Level.Build();
        Frame();
        for (int i = 0; i < 3; i++) Catch(level, "ExtraBall");
        Assert.Equal(3, Ball.ballCount);
        Assert.Equal(3, Balls().Length);
        var extra = Balls()[2];
        // The third ball is lost to the bottom while others remain. It is destroyed and costs no
        // life.
        Engine.Trigger(extra, level.bottom);
        Frame();
        Assert.False(extra);
        Assert.Equal((2, 5), (Ball.ballCount, ShowText.lifes));
        // Cross with two balls leaves one and takes no life.
        Catch(level, "Cross");
        Assert.Equal((1, 5), (Ball.ballCount, ShowText.lifes));
        Assert.Single(Balls());
        Input.Release(0);
        Frame();
        // Cross with a single ball costs a life and clears hasStarted. Losing that last ball then
        // costs another life, and the ball object is kept.
        Catch(level, "Cross");
        Assert.Equal(4, ShowText.lifes);
        Assert.False(Ball.hasStarted);
        var last = Balls()[0];
        Engine.Trigger(last, level.bottom);
        Frame();
        Assert.Equal(3, ShowText.lifes);
        Assert.True(last);
    }

    [Fact]
    public void GameOverComesBelowZeroLifesNotAtZero()
    {
        var level = Level.Build();
        Frame();
        ShowText.lifes = 1;
        // At 1 life, a loss drops lifes to 0 and Level 1 stays loaded. Only the next loss, going
        // below zero, loads Lose.
        Engine.Trigger(level.ball, level.bottom);
        Frame();
        Frame();
        Assert.Equal(0, ShowText.lifes);
        Assert.Equal("Level 1", Engine.LoadedScene);
        Engine.Trigger(level.ball, level.bottom);
        Frame();
        Assert.Equal("Lose", Engine.LoadedScene);
    }

    [Fact]
    public void EscapeIsIgnoredWhilePaused()
    {
        Level.Build();
        new GameObject("Menu").AddComponent<MainMenu>().pauseText = new GameObject("Pause text");
        Frame();
        // The first Press(1) pauses, and Escape with Jump is ignored. After the second Press(1),
        // Jump alone loads Main Menu.
        Input.Press(1);
        Frame();
        Input.PressKey(KeyCode.Escape);
        Input.PressButton("Jump");
        Frame();
        Assert.Equal("Level 1", Engine.LoadedScene);
        Input.Press(1);
        Frame();
        Input.PressButton("Jump");
        Frame();
        Assert.Equal("Main Menu", Engine.LoadedScene);
    }

    [Fact]
    public void OnlyBreakableBricksTakeHitsAndAnExtraLineCountsItsBricks()
    {
        var level = Level.Build(1);
        var wall = Level.Make("Unbreakable", "Unbreakable", 14, 8);
        wall.AddComponent<Brick>();
        Frame();
        // The wall carries a Brick but is tagged Unbreakable. Hitting it scores nothing and leaves
        // breakableCount at 1.
        Engine.Collide(level.ball, wall);
        Assert.Equal(0, ShowText.score);
        Assert.Equal(1, Brick.breakableCount);
        Catch(level, "0 hitExtraLine");
        Assert.Equal(2, Brick.breakableCount);
        // Three hits on the first brick do not finish the level while the added line remains.
        // Breaking the clone as well loads Level 2.
        for (int hit = 0; hit < 3; hit++) Engine.Collide(level.ball, level.bricks[0]);
        Frame();
        Assert.Equal("Level 1", Engine.LoadedScene);
        Engine.Collide(level.ball, Engine.Objects.Single(o => o.name == "0 hitLine(Clone)"));
        Frame();
        Assert.Equal("Level 2", Engine.LoadedScene);
    }

    [Fact]
    public void BrokenBricksSometimesDropAPickupFromResources()
    {
        var level = Level.Build(0);
        var smoke = (GameObject)Resources.Load("Smoke");
        // Thirty breakable bricks drop between 1 and 29 pickups, so some bricks drop and some
        // don't. Each drop, with "(Clone)" stripped from its name, must load from Resources.
        var bricks = Enumerable.Range(0, 30).Select(i => Level.AddBrick(Level.Make("Brick", "Breakable", i, 8), 0, smoke).gameObject).ToList();
        Frame();
        bricks.ForEach(brick => Engine.Collide(level.ball, brick));
        var drops = Engine.Objects.Where(o => o.GetComponent<PowerUpDrop>()).ToList();
        Assert.InRange(drops.Count, 1, 29);
        Assert.All(drops, drop => Assert.True(Resources.Load(drop.name.Replace("(Clone)", ""))));
    }

    [Fact]
    public void TheEndlessRunAlsoEndsWhenABrickNearsTheBottom()
    {
        var level = Level.Build(0);
        Engine.Scenes = new[] { "Main Menu", "Level 1", "InfiniteLose" };
        // The brick sits 0.8 to the right of the bottom object at its height. The scene list is
        // set first so that InfiniteLose exists to load.
        JobTests.EndlessBrick(level.bottom.transform.position.x + 0.8f, level.bottom.transform.position.y);
        Frame();
        Frame();
        Assert.Equal("InfiniteLose", Engine.LoadedScene);
    }
}
