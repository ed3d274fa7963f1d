using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from an empty engine with the scripts' shared statics at their starting values.
public abstract class SceneTest
{
    protected SceneTest()
    {
        Engine.Reset();
        Ball.hasStarted = false;
        Ball.ballCount = 1;
        Ball.ball = null;
        Brick.breakableCount = 0;
        Fog.fogEnable = false;
        Paddle.pickUp = 0;
        Paddle.paddle = null;
        ShowText.lifes = 5;
        ShowText.score = 0;
        ShowText.highScore = 0;
        MainMenu.pauseActive = false;
        Level_Manager.bckSnd = false;
        DontDestoryOnLoad.dontDestory = null;
    }

    protected static void Frame(float seconds = 0.02f) => Engine.Frame(seconds);

    // 44 scenes in build order, so that the random levels 10 to 43 exist; "Level 1" stays at 1.
    protected static void ManyScenes() => Engine.Scenes = Enumerable.Range(0, 44).Select(i => "Level " + i).ToArray();

    // A pickup from Resources, dropped at the paddle and caught by it.
    protected static GameObject Catch(Level level, string prefab)
    {
        var pickup = (GameObject)Object.Instantiate(Resources.Load(prefab), level.paddle.transform.position, Quaternion.identity);
        Frame();
        Engine.Trigger(pickup, level.paddle);
        Frame();
        return pickup;
    }

    protected static GameObject[] Balls() => Engine.Objects.Where(o => o.tag == "Ball").ToArray();
}
