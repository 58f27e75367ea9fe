/*
 * Touching this obstacle while not invincible calls InitLevel, which drops to level 0 with base
 * speeds and hides every level child, and it adds 10 points. While the player is invincible, the
 * object goes to EnterbarrierNoPower.
 */
using UnityEngine;

public class Barrier04NoPower : MonoBehaviour 
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (RightBtnControl.instance.isInvincible==false) {
                GameManager.Instance.InitLevel();
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierNoPower(gameObject);
            }
        }
    }
}
