/*
 * Drives the title menu by Play's text commands and checks where each button leads: a run, the
 * character picker, the level panel with its locks and tasks, and the best record. Play.Menu
 * clears PlayerPrefs unless fresh is false, so stored values come from the test itself or are
 * carried over on purpose. Lookups go through Play.Find, which sees active objects only, so null
 * means a panel is hidden or gone.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests
{
    [Fact]
    public void StartBtnBeginsARunThatKeepsTheGameManager()
    {
        Play.Menu();
        GameManager manager = GameManager.Instance;
        Play.Do("click startBtn");
        // The new scene's Starts have run before the next input: the pools are filled.
        Assert.Equal(10, BarrierSpawnSpawn.instance.barrierQueue.Count);
        Play.Do("wait 1");
        // The manager taken in the menu is the very object in scene 1, so it is kept across the
        // load.
        Assert.Equal(1, Engine.sceneIndex);
        Assert.Same(manager, GameManager.Instance);
        Assert.Equal(new[] { "0", "3", "0" }, new[] { Play.Text("score"), Play.Text("heartTxt"), Play.Text("mpTxt") });
        Assert.Equal(1f, PlayerControllPanelView.instance.timer, 2);
        Assert.Single(Play.Spawned());
        Play.Do("wait 1");
        // Items only, pools and labels left out: one per second so far.
        Assert.Equal(2, Play.Spawned().Count);
    }

    /// <summary>
    /// The picker shows the chosen character at alpha 1 and the others at 100/255.
    /// </summary>
    static float Alpha(string role)
    {
        return Play.Find(role).GetComponent<Image>().color.a;
    }

    [Fact]
    public void PickedCharacterIsStoredPreselectedAndPlayed()
    {
        Play.Menu();
        Play.Do("click RoleBtn", "click role2");
        Assert.Equal(1f, Alpha("role2"));
        Assert.Equal(100f / 255f, Alpha("role1"));
        // qudingBtn stores the pick in GameManager and in PlayerPrefs and brings back the start
        // panel.
        Play.Do("click qudingBtn");
        Assert.Equal(2, GameManager.Instance.role);
        Assert.Equal(2, PlayerPrefs.GetInt("role"));
        Assert.True(Play.Find("StartPanel").activeSelf);

        Play.Do("click RoleBtn", "click role1", "click closeBtn");
        Assert.Equal(2, GameManager.Instance.role);

        // With PlayerPrefs kept, the reopened menu reads role 2 back and preselects it.
        Play.Menu(fresh: false);
        Play.Do("click RoleBtn");
        Assert.Equal(1f, Alpha("role2"));
        Assert.Equal(100f / 255f, Alpha("role1"));
        Play.Do("click closeBtn", "click startBtn");
        Assert.NotNull(Play.Find("Girl"));
        Assert.Null(Play.Find("Boy"));
    }

    [Fact]
    public void LevelButtonShowsItsTaskAndQuedingPlaysIt()
    {
        Play.Menu();
        // Level is the highest opened level: 2 opens leveBtn2 and leaves leveBtn3 locked.
        PlayerPrefs.SetInt("Level", 2);
        Play.Do("click ChooseBtn");
        Assert.Null(Play.Find("StartPanel"));
        // A button's second child shows only while its level is locked.
        Assert.False(Play.Find("leveBtn2").transform.GetChild(1).gameObject.activeSelf);
        Assert.False(Play.Find("leveBtn3").GetComponent<Button>().enabled);
        Play.Do("click leveBtn3");
        Assert.Null(Play.Find("closeTipsBtn"));
        Play.Do("click leveBtn2");
        Assert.Equal("获得300分", Play.Text("taskTxt"));
        Play.Do("click closeTipsBtn");
        Assert.Null(Play.Find("taskTxt"));
        Play.Do("click closeBtn");
        Assert.NotNull(Play.Find("StartPanel"));
        // queding starts the shown level as a task run: scene 1, task 2, both task flags set.
        Play.Do("click ChooseBtn", "click leveBtn2", "click queding");
        Assert.Equal(1, Engine.sceneIndex);
        Assert.Equal(2, GameManager.Instance.taskIndex);
        Assert.True(GameManager.Instance.isTask);
        Assert.True(GameManager.Instance.isCurrentTask);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(9)]
    public void UpdateLockOpensTheLevelsUpToTheStoredOne(int open)
    {
        Play.Menu();
        PlayerPrefs.SetInt("Level", open);
        Play.Do("click ChooseBtn");
        // Button 1 is never checked; open 1 locks 2 to 9, open 9 opens them all.
        for (int level = 2; level <= 9; level++)
        {
            GameObject button = Play.Find("leveBtn" + level);
            Assert.Equal(level > open, button.transform.GetChild(1).gameObject.activeSelf);
            Assert.Equal(level <= open, button.GetComponent<Button>().enabled);
        }
    }

    [Fact]
    public void ZuiGaoBtnShowsTheBestRecord()
    {
        Play.Menu();
        PlayerPrefs.SetInt("score", 120);
        PlayerPrefs.SetFloat("timer", 10.7f);
        Play.Do("click ZuiGaoBtn");
        Assert.Equal("120", Play.Text("scoreTxt"));
        Assert.Equal("10.7", Play.Text("timeTxt"));
        Assert.Equal("120m", Play.Text("juliTxt"));
        Play.Do("click closeBtn");
        Assert.NotNull(Play.Find("StartPanel"));
    }

    [Fact]
    public void MenuOpensOnTheLevelPanelOnceAfterATaskRun()
    {
        Play.Menu();
        Play.Do("click ChooseBtn", "click leveBtn1", "click queding");
        PlayerControllPanelView.instance.heartTxt.text = "1";
        // With one heart left, entering Top brings up endBtn; after a task run it returns to the
        // menu on the level panel, so leveBtn1 opens its tips at once.
        Play.Do("enter Top", "click endBtn", "click leveBtn1");
        Assert.Equal(0, Engine.sceneIndex);
        Assert.Equal("坚持5秒\n奖励:速度增加", Play.Text("taskTxt"));
        Assert.Null(Play.Find("StartPanel"));
        // Reopened once more, the menu is back on the start panel: the level panel comes first
        // only once.
        Play.Menu(fresh: false);
        Assert.NotNull(Play.Find("StartPanel"));
        Assert.Null(Play.Find("LevelPanel"));
    }
}
