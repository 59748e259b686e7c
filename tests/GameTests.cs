/*
 * Drives the game through Game.Frame, one input line a frame, and checks the positions, velocities
 * and flags the built scene exposes. Run repeats one line for a number of frames, so any key in it
 * counts as held after the first frame. At 1/60 s a frame, 60 frames make one second, which is how
 * the expected distances and angles are worked out.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so its tests run one at a time: the stand-in and PauseMenuTrigger.GameIsPaused are static.
public class GameTests
{
    readonly Game game = Game.Build();

    void Run(int frames, string line)
    {
        for (int i = 0; i < frames; i++)
        {
            game.Frame(line);
        }
    }

    Vector3 Player => game.player.transform.position;

    [Fact]
    public void WalkingMovesSevenUnitsASecondAndAMirrorsTheModel()
    {
        // 60 frames of d is one second, giving 7 units along z. The later 30 frames of s are half
        // a second, bringing x from -7 back to -3.5.
        Run(60, "d");
        Assert.Equal(7, Player.z, 0.01f);
        Run(60, "w");
        Assert.Equal(-7, Player.x, 0.01f);
        Run(30, "s");
        Assert.Equal(-3.5f, Player.x, 0.01f);
        Run(60, "a");
        Assert.Equal(0, Player.z, 0.01f);
        Assert.Equal(-1, game.player.transform.localScale.x);
        Run(1, "d");
        Assert.Equal(1, game.player.transform.localScale.x);
    }

    [Fact]
    public void SpaceLiftsThePlayerOnlyFromTheGround()
    {
        Run(3, "space");
        Run(10, "");
        var body = game.player.GetComponent<Rigidbody>();
        float lift = body.velocity.y;
        Assert.True(lift > 0 && Player.y > 1.2f);
        Run(10, "space");
        Assert.Equal(lift, body.velocity.y);
    }

    [Fact]
    public void KeysPushTheSphereOneAxisAtATime()
    {
        var body = game.sphere.GetComponent<Rigidbody>();
        Run(10, "w");
        Assert.True(body.velocity.z > 0 && body.velocity.x == 0);
        Run(1, "");
        var velocity = body.velocity;
        // With no drag, the velocity left after the keys are released stays the same.
        Run(10, "");
        Assert.Equal(velocity, body.velocity);

        Run(10, "w a");
        Assert.True(body.velocity.x < 0 && body.velocity.z == velocity.z);
    }

    [Fact]
    public void TheFanTurnsThreeHundredDegreesASecond()
    {
        Run(1, "");
        // One frame is 1/60 s, and 300 degrees a second over that time is 5 degrees, whose sine is
        // up.x.
        Assert.Equal(MathF.Sin(5 * MathF.PI / 180), game.fan.transform.up.x, 0.001f);
    }

    [Fact]
    public void ThePlatformGoesToItsEndAndBack()
    {
        var start = game.platform.transform.position;
        var end = game.platform.GetComponent<Rotate_Towards>().endP.position;
        Assert.True(RunUntil(() => Vector3.Distance(game.platform.transform.position, end) < 0.1f));
        Assert.True(RunUntil(() => Vector3.Distance(game.platform.transform.position, start) < 0.1f));
    }

    bool RunUntil(Func<bool> reached)
    {
        for (int i = 0; i < 400 && !reached(); i++)
        {
            game.Frame("");
        }
        return reached();
    }

    [Fact]
    public void TheGliderClosesASixthOfTheWayAFrameAndReachesItsEnd()
    {
        var end = game.glider.GetComponent<navigationScript>().end.position;
        float distance = Vector3.Distance(game.glider.transform.position, end);
        Run(1, "");
        Assert.Equal(distance * 5 / 6, Vector3.Distance(game.glider.transform.position, end), 0.001f);
        Run(60, "");
        Assert.True(Vector3.Distance(game.glider.transform.position, end) < 0.01f);
    }

    [Fact]
    public void OnlyThePlayerSwitchesTheLightsOff()
    {
        Run(60, "w");
        // The sphere has moved past the wall at z 4.5 to 5.5 with the lights still on. The player
        // then walks 7 units along z, into the wall.
        Assert.True(game.sphere.transform.position.z > 6);
        Assert.True(game.light1.activeSelf && game.light2.activeSelf);
        Run(60, "d");
        Assert.False(game.light1.activeSelf || game.light2.activeSelf);
    }

    [Fact]
    public void EscapePausesAndResumesAndThePauseMenuButtonOnlyWhileEscapeIsHeld()
    {
        Run(1, "escape");
        Assert.False(game.feedBack.enabled);
        Assert.True(PauseMenuTrigger.GameIsPaused && game.pauseMenuUI.activeSelf);
        var up = game.fan.transform.up;
        Run(10, "d");
        Assert.Equal(new Vector3(0, 1, 0), Player);
        Assert.Equal(up, game.fan.transform.up);
        Run(1, "PauseMenu");
        Assert.True(PauseMenuTrigger.GameIsPaused);
        Run(1, "escape");
        Assert.False(PauseMenuTrigger.GameIsPaused || game.pauseMenuUI.activeSelf);

        Run(1, "");
        Run(1, "escape");
        // Escape is held over from the line before, so it is no new press here. The test expects
        // the PauseMenu click on this line to resume the game, unlike the lone click above.
        Run(1, "escape PauseMenu");
        Assert.False(PauseMenuTrigger.GameIsPaused);
    }

    [Fact]
    public void TheMainMenuButtonLoadsTheSceneTwoIndicesBack()
    {
        Run(1, "escape");
        Run(1, "newGame_OnClick");
        Assert.Equal(1, SceneManager.GetActiveScene().buildIndex);
        // PlayerLoop.Clear leaves Time.timeScale and the static GameIsPaused as they were, so
        // these checks cover the state after a rebuild and one frame.
        Game.Build().Frame("");
        Assert.False(PauseMenuTrigger.GameIsPaused);
        Assert.Equal(1, Time.timeScale);
    }

    [Fact]
    public void TheScoreKeeperHoldsSix()
    {
        Run(1, "");
        Assert.Equal(6, ScoreScript.instance.Score);
    }

    [Fact]
    public void TheLabelSaysHelloWorld()
    {
        Run(1, "");
        Assert.Equal("helloWorld", game.label.text);
    }
}
