/*
 * Counts a span of game time on a GameObject of its own. It calls the UpdateEvent every frame with
 * the time counted so far and the CompleteEvent once the time is up; pauseTimer holds the count and
 * connitueTimer lets it go on.
 */
using UnityEngine;

public class Timer : MonoBehaviour
{
    private float timing;
    private float elapsed;
    private bool isTiming;
    private CompleteEvent onComplete;
    private UpdateEvent onUpdate;
    private bool isIgnoreTimeScale;
    private bool isRepeat;
    private bool isDestroy;

    public static Timer createTimer(string name)
    {
        return new GameObject(name).AddComponent<Timer>();
    }

    /// <summary>
    /// isIgnoreTimeScale counts unscaled time, isRepeat starts the count again after each
    /// completion, and isDestroy removes the timer's object once it is done.
    /// </summary>
    public void startTiming(float time, CompleteEvent onComplete, UpdateEvent onUpdate, bool isIgnoreTimeScale, bool isRepeat, bool isDestroy)
    {
        timing = time;
        elapsed = 0;
        this.onComplete = onComplete;
        this.onUpdate = onUpdate;
        this.isIgnoreTimeScale = isIgnoreTimeScale;
        this.isRepeat = isRepeat;
        this.isDestroy = isDestroy;
        isTiming = true;
    }

    public void pauseTimer()
    {
        isTiming = false;
    }

    public void connitueTimer()
    {
        isTiming = true;
    }

    void Update()
    {
        if (!isTiming)
        {
            return;
        }
        elapsed += isIgnoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime;
        if (onUpdate != null)
        {
            onUpdate(elapsed);
        }
        if (elapsed >= timing)
        {
            if (onComplete != null)
            {
                onComplete();
            }
            if (isRepeat)
            {
                elapsed = 0;
            }
            else
            {
                isTiming = false;
                if (isDestroy)
                {
                    Destroy(gameObject);
                }
            }
        }
    }
}
