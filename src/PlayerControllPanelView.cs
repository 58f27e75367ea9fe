/*
 * Runs the in-game HUD. Start calls GameManager.Instance.InitLevel first, then wires the pause
 * button and starts a run timer. Each frame, while GameManager.Instance.isTask is set, Update
 * checks the current level's goal against that timer or the parsed score label. On success it
 * records the next level in PlayerPrefs "Level" once and clears isTask so checking stops. Lives
 * and energy charges live only as the text of heartTxt and mpTxt, which this class and the trigger
 * scripts parse with int.Parse, so those labels must always hold plain integers.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerControllPanelView : MonoBehaviour
{
    /// <summary>
    /// Set in Awake so the trigger scripts can reach the lives label without a scene lookup; the
    /// most recent Awake wins if several exist.
    /// </summary>
    public static PlayerControllPanelView instance = null;

    public GameObject PausePanel;
    public Button pauseBtn;
    public Text score;

    /// <summary>
    /// The lives count is kept only as this label's text; HeartPlus and every hazard trigger parse
    /// it, so any non-integer text throws FormatException.
    /// </summary>
    public Text heartTxt;

    /// <summary>
    /// Fill from 0 to 1 is the partial energy bar, and mpTxt counts whole charges, kept between 0
    /// and 5 by MpPlus and MpRe.
    /// </summary>
    public Image mpCur;
    public Text mpTxt;

    /// <summary>
    /// Seconds since Start, added only while isBeginTimer is true; the time goals in Update compare
    /// against it.
    /// </summary>
    public float timer = 0;
    public bool isBeginTimer = false;

    /// <summary>
    /// True once the current goal is met, and reset to false on each frame the goal is still unmet
    /// while isTask remains set.
    /// </summary>
    public bool isCompleteTask = false;
    // Start is called before the first frame update
    void Awake()
    {
        instance = this;
    }
    void Start()
    {
        GameManager.Instance.InitLevel();
        pauseBtn.onClick.AddListener(() =>
        {
            // Zero gravity and zero velocity hold the player in place, and turning off its
            // collider keeps hazard triggers from firing while paused.
            RightBtnControl.instance.player.GetComponent<Rigidbody2D>().gravityScale = 0;
            RightBtnControl.instance.player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
            RightBtnControl.instance.player.GetComponent<BoxCollider2D>().enabled = false;
            PausePanel.gameObject.SetActive(true);
            bgAllControler.instance.isBgMove = false;
            RightBtnControl.instance.isMove = false;
            LeftBtnControl.instance.isMove = false;
            BarrierSpawnSpawn.instance.isSpawn = false;
            isBeginTimer = false;
            // Only when the player's first child has a child of its own is that child's
            // CongCiControl disabled and the scene object named "Timer" paused; otherwise the
            // Timer keeps running.
            if (RightBtnControl.instance.player.transform.GetChild(0).childCount != 0)
            {
                RightBtnControl.instance.player.transform.GetChild(0).GetChild(0).GetComponent<CongCiControl>().enabled = false;
                GameObject.Find("Timer").GetComponent<Timer>().pauseTimer();
            }
        });
        timer = 0;
        isBeginTimer = true;
    }

    // Update is called once per frame
    void Update()
    {
        if (isBeginTimer)
        {
            timer += Time.deltaTime;
            // Goals are checked only while isTask is set, and each branch clears it on success, so
            // the unlock below runs at most once per run.
            if (GameManager.Instance.isTask)
            {
                // Example: with taskIndex 1, the goal is met on the first frame timer passes 5.0
                // seconds, and Level becomes 2.
                if (GameManager.Instance.taskIndex == 1)
                {
                    if (timer > 5.0f)
                    {
                        isCompleteTask = true;
                        // The unlock is written only while isCurrentTask is set, and the flag is
                        // cleared right after it.
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 2);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 2)
                {
                    // Score goals parse the score label every frame, so it must hold plain integer
                    // text; for taskIndex 2, a score of 301 meets the goal and 300 does not.
                    if (int.Parse(score.text) > 300)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 3);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 3)
                {
                    if (int.Parse(score.text) > 500f)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 4);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 4)
                {
                    // Time goals use the same timer: 150 seconds for taskIndex 4 and 300 seconds
                    // for taskIndex 7.
                    if (timer > 150.0f)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 5);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 5)
                {
                    if (int.Parse(score.text) > 1000f)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 6);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 6)
                {
                    if (int.Parse(score.text) > 2000f)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 7);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 7)
                {
                    if (timer > 300.0f)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 8);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 8)
                {
                    if (int.Parse(score.text) > 9000f)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 9);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
                else if (GameManager.Instance.taskIndex == 9)
                {
                    if (timer > 10000f)
                    {
                        isCompleteTask = true;
                        if (GameManager.Instance.isCurrentTask)
                        {
                            PlayerPrefs.SetInt("Level", 9);
                            GameManager.Instance.isCurrentTask = false;
                        }
                        GameManager.Instance.isTask = false;
                    }
                    else
                    {
                        isCompleteTask = false;
                    }
                }
            }
        }
    }

    /// <summary>
    /// Lives are capped at 3: a label of "2" becomes "3", and "3" stays as it is.
    /// </summary>
    public void HeartPlus()
    {
        if (int.Parse(heartTxt.text) <= 2)
        {
            heartTxt.text = (int.Parse(heartTxt.text) + 1).ToString();
        }
    }

    /// <summary>
    /// amount is a percentage of one bar, so 25 adds 0.25. When the bar reaches full, a charge is
    /// added and the bar is emptied, unless that would make 5 or more charges. Then the label is
    /// set to "5" and the bar is left full, so every later call reaches this branch again.
    /// TurnLevel(1, 1) runs on every full bar. Example: "4" charges, fill 0.9, amount 20 gives a
    /// full bar and "5".
    /// </summary>
    public void MpPlus(float amount)
    {
        mpCur.fillAmount += amount / 100;
        if (mpCur.fillAmount >= 1)
        {
            if (int.Parse(mpTxt.text) + 1 >= 5)
            {
                mpTxt.text = "5";
            }
            else
            {
                mpTxt.text = (int.Parse(mpTxt.text) + 1).ToString();
                mpCur.fillAmount = 0;
            }
            GameManager.Instance.TurnLevel(1, 1);
        }

    }

    /// <summary>
    /// reType 1 removes one charge with a floor of 0, so "1" and "0" both become "0". reType 2
    /// clears all charges, and any other value changes nothing.
    /// </summary>
    public void MpRe(int reType)
    {
        if (reType == 1)
        {
            if (int.Parse(mpTxt.text) - 1 <= 0)
            {
                mpTxt.text = "0";
            }
            else
            {
                mpTxt.text = (int.Parse(mpTxt.text) - 1).ToString();
            }
        }
        if (reType == 2)
        {
            mpTxt.text = "0";
        }
    }
}
