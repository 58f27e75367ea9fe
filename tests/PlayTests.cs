/*
 * Plays runs through Play's text commands and checks how the Player steers and what each spawned
 * item does when touched or when it reaches Top. Each test starts with Play.Run, which clears
 * PlayerPrefs and clicks the start button. It then reseeds the spawner so that its next pick is a
 * chosen item id, and waits for that item under BarrierSpawn. Contacts are commands naming an
 * object: touch and leave for the Player, and enter Top for what reaches the top edge, so they
 * reach a clone by name rather than by instance. Results are read from labels, from the pool that
 * an item's parent names and from singletons such as RightBtnControl.instance.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayTests
{
    // Every barrier the spawner puts out, by its pick.
    static readonly int[] kinds = { 0, 5, 7, 10, 11, 12, 13, 14, 15, 17, 18, 19, 20, 21, 22, 23 };

    /// <summary>
    /// Touches by name, so an older clone of the same kind may be the one reached; UntilPooled
    /// allows for that.
    /// </summary>
    static GameObject Touch(int itemId)
    {
        GameObject barrier = Play.Spawn(itemId);
        Play.Do("touch " + barrier.name);
        return barrier;
    }

    static float X
    {
        get { return Play.Player.position.x; }
    }

    /// <summary>
    /// Items in play sit under BarrierSpawn, and taken-back ones under BarrierPool or BloodPool.
    /// </summary>
    static string Parent(GameObject gameObject)
    {
        return gameObject.transform.parent.name;
    }

    // Older barriers of a kind stand nearer, so they may go first.
    static void UntilPooled(string command, GameObject barrier)
    {
        // Up to 10 rounds aimed by name, until this very object is back in BarrierPool.
        for (int tries = 0; tries < 10 && Parent(barrier) != "BarrierPool"; tries++)
        {
            Play.Do(command + " " + barrier.name);
        }
        Assert.Equal("BarrierPool", Parent(barrier));
    }

    [Fact]
    public void ButtonsSteerAtTheLevelsSpeedNiXingReversesHuaXingSlides()
    {
        Play.Run();
        Play.Do("press RightBtn", "wait 0.98", "release RightBtn");
        // At speed 3, x goes from 0 to 3, then back to 1.5.
        Assert.Equal(3f, X, 3);
        Play.Do("press LeftBtn", "wait 0.48", "release LeftBtn");
        Assert.Equal(1.5f, X, 3);

        // While pick 18 is touched, the right button moves left, 1.5 to 0; after leaving it, 0 to
        // 1.5.
        Touch(18);
        Play.Do("press RightBtn", "wait 0.48", "release RightBtn");
        Assert.Equal(0f, X, 3);
        Play.Do("leave BarrierNiXing(Clone)", "press RightBtn", "wait 0.48", "release RightBtn");
        Assert.Equal(1.5f, X, 3);

        // Pick 19 carries the Player right with no button held, 1.5 to 3.5, until it is left.
        Touch(19);
        Play.Do("wait 0.98");
        Assert.Equal(3.5f, X, 3);
        Play.Do("leave BarrierHuaXing(Clone)", "wait 1");
        Assert.Equal(3.5f, X, 3);
    }

    [Fact]
    public void BackgroundRisesAtItsSpeedWhileMoving()
    {
        Play.Run();
        float y = Play.Find("bg").transform.position.y;
        Play.Do("wait 1");
        Assert.Equal(y + 1.5f, Play.Find("bg").transform.position.y, 3);
        bgAllControler.instance.isBgMove = false;
        Play.Do("wait 1");
        Assert.Equal(y + 1.5f, Play.Find("bg").transform.position.y, 3);
    }

    [Fact]
    public void SpawnerPutsOutPooledBarriersThatTopTakesBack()
    {
        Play.Run();
        Assert.Equal(10, BarrierSpawnSpawn.instance.barrierQueue.Count);
        Assert.Equal(10, BarrierSpawnSpawn.instance.bloodQueue.Count);
        Assert.Equal(8, BarrierSpawnSpawn.instance.barrierJianQueue.Count);
        GameObject barrier = Play.Spawn(0);
        // A new item starts at y -6.1 with a label numbered from 5 to 7.
        Assert.Equal(-6.1f, barrier.transform.position.y, 3);
        GameObject label = barrier.GetComponent<BarrierControler>().barrierTxtOb;
        Assert.InRange(int.Parse(label.transform.GetChild(0).GetComponent<Text>().text), 5, 7);
        Play.Do("wait 1");
        Assert.Equal(barrier.transform.position.y, label.transform.position.y, 3);
        Play.Do("enter Top bloodTxt(Clone)");
        Assert.Equal("BloodPool", Parent(label));

        Touch(22);
        GameObject jian = Play.Spawned().Find(o => o.name == "jian(Clone)");
        float x = jian.transform.position.x;
        Play.Do("wait 0.1");
        Assert.True(jian.transform.position.x < x);
        UntilPooled("enter Top", jian);
        // kinds holds one pick per kind: 0 for 0..4, 5 for 5..6, 7 for 7..9, then each single pick
        // from 10 on except 16, which puts nothing out.
        foreach (int kind in kinds)
        {
            UntilPooled("enter Top", Play.Spawn(kind));
        }
    }

    // Top takes back by itself what rises to it, on the frame it gets there, the label too; a label
    // taken out of a pool that stands above Top (from some 4 s on) has not risen, so it follows its barrier.
    [Fact]
    public void WhatRisesToTopGoesBackToItsPool()
    {
        Play.Run();
        for (int second = 0; second < 8; second++)
        {
            // Reseeding with 21 each second makes these 8 s play out the same every time, past the
            // 4 s after which BloodPool is above Top.
            Play.Do("seed 21", "wait 1");
        }
        Assert.True(Play.Find("BloodPool").transform.position.y > Play.Find("Top").transform.position.y);
        GameObject barrier = Play.Spawn(0);
        GameObject label = barrier.GetComponent<BarrierControler>().barrierTxtOb;
        float y = 0;
        for (int frame = 0; frame < 1000 && Parent(barrier) == "BarrierSpawn"; frame++)
        {
            Assert.Equal("BarrierSpawn", Parent(label));
            y = barrier.transform.position.y;
            Play.Do("wait 0.02");
        }
        // The last height in play lies in 5.9..6, so the barrier went back on the step it reached
        // Top, and its label went with it.
        Assert.InRange(y, 5.9f, 6f);
        Assert.Equal("BarrierPool", Parent(barrier));
        Assert.Equal("BloodPool", Parent(label));
    }

    // Pausing turns the Player's collider off, which ends its contacts; after continue one is typed anew.
    [Fact]
    public void PauseEndsThePlayersContacts()
    {
        Play.Run();
        Touch(0);
        Play.Do("wait 0.5", "click pauseBtn");
        int score = Play.Score;
        Play.Do("wait 1", "click continueBtn", "wait 1");
        // The touch begun before the pause no longer counts, so no points come in.
        Assert.Equal(score, Play.Score);
        Play.Do("touch BarrierCommon(Clone)", "wait 0.5");
        Assert.True(Play.Score > score);
    }

    [Fact]
    public void TouchingANumberedBarrierCountsItDownToBreakIt()
    {
        Play.Run();
        GameObject barrier = Play.Spawn(0);
        GameObject label = barrier.GetComponent<BarrierControler>().barrierTxtOb;
        Text number = label.transform.GetChild(0).GetComponent<Text>();
        int start = int.Parse(number.text);
        Play.Do("touch BarrierCommon(Clone)", "wait 0.3");
        Assert.Equal((start - 1).ToString(), number.text);
        Assert.Equal(1, Play.Score);
        Play.Do("leave BarrierCommon(Clone)", "wait 1");
        Assert.Equal((start - 1).ToString(), number.text);
        Play.Do("touch BarrierCommon(Clone)", "wait 2");
        // The second touch runs the count out and breaks the barrier: for a start of 6, the score
        // must reach 15.
        Assert.Equal(start - 1 + 10, Play.Score);
        Assert.Equal(0.02f, PlayerControllPanelView.instance.mpCur.fillAmount, 4);
        Assert.Equal("BarrierPool", Parent(barrier));
        Assert.Equal("BloodPool", Parent(label));
    }

    [Fact]
    public void WhileInvincibleEveryBarrierGoesBackToItsPool()
    {
        Play.Run();
        Touch(22);
        // Switched on after the jian is out, so every item after it is met while invincible.
        RightBtnControl.instance.isInvincible = true;
        int score = Play.Score;
        UntilPooled("touch", Play.Spawned().Find(o => o.name == "jian(Clone)"));
        foreach (int kind in kinds)
        {
            GameObject barrier = Play.Spawn(kind);
            GameObject label = kind == 0 ? barrier.GetComponent<BarrierControler>().barrierTxtOb : null;
            UntilPooled("touch", barrier);
            Assert.True(label == null || Parent(label) == "BloodPool");
        }
        Assert.Equal("3", Play.Text("heartTxt"));
        Assert.Equal(score + 10, Play.Score);
    }

    [Fact]
    public void PickUpsGiveTheirScoreAndEffect()
    {
        Play.Run();
        Touch(5);
        Assert.Equal(5, Play.Score);
        Assert.Equal(0.2f, PlayerControllPanelView.instance.mpCur.fillAmount, 4);
        // Hearts at 2 give pick 10 room to add one; touching it again at 3 adds no heart, while
        // the score goes from 5 to 25.
        PlayerControllPanelView.instance.heartTxt.text = "2";
        Touch(10);
        Assert.Equal("3", Play.Text("heartTxt"));
        Play.Do("touch BarrierHeart(Clone)");
        Assert.Equal("3", Play.Text("heartTxt"));
        Assert.Equal(25, Play.Score);
        Touch(11);
        Assert.Equal(1, GameManager.Instance.level);
        // Level 1 lifts the right speed from its start of 3 to 3.5.
        Assert.Equal(3.5f, RightBtnControl.instance.rightSpeed);
        Touch(12);
        Assert.Equal(0.7f, PlayerControllPanelView.instance.mpCur.fillAmount, 4);
        Touch(13);
        Assert.Equal(95, Play.Score);
    }

    [Fact]
    public void SpikeBallMakesThePlayerInvincibleForItsTime()
    {
        Play.Run();
        Touch(14);
        Transform congCi = Play.Player.GetChild(0);
        Transform ball = congCi.GetChild(0);
        // Pick 14 adds a ball under the Player's first child; while it lasts, the Player is
        // invincible, has no gravity and the background runs at speed 5.
        Assert.True(RightBtnControl.instance.isInvincible);
        Assert.Equal(0, Play.Body.gravityScale);
        Assert.Equal(5, bgAllControler.instance.bgSpeed);
        Quaternion turned = ball.rotation;
        Play.Do("wait 2.9");
        Assert.NotEqual(turned.z, ball.rotation.z);
        // Still there at 2.9 s and gone by 3.1 s, so the effect lasts about 3 s.
        Assert.Equal(1, congCi.childCount);
        Play.Do("wait 0.2");
        Assert.Equal(0, congCi.childCount);
        Assert.Equal(110, Play.Score);
        // At the end the Player is thrown up at 7, and gravity, background speed and vulnerability
        // all return.
        Assert.Equal(7f, Play.Body.velocity.y, 3);
        Assert.Equal(1, Play.Body.gravityScale);
        Assert.Equal(1.5f, bgAllControler.instance.bgSpeed);
        Assert.False(RightBtnControl.instance.isInvincible);

        // Pick 15 does the same for about 5 s and leaves no Timer object.
        Touch(15);
        Play.Do("wait 4.9");
        Assert.Equal(1, congCi.childCount);
        Play.Do("wait 0.2");
        Assert.Equal(0, congCi.childCount);
        Assert.Null(Play.Find("Timer"));
    }

    [Fact]
    public void HazardsCostSpeedLivesAndMovement()
    {
        Play.Run();
        Touch(7);
        Assert.Equal("2", Play.Text("heartTxt"));
        GameManager.Instance.TurnLevel(1, 1);
        // At level 1 a Dead hit costs the level, 1 to 0, not a heart.
        Play.Do("touch BarrierDead(Clone)");
        Assert.Equal(0, GameManager.Instance.level);
        Assert.Equal("2", Play.Text("heartTxt"));

        GameManager.Instance.TurnLevel(1, 2);
        Touch(17);
        Assert.Equal(0, GameManager.Instance.level);
        Touch(20);
        Assert.Equal(6f, Play.Body.velocity.y, 3);

        Touch(21);
        // Pick 21 halts movement, spawning and gravity for less than 0.3 s.
        Assert.False(RightBtnControl.instance.isMove);
        Assert.False(BarrierSpawnSpawn.instance.isSpawn);
        Assert.Equal(0, Play.Body.gravityScale);
        Play.Do("wait 0.3");
        Assert.True(LeftBtnControl.instance.isMove);
        Assert.True(BarrierSpawnSpawn.instance.isSpawn);
        Assert.Equal(1, Play.Body.gravityScale);

        Touch(23);
        // Pick 23 slows the Player only while touched, and not at all while invincible.
        Assert.Equal(1, LeftBtnControl.instance.leftSpeed);
        Play.Do("leave BarrierJianSu(Clone)");
        Assert.Equal(3, RightBtnControl.instance.rightSpeed);
        RightBtnControl.instance.isInvincible = true;
        Play.Do("touch BarrierJianSu(Clone)", "leave BarrierJianSu(Clone)");
        Assert.Equal(3, RightBtnControl.instance.rightSpeed);
        RightBtnControl.instance.isInvincible = false;

        Touch(22);
        // One to three jian are out of the pool of 8 by now.
        Assert.InRange(BarrierSpawnSpawn.instance.barrierJianQueue.Count, 5, 7);
        Play.Do("touch jian(Clone)");
        // A jian hit costs a heart, 2 to 1; the next Dead hit takes the last one and ends the run.
        Assert.Equal("1", Play.Text("heartTxt"));
        Play.Do("touch BarrierDead(Clone)");
        Assert.True(Play.Find("EndPanel").activeSelf);
    }
}
