/*
 * Touching this obstacle while not invincible raises the GameManager level by one, capped at 5,
 * and adds 10 points. While the player is invincible, the object goes to EnterbarrierRed.
 */
using UnityEngine;

public class Barrier04Red : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (RightBtnControl.instance.isInvincible==false) {
                GameManager.Instance.TurnLevel(1, 1);
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierRed(gameObject);
            }
        }
    }
}
