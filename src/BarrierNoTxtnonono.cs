/*
 * Gives 5 score and 20 MP when the player hits it. If the player is invincible it gives nothing
 * and is returned to the spawner's no-label pool instead.
 */
using UnityEngine;

public class BarrierNoTxtnonono : MonoBehaviour
{
  

    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (!RightBtnControl.instance.isInvincible)
            {
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 5).ToString();
                PlayerControllPanelView.instance.MpPlus(20);
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterBarrierNoTxt(this.gameObject);
            }
        }
    }
    
}
