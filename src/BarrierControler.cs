/*
 * Drains a number shown on a linked label while the player stays in contact. Every 0.2 seconds one
 * point moves from the label to the score. When the label would reach zero, the label and the
 * obstacle go back to the spawner's pools with a bonus. An invincible player returns both at once
 * with no score.
 */
using UnityEngine;
using UnityEngine.UI;

public class BarrierControler : MonoBehaviour
{
    // 障碍物前面的血量(子物体)
    public GameObject barrierTxtOb;
    // 血量
    private Text barrierTxt;
    // 血量一减一累积定时器
    private float timer;
    // 血量一减一累积定时因子
    private float interval;
    // 进入检测
    private bool isCountDown;
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name=="Player")
        {
            if (!RightBtnControl.instance.isInvincible)
            {
                if (barrierTxtOb!=null)
                {
                    // 开启定时器
                    barrierTxt = barrierTxtOb.transform.GetChild(0).GetComponent<Text>();
                    // Update runs the countdown only while this flag is set. Exit clears the flag
                    // without resetting timer, so draining pauses, keeps its partial time and
                    // resumes on the next touch.
                    isCountDown = true;
                }
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterBarrier(this.gameObject);
                BarrierSpawnSpawn.instance.EnterBlood(barrierTxtOb);
            }
        }
    }
    void OnCollisionExit2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (barrierTxtOb != null)
            {
                    isCountDown = false;
            }
          }
    }

    void Start()
    {
        interval = 0.2f;
        timer = 0;
        isCountDown = false;
    }

    void Update()
    {
        if (isCountDown)
        {
            timer += Time.deltaTime;
            if (timer > interval)
            {
                // Example: a label of 5 gives four ticks of +1 score, taking it from 5 to 1. A
                // fifth tick then sets 0, adds 10 score and calls MpPlus(2), roughly a second of
                // contact from a fresh timer.
                if (int.Parse(barrierTxt.text)-1 <= 0)
                {
                    barrierTxt.text = "0";
                    isCountDown = false;
                    PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
                    BarrierSpawnSpawn.instance.EnterBlood(barrierTxtOb);
                    BarrierSpawnSpawn.instance.EnterBarrier(this.gameObject);
                    PlayerControllPanelView.instance.MpPlus(2);
                }
                #region 文字部分

                else
                {
                    PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 1).ToString();
                    barrierTxt.text = (int.Parse(barrierTxt.text) - 1).ToString();
                }
                #endregion 文字部分
                timer = 0;
            }
        }
    }
}
