/*
 * Drives the game's run scene through the Play helper and asserts on its state. The tests cover
 * speed levels and energy, lives lost on hazards, death and the end screen's record, pausing, task
 * levels chosen from the menu, train spawning and fitting the screen. Actions are scripted strings
 * passed to Play.Do, such as "enter Top", "click pauseBtn" or "wait 1". Each test starts from
 * Play.Run, or from PlayTask through the menu, before it asserts.
 */
using UnityEngine;
using Xunit;

public class RunTests
{
    /// <summary>
    /// Read on every access rather than cached, because retry reloads the scene and the pause test
    /// expects a different HUD instance afterwards.
    /// </summary>
    static PlayerControllPanelView Hud
    {
        get { return PlayerControllPanelView.instance; }
    }

    /// <summary>
    /// Returns activeSelf for each child of the player's second child, in child order. At level 5
    /// only the fifth is active; at level 0 none are.
    /// </summary>
    static bool[] Effects()
    {
        Transform effects = Play.Player.GetChild(1);
        bool[] shown = new bool[effects.childCount];
        for (int i = 0; i < shown.Length; i++)
        {
            shown[i] = effects.GetChild(i).gameObject.activeSelf;
        }
        return shown;
    }

    [Fact]
    public void SpeedLevelsStayWithinTheirBoundsAndEnergyRaisesThem()
    {
        Play.Run();
        // Six raises against a top level of 5 check the clamp: the level ends at 5, not 6.
        for (int i = 0; i < 6; i++)
        {
            GameManager.Instance.TurnLevel(1, 1);
        }
        Assert.Equal(5, GameManager.Instance.level);
        Assert.Equal(new[] { 5f, 5f, 4f }, new[] { RightBtnControl.instance.rightSpeed, LeftBtnControl.instance.leftSpeed, bgAllControler.instance.bgSpeed });
        Assert.Equal(new[] { false, false, false, false, true }, Effects());
        Assert.Equal("5", Play.Text("mpTxt"));
        // Six lowers from 5 check the floor at 0, where the speeds return to 3, 3 and 1.5.
        for (int i = 0; i < 6; i++)
        {
            GameManager.Instance.TurnLevel(2, 1);
        }
        Assert.Equal(0, GameManager.Instance.level);
        Assert.Equal(new[] { 3f, 3f, 1.5f }, new[] { RightBtnControl.instance.rightSpeed, LeftBtnControl.instance.leftSpeed, bgAllControler.instance.bgSpeed });
        Assert.DoesNotContain(true, Effects());
        // InitLevel must undo an earlier raise: after TurnLevel(1, 2) it still leaves level 0 and
        // the text "0".
        GameManager.Instance.TurnLevel(1, 2);
        GameManager.Instance.InitLevel();
        Assert.Equal(0, GameManager.Instance.level);
        Assert.Equal("0", Play.Text("mpTxt"));

        // 60 energy fills the bar to 0.6. A second 60 would pass 1.0, so the bar resets to 0 and
        // the level rises once, to 1.
        Hud.MpPlus(60);
        Assert.Equal(0.6f, Hud.mpCur.fillAmount, 4);
        Hud.MpPlus(60);
        Assert.Equal(0, Hud.mpCur.fillAmount);
        Assert.Equal(1, GameManager.Instance.level);
        // 3 minus 1 gives "2". A further 2 and then 1 would reach -1, but the text stops at "0".
        Hud.mpTxt.text = "3";
        Hud.MpRe(1);
        Assert.Equal("2", Play.Text("mpTxt"));
        Hud.MpRe(2);
        Hud.MpRe(1);
        Assert.Equal("0", Play.Text("mpTxt"));
    }

    [Fact]
    public void TopWallDownAndDingZiTakeALifeOrEndTheRun()
    {
        Play.Run();
        GameManager.Instance.TurnLevel(1, 1);
        Play.Player.position = new Vector2(1, -2);
        // Top costs one heart (3 leaves "2"), moves the player from (1, -2) to (0, 3) and drops
        // the level from 1 back to 0.
        Play.Do("enter Top");
        Assert.Equal("2", Play.Text("heartTxt"));
        Assert.Equal(new Vector3(0, 3, 0).ToString(), Play.Player.position.ToString());
        Assert.Equal(0, GameManager.Instance.level);
        Play.Do("enter WallDown");
        Assert.Equal("1", Play.Text("heartTxt"));
        // With one heart left, DingZi ends the run: the heart text stays "1" and the end panel
        // shows.
        Play.Do("enter DingZi");
        Assert.Equal("1", Play.Text("heartTxt"));
        Assert.True(Play.Find("EndPanel").activeSelf);
    }

    [Fact]
    public void DeathStopsTheRunAndEndBtnKeepsTheBestRecord()
    {
        Play.Run();
        // Stored best is 5 with timer 100; this run scores 42 on its last heart.
        PlayerPrefs.SetInt("score", 5);
        PlayerPrefs.SetFloat("timer", 100);
        Hud.score.text = "42";
        Hud.heartTxt.text = "1";
        Play.Do("enter Top");
        Assert.Equal(0, Play.Body.gravityScale);
        Assert.False(Play.Player.GetComponent<BoxCollider2D>().enabled);
        Assert.False(bgAllControler.instance.isBgMove);
        Assert.False(LeftBtnControl.instance.isMove);
        Assert.False(BarrierSpawnSpawn.instance.isSpawn);
        Assert.Equal("fait", Play.Find("endImage").GetComponent<UnityEngine.UI.Image>().sprite.name);
        float timer = Hud.timer;
        // After death the run timer no longer advances.
        Play.Do("wait 1");
        Assert.Equal(timer, Hud.timer);
        GameManager manager = GameManager.Instance;
        Play.Do("click endBtn");
        Assert.Equal(0, Engine.sceneIndex);
        Assert.NotSame(manager, GameManager.Instance);
        // 42 beats the stored 5 and replaces it; the stored timer of 100 is left unchanged.
        Assert.Equal(42, PlayerPrefs.GetInt("score"));
        Assert.Equal(100, PlayerPrefs.GetFloat("timer"));
        Assert.NotNull(Play.Find("StartPanel"));
    }

    [Fact]
    public void PauseHoldsEverythingAndTheSpikeBallTimer()
    {
        Play.Run();
        Play.Spawn(14);
        Play.Do("touch BarrierCongCiS(Clone)", "click pauseBtn");
        // The spike ball from the touched barrier hangs under the player's first child.
        Transform congCi = Play.Player.GetChild(0);
        float y = Play.Find("bg").transform.position.y;
        int spawned = Play.Spawned().Count;
        string score = Play.Text("score");
        float timer = Hud.timer;
        // Four seconds of pause change nothing, and the spike ball's control stays disabled.
        Play.Do("wait 4");
        Assert.Equal(timer, Hud.timer);
        Assert.Equal(1, congCi.childCount);
        Assert.False(congCi.GetChild(0).GetComponent<CongCiControl>().enabled);
        Assert.Equal(y, Play.Find("bg").transform.position.y);
        Assert.Equal(spawned, Play.Spawned().Count);
        Assert.Equal(score, Play.Text("score"));
        Assert.False(Play.Player.GetComponent<BoxCollider2D>().enabled);
        Play.Do("click continueBtn");
        Assert.Null(Play.Find("PausePanel"));
        Assert.True(Play.Player.GetComponent<BoxCollider2D>().enabled);
        Assert.Equal(0, Play.Body.gravityScale);
        // The ball outlasted a 4 s pause yet is gone 3 s after continuing, so its countdown is
        // held while paused.
        Play.Do("wait 3");
        Assert.True(Hud.timer > timer);
        Assert.Equal(0, congCi.childCount);
        Assert.True(Play.Find("bg").transform.position.y > y);

        PlayerControllPanelView hud = Hud;
        // Retry reloads scene 1 with a new HUD; the main button returns to scene 0.
        Play.Do("click pauseBtn", "click retryBtn");
        Assert.Equal(1, Engine.sceneIndex);
        Assert.NotSame(hud, Hud);
        Play.Do("click pauseBtn", "click MainBtn");
        Assert.Equal(0, Engine.sceneIndex);
    }

    /// <summary>
    /// open is stored as the highest opened level; level picks which level button is clicked before
    /// confirming.
    /// </summary>
    static void PlayTask(int open, int level)
    {
        Play.Menu();
        PlayerPrefs.SetInt("Level", open);
        Play.Do("click ChooseBtn", "click leveBtn" + level, "click queding");
    }

    [Fact]
    public void LevelOneIsWonAfterFiveSecondsAndOpensLevelTwo()
    {
        PlayTask(1, 1);
        // 4.9 s is not enough; 5.1 s completes the task and opens level 2.
        Play.Do("wait 4.9");
        Assert.False(Hud.isCompleteTask);
        Play.Do("wait 0.2");
        Assert.True(Hud.isCompleteTask);
        Assert.Equal(2, PlayerPrefs.GetInt("Level"));
        Hud.heartTxt.text = "1";
        Play.Do("enter Top");
        Assert.Equal("win", Play.Find("endImage").GetComponent<UnityEngine.UI.Image>().sprite.name);
    }

    // Each task's goal is met on the first frame past its bound; time goals count the run's timer.
    [Theory]
    [InlineData(2, 300, false)]
    [InlineData(3, 500, false)]
    [InlineData(4, 150, true)]
    [InlineData(5, 1000, false)]
    [InlineData(6, 2000, false)]
    [InlineData(7, 300, true)]
    [InlineData(8, 9000, false)]
    [InlineData(9, 10000, true)]
    public void TaskGoalIsMetOnlyPastItsBound(int level, int bound, bool timed)
    {
        // Starting from Level equal to the played level, each row can unlock the next one.
        PlayTask(level, level);
        for (int past = 0; past <= 1; past++)
        {
            if (timed)
            {
                // Example: for level 4, 149.98 plus a 0.02 s wait reaches about 150, which is not
                // met; 150.98 reaches about 151, which is.
                Hud.timer = bound - 0.02f + past;
            }
            else
            {
                Hud.score.text = (bound + past).ToString();
            }
            Play.Do("wait 0.02");
            Assert.Equal(past == 1, Hud.isCompleteTask);
        }
        // Level 9 opens nothing further and stays at 9.
        Assert.Equal(level == 9 ? 9 : level + 1, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void ALevelBelowTheHighestOpenOneUnlocksNothing()
    {
        // Playing level 2 with level 3 already open: a score of 301 beats level 2's bound of 300,
        // but the stored level stays 3.
        PlayTask(3, 2);
        Hud.score.text = "301";
        Play.Do("wait 0.02");
        Assert.True(Hud.isCompleteTask);
        Assert.Equal(3, PlayerPrefs.GetInt("Level"));
    }

    [Fact]
    public void PlayerEnteringTheTriggerSpawnsATrainAtEndPos()
    {
        Play.Run();
        Play.Do("enter TrainTrigger");
        GameObject train = Play.Find("Train(Clone)");
        Assert.Equal(Play.Find("EndPos").transform.position.ToString(), train.transform.position.ToString());
        Assert.Equal(Play.Find("TrainTrigger").transform.parent, train.transform.parent);
    }

    [Fact]
    public void CameraBackgroundAndWallDownFitTheScreen()
    {
        Play.Run();
        Camera camera = Play.Find("Main Camera").GetComponent<Camera>();
        Assert.Equal(6, camera.orthographicSize, 4);
        Assert.Equal(-7, Play.Find("WallDown").transform.position.y, 4);
        Screen.SetResolution(750, 1500, false);
        try
        {
            Play.Run();
            camera = Play.Find("Main Camera").GetComponent<Camera>();
            // At 750x1500, size = 6 × 2 / 1.7787 ≈ 6.747 against 6 at 750x1334.
            float size = 6 * (1500f / 750f) / (1334f / 750f);
            Assert.Equal(size, camera.orthographicSize, 4);
            // The top edge stays at y = 6: camera y = 6 − 6.747 ≈ −0.747.
            Assert.Equal(6 - size, camera.transform.position.y, 4);
            // The background covers the view: 6.747 wide by 13.493 tall.
            Assert.Equal(new Vector2(size * 2 * 750 / 1500, size * 2).ToString(), Play.Find("bgSprite").GetComponent<SpriteRenderer>().size.ToString());
            // WallDown sits 1 below the bottom edge: 6 − 13.493 − 1 ≈ −8.493, as −7 is at the
            // default size.
            Assert.Equal(6 - size - size - 1, Play.Find("WallDown").transform.position.y, 4);
        }
        finally
        {
            // Restores the default resolution so later runs see size 6 again.
            Screen.SetResolution(750, 1334, false);
        }
    }
}
