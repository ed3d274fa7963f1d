// Plays one level with scripted input, as a player would: every figure printed is computed by
// the scripts in src/ on the engine stand-in.
using System;
using UnityEngine;

static class Program
{
    static void Main()
    {
        var level = Level.Build();
        var paddle = level.paddle;
        var ball = level.ball;

        // One frame, then what it did and the HUD as the scripts left them.
        void Step(Func<string> what)
        {
            Engine.Frame(0.02f);
            Console.WriteLine($"{what(),-46} paddle x {paddle.transform.position.x,5:0.00}  {level.hud.text}  [{Engine.LoadedScene}]");
        }

        Console.WriteLine("Scene: " + Engine.LoadedScene);
        foreach (var x in new[] { 0, 200, 400, 600, 800 })
        {
            Input.mousePosition = new Vector3(x, 300, 0);
            Step(() => $"mouse at x {x} of {Screen.width}");
        }
        Input.Release(0);
        Step(() => "released: velocity " + ball.GetComponent<Rigidbody2D>().velocity);
        bool caught = false, lost = false;
        foreach (var brick in level.bricks)
        {
            if (brick == level.bricks[^1] && !lost)
            {
                Engine.Trigger(ball, level.bottom);
                Step(() => "ball reached the bottom");
                Input.Release(0);
                Step(() => "ball launched again");
                lost = true;
            }
            while (brick)
            {
                Engine.Collide(ball, brick);
                Step(() => brick ? brick.name + " hit" : brick.name + " broken");
                var pickup = UnityEngine.Object.FindObjectOfType<PowerUpDrop>();
                if (pickup && !caught)
                {
                    Step(() => pickup.gameObject.name + " falls to y " + pickup.transform.position.y.ToString("0.00"));
                    Engine.Trigger(pickup.gameObject, paddle);
                    Step(() => "paddle caught " + pickup.gameObject.name);
                    caught = true;
                }
            }
        }
        Console.WriteLine("Scene: " + Engine.LoadedScene);
    }
}
