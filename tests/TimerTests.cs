/*
 * Checks the Timer component made by Timer.createTimer. One timer runs once, reports elapsed time,
 * holds while paused and removes its object when done; another repeats and keeps its object.
 */
using UnityEngine;
using Xunit;

public class TimerTests
{
    [Fact]
    public void CompletesOnceAfterItsTimeHoldsWhilePausedAndLeaves()
    {
        Play.Menu();
        int completed = 0;
        float counted = 0;
        Timer timer = Timer.createTimer("Timer");
        timer.startTiming(0.09f, () => completed++, t => counted = t, true, false, true);
        Play.Do("wait 0.08");
        Assert.Equal(0, completed);
        Assert.Equal(0.08f, counted, 4);
        // Found by its object name, so the pause reaches the same instance.
        GameObject.Find("Timer").GetComponent<Timer>().pauseTimer();
        Play.Do("wait 1");
        Assert.Equal(0, completed);
        timer.connitueTimer();
        // 0.08 counted plus 0.02 passes 0.09, so the timer completes exactly once.
        Play.Do("wait 0.02");
        Assert.Equal(1, completed);
        Assert.Null(GameObject.Find("Timer"));
        Play.Do("wait 1");
        Assert.Equal(1, completed);
    }

    [Fact]
    public void RepeatsAndStaysWhenAskedTo()
    {
        Play.Menu();
        int completed = 0;
        Timer.createTimer("Timer").startTiming(0.05f, () => completed++, null, false, true, false);
        Play.Do("wait 0.2");
        Assert.Equal(3, completed);
        Assert.NotNull(GameObject.Find("Timer"));
    }
}
