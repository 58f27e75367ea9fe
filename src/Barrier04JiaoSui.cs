/*
 * Freezes the player on contact by zeroing gravity and velocity and switching off both move flags
 * and obstacle spawning. It then hands OnComplete to a Timer started with 0.3f, and OnComplete
 * switches them back on. Score rises by 10 on every contact, invincible or not, and an invincible
 * player sends the obstacle back to the pool instead of being frozen.
 */
using UnityEngine;
using UnityEngine.UI;
public class Barrier04JiaoSui : MonoBehaviour
{

    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();

            if (!RightBtnControl.instance.isInvincible)
            {
                Timer timer = Timer.createTimer("Timer");
                timer.startTiming(0.3f, OnComplete, OnProcess, true, false, true);
                // 设置重力
                RightBtnControl.instance.player.GetComponent<Rigidbody2D>().gravityScale = 0;
                RightBtnControl.instance.player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
                // 限制
                RightBtnControl.instance.isMove = false;
                LeftBtnControl.instance.isMove = false;
                BarrierSpawnSpawn.instance.isSpawn = false;
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierJiaoSui(this.gameObject);
            }
        }
    }
    void OnProcess(float t)
    {
       
    }
    /// <summary>
    /// Restores gravityScale to a fixed 1 rather than to any earlier value, and turns spawning and
    /// both move flags back on, undoing the enter step.
    /// </summary>
    void OnComplete()
    {
        RightBtnControl.instance.player.GetComponent<Rigidbody2D>().gravityScale = 1;
        RightBtnControl.instance.player.GetComponent<BoxCollider2D>().enabled = true;
        RightBtnControl.instance.isMove = true;
        LeftBtnControl.instance.isMove = true;
        BarrierSpawnSpawn.instance.isSpawn = true;
    }
}
