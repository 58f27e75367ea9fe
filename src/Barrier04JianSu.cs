/*
 * Slows both movement speeds by 2 and adds 10 score while the player touches this obstacle, then
 * restores the speeds when contact ends. An invincible player instead sends the obstacle back to
 * the spawner's pool.
 */
using UnityEngine;

public class Barrier04JianSu : MonoBehaviour
{
    // Exit gives back only a slow-down that enter made.
    bool isJianSu;
    void OnCollisionEnter2D(Collision2D collider2D)
    {
       
            if (collider2D.collider.gameObject.name == "Player")
        {
            if (!RightBtnControl.instance.isInvincible)
            {
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
                // Example: with rightSpeed at 6 the player runs at 4 until the matching exit adds
                // the 2 back.
                RightBtnControl.instance.rightSpeed -= 2;
                LeftBtnControl.instance.leftSpeed -= 2;
                isJianSu = true;
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierJianSu(this.gameObject);
            }
        }
        }
    void OnCollisionExit2D(Collision2D collider2D)
    {
       
            if (collider2D.collider.gameObject.name == "Player" && isJianSu)
        {
            RightBtnControl.instance.rightSpeed += 2;
            LeftBtnControl.instance.leftSpeed += 2;
            isJianSu = false;
        }
    }
}
