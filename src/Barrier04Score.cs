/*
 * Touching this pickup while not invincible adds 50 points, not the usual 10. While the player is
 * invincible, the object is passed to EnterbarrierScore.
 */
using UnityEngine;

public class Barrier04Score : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (RightBtnControl.instance.isInvincible==false) {
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 50).ToString();
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierScore(gameObject);
            }
        }
    }
}
