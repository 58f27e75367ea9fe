using UnityEngine;
using UnityEngine.UI;

public class BarrierControler : MonoBehaviour
{
    // 障碍物前面的血量(子物体)
    public GameObject barrierTxtOb;
    // 血量
    private Text barrierTxt;
    // 血量一减一累积定时器
    private float Timer;
    // 血量一减一累积定时因子
    private float Timeee;
    // 进入检测
    private bool isDead;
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
                    isDead = true;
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
                    isDead = false;
            }
          }
    }

    void Start()
    {
        Timeee = 0.2f;
        Timer = 0;
        isDead = false;
    }

    void Update()
    {
        if (isDead)
        {
            Timer += Time.deltaTime;
            if (Timer > Timeee)
            {
                if (int.Parse(barrierTxt.text)-1 <= 0)
                {
                    barrierTxt.text = "0";
                    isDead = false;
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
                Timer = 0;
            }
        }
    }
}
