using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class JobTests
{
    // The shown interstitial is released as the next is requested, and that one as the scene closes.
    static string ShownThenReleased(string nextScene)
    {
        string id = ADMOB_ID.ADID.Inters_Id;
        return $"shown: {id}\nInterstitial ad destroyed: {id}\nInterstitial ad destroyed: {id}\nScene {nextScene}";
    }

    [Fact]
    public void TheSplashFillsThenShowsThePromoAndExitAndExitOpensTheMenu()
    {
        Constant.SPLASH_URL = Play.PromoText(40, 30);
        Play.Load("Splash");
        Play.Frames(140);
        Assert.False(Play.Object("ExitImage").activeSelf);
        Assert.Equal("94", Play.Object("Percent").GetComponent<Text>().text);

        Play.Frames(12);
        Assert.Equal("100", Play.Object("Percent").GetComponent<Text>().text);
        Assert.True(Play.Object("ExitImage").activeSelf);
        Assert.Equal(40, Play.Until(() => Play.Object("AdImage").GetComponent<Image>().sprite).rect.width);

        Program.Run("click OnAddExitClick");
        Play.FramesUntil("Menu");
    }

    [Fact]
    public void TheMenuButtons()
    {
        Constant.EXIT_URL = Play.PromoText(30, 20);
        StringWriter output = Play.Load("Menu");
        GameObject panel = Play.Object("ExitPanel");
        Assert.False(panel.activeSelf);
        Program.Run("click MoreClick");
        Program.Run("click RateClick");
        Assert.Contains("OpenURL https://play.google.com/store/apps/developer?id=", output.ToString());
        Assert.Contains("OpenURL https://play.google.com/store/apps/details?id=", output.ToString());

        Program.Run("click ExitClick");
        Assert.True(panel.activeSelf);
        Assert.Equal(30, Play.Until(() => Play.Object("ExitPromo").GetComponent<Image>().sprite).rect.width);
        Assert.Contains("Interstitial ad shown", output.ToString());
        Assert.EndsWith("Banner ad hidden: " + ADMOB_ID.ADID.Banner_Id, output.ToString().Trim());

        Program.Run("click BackMe");
        Assert.False(panel.activeSelf);
        Assert.EndsWith("Banner ad shown: " + ADMOB_ID.ADID.Banner_Id, output.ToString().Trim());

        Program.Run("click ExitButton");
        Assert.Contains("shown: ca-app-pub-0000000000000000/0000000000\nInterstitial ad destroyed: ca-app-pub-0000000000000000/0000000000", output.ToString());
        Program.Run("click ExitMe");
        Assert.EndsWith("Quit", output.ToString().Trim());

        Program.Run("click PlayClick");
        Play.FramesUntil("LevelScene");
    }

    [Fact]
    public void AFirstRunOpensLevelOneOnlyAndALockedLevelDoesNothing()
    {
        PlayerPrefs.SetInt("Open", 0);
        Play.Load("LevelScene");
        Assert.Equal(new[] { true, false, false, true }, Play.Shown("Level1", "Lock1", "Level2", "Lock2"));

        Program.Run("click onSecLevelClick");
        Play.Frames(1);
        Assert.Equal("LevelScene", PlayerLoop.sceneName);

        Program.Run("click onFirstLevelClick");
        Play.FramesUntil("level_1");
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentLevel"));
    }

    [Fact]
    public void TheFinishWinsAndOpensTheNextLevelOnlyFromTheNewestOpenLevel()
    {
        PlayerPrefs.SetInt("Open", 2);
        for (int level = 2; level > 0; level--)
        {
            StringWriter output = Play.Level(level);
            Program.Run("press MoveStick 100 200");
            Play.FramesUntil("GameOver");
            Assert.Contains(ShownThenReleased("GameOver"), output.ToString());
            Assert.Equal(1, PlayerPrefs.GetInt("Win"));
            Assert.Equal(3, PlayerPrefs.GetInt("Open"));
        }
    }

    [Fact]
    public void RollingOffTheFloorLoses()
    {
        Play.Level(1);
        Program.Run("press MoveStick 200 100");
        Play.FramesUntil("GameOver");
        Assert.Equal(0, PlayerPrefs.GetInt("Win"));
    }

    [Fact]
    public void TheBallJumpsOnlyFromTheGround()
    {
        Play.Level(1);
        Rigidbody ball = Play.Object("Ball").GetComponent<Rigidbody>();
        Program.Run("click Jump_Down");
        Play.Frames(1);
        Assert.True(ball.velocity.y > 1);

        ball.transform.position = new Vector3(0, 5, 0);
        ball.velocity = Vector3.zero;
        Program.Run("click Jump_Down");
        Play.Frames(1);
        Assert.True(ball.velocity.y < 0);
    }

    [Fact]
    public void TheFollowCameraKeepsItsOffsetAndTheCameraStickTurnsTheFreeCamera()
    {
        Play.Level(1);
        Transform ball = Play.Object("Ball").transform;
        Transform follow = Play.Object("FollowCamera").transform;
        Transform free = Play.Object("MainCamera").transform;
        Vector3 offset = follow.position - ball.position;
        Program.Run("press MoveStick 100 200");
        Play.Frames(50);
        Assert.True(ball.position.x > 1);
        Assert.Equal(offset.ToString(), (follow.position - ball.position).ToString());
        Assert.Equal(0f, free.position.z - ball.position.z, 1);

        Program.Run("press CameraStick 1000 100");
        Play.Frames(50);
        Assert.Equal(1f, (free.position - ball.position).magnitude, 3);
        Assert.True(free.position.z - ball.position.z > 0.4f);
    }

    [Fact]
    public void GameOverShowsTheResultAndItsButtonsLoadTheirScenes()
    {
        PlayerPrefs.SetInt("Win", 1);
        StringWriter output = Play.Load("GameOver");
        Assert.Equal(new[] { true, true, false, false }, Play.Shown("Win", "Next", "Lost", "Replay"));
        Program.Run("click NextButton");
        Play.FramesUntil("LevelScene");
        Assert.Contains(ShownThenReleased("LevelScene"), output.ToString());

        PlayerPrefs.SetInt("Win", 0);
        PlayerPrefs.SetInt("CurrentLevel", 3);
        Play.Load("GameOver");
        Assert.Equal(new[] { false, false, true, true }, Play.Shown("Win", "Next", "Lost", "Replay"));
        Program.Run("click ReplayButton");
        Play.FramesUntil("level_3");

        Play.Load("GameOver");
        Program.Run("click MenuButton");
        Play.FramesUntil("Menu");
    }
}
