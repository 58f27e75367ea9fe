/*
 * Player contact either calls RightBtnControl.AddForceForPlayer and adds 10 score, or, while the
 * player is invincible, returns this obstacle to the spawner's lamp pool without scoring.
 */
using UnityEngine;

public class Barrier04Lamp : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (!RightBtnControl.instance.isInvincible)
            {
                RightBtnControl.instance.AddForceForPlayer();
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text)+10).ToString();
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierLamp(this.gameObject);
            }
        }
    }
}
