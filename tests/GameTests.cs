/*
 * These tests feed commands to Program.Run as standard input would and check the returned state
 * line or the captured console output. xUnit makes a new GameTests for each test, so the
 * constructor redirects Console into log and rebuilds the scene every time. The keypad's verdicts
 * are read from log because the state line shows only the slots.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// One class: the scene and standard output are shared, so the tests run one at a time.
public class GameTests
{
    readonly StringWriter log = new StringWriter();

    public GameTests()
    {
        Console.SetOut(log);
        Program.Build();
    }

    /// <summary>
    /// Runs the commands in order and returns only the last state line.
    /// </summary>
    static string Run(params string[] commands)
    {
        string state = null;
        Array.ForEach(commands, c => state = Program.Run(c));
        return state;
    }

    [Fact]
    public void KeypadReportsAWrongGuessThenAcceptsThePassword()
    {
        Assert.Contains("slots _ _ _ _", Run("click 4", "click 7", "click 3", "click 1", "click Guess"));
        Assert.Contains("4 7 3 1  △ 1个   ○ 2个", log.ToString());
        Run("click 4", "click 3", "click 7", "click 8", "click Guess");
        Assert.Contains("正确", log.ToString());
    }

    [Fact]
    public void KeypadIgnoresAnEarlyGuessAndAFifthDigit()
    {
        Assert.Contains("slots 4 3 7 _", Run("click 4", "click 3", "click 7", "click Guess"));
        Assert.Contains("slots 4 3 7 1", Run("click 1", "click 2"));
        Assert.DoesNotContain("△", log.ToString());
    }

    [Fact]
    public void JFiresABulletThatFliesAlongThePlayersUpAndVanishesOnTheEnemy()
    {
        // The expected values imply 0.16 per frame: 1.44 + 3 × 0.16 = 1.92. The test then expects
        // the bullet gone at 2.08, which is 0.92 from the enemy at y 3.
        Assert.Contains("bullets [(0, 1.44)]", Run("key J", "frames 10"));
        Assert.Contains("bullets [(0, 1.92)]", Run("frames 3"));
        Assert.Contains("bullets [inactive]", Run("frames 1"));
        // A z and w of 0.7071 turn up from (0, 1) to about (-1, 0). The new bullet is listed after
        // the inactive one and lies at 4 × 0.16 = 0.64 along that direction.
        Assert.Contains("bullets [inactive (-0.64, 0)]", Run("turn 0.7071 0.7071", "key J", "frames 5"));
    }

    [Fact]
    public void ABulletFliesThroughAColliderNotTaggedEnemy()
    {
        // An untagged wall stands in the bullet's path at y 1.
        new GameObject("Wall").AddComponent<Collider2D>().transform.position = new Vector3(0, 1, 0);
        Assert.Contains("bullets [(0, 1.44)]", Run("key J", "frames 10"));
    }

    [Fact]
    public void ThePlayerMovesWithTheAxes()
    {
        // 10 frames at axis 1 give x 1, and 5 frames at axis -1 give y -0.5.
        Assert.Contains("player (1, 0)", Run("axis Horizontal 1", "frames 10"));
        Assert.Contains("player (1, -0.5)", Run("axis Horizontal 0", "axis Vertical -1", "frames 5"));
    }

    [Fact]
    public void EachMouseButtonShowsItsWordAndRunsTheInspectorsListeners()
    {
        bool inspectorListenerRan = false;
        // AddListener works because AddComponent gave leftClick an empty event.
        Program.mouse.leftClick.AddListener(() => inspectorListenerRan = true);
        Assert.EndsWith("mouse 左键", Run("mouse Left"));
        Assert.True(inspectorListenerRan);
        Assert.EndsWith("mouse 右键", Run("mouse Right"));
        Assert.EndsWith("mouse 中键", Run("mouse Middle"));
    }
}
