/*
 * Each test gets a fresh scene from the field initializer, since xUnit builds a new instance per
 * test, and drives it with command lines through Program.Play. The engine's object list,
 * PlayerPrefs, Time and the ad counter are static and outlive a test, so ad counts are compared as
 * differences and any changed pref is set back.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using Xunit;

// One class, so that the tests run one at a time on the static engine.
public class GameTests
{
    readonly playerrespwan game = Program.BuildScene();
    Transform Player => game.mapCanvasControllerRef.playerTransform;

    /// <summary>
    /// Aggregate drops the earlier outputs and returns the status after the last line, or "" for no
    /// lines.
    /// </summary>
    string Play(params string[] lines) => lines.Aggregate("", (shown, line) => Program.Play(game, line));

    [Fact]
    public void OnlyASecondFingerOnTheRightTurnsThePlayerAndTheCameraFacesIt()
    {
        Play("touch 100 2 1", "frame 0.5", "touch 1500 2 1");
        // Keeps only the right-hand touch, so the next frame runs with a single finger.
        Input.touches = Input.touches[1..];
        Assert.Contains("turn (-5, 10, 0)", Play("frame 0.5", "touch 1500 2 1", "frame 0.5", "lift"));
        // Engine.objects[0] is the camera that BuildScene creates first.
        Assert.Same(Player, Engine.objects[0].transform.lookTarget);
    }

    [Fact]
    public void ThePickedFishSpawnsWithAClockThatGrowsOncePausesAndRunsOut()
    {
        // Set only for the first frame and then restored, because PlayerPrefs is shared with the
        // other tests.
        PlayerPrefs.SetInt("PlayerSelectedIndex", 1);
        Play("pause on", "frame 1");
        PlayerPrefs.SetInt("PlayerSelectedIndex", 0);
        var timer = Player.gameObject.GetComponent<Timer>();
        Assert.Equal((2f, 300f), (Player.localScale.x, timer.timer));
        (timer.scale, timer.size) = (new Vector3(1, 1, 1), true);
        // Two one-second frames take the clock from 300 to 298 seconds, shown as 4:58; the
        // 100-second frame comes after pause on.
        Assert.Equal("clock 4:58 | score 0 | turn (0, 0, 0) | panels pause | ", Play("frame 1", "frame 1", "pause on", "frame 100"));
        Assert.Equal(3, Player.localScale.x);
        Assert.EndsWith("panels lose | YOU RAN OUT OF TIME.", Play("pause off", "frame 300", "rateus off", "frame 1"));
    }

    [Fact]
    public void GameOverShowsItsPanelAndReasonThenRateUsWithAnAd()
    {
        Play("frame 1");
        int ads = Advertisement.shown;
        Assert.EndsWith("panels rateus win | ", Play("gameover win"));
        Assert.EndsWith("panels win lose | YOU HAVE BEEN KILLED BY OTHER FISH.", Play("gameover death", "gameover other", "rateus off"));
        Assert.Equal(ads + 3, Advertisement.shown);
    }

    [Fact]
    public void RetryAndMainMenuLoadTheirSceneWithAnAd()
    {
        Play("frame 1", "pause on");
        int ads = Advertisement.shown;
        Play("button Other", "button Retry");
        Assert.Equal("ENV", SceneManager.loadedScene);
        Assert.EndsWith("panels pause loading | ", Play("button MainMenu"));
        Assert.Equal(("Menu", 1f, ads + 2), (SceneManager.loadedScene, Time.timeScale, Advertisement.shown));
    }

    [Fact]
    public void TheScoreIsShownAndAnAdAtStart()
    {
        int ads = Advertisement.shown;
        Assert.Contains("score 7", Play("score 7", "frame 1"));
        Assert.Equal(ads + 1, Advertisement.shown);
    }
}
