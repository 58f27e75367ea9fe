/*
 * Touching this obstacle while not invincible adds 10 points and sets isRetrograde on both button
 * controllers, which makes each button push the player the opposite way. While the player is
 * invincible, the object goes to EnterbarrierNiXing instead.
 */
using UnityEngine;

public class Barrier04NiXing : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player") {
            if (RightBtnControl.instance.isInvincible==false) {
                PlayerControllPanelView.instance.score.text=(int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
                LeftBtnControl.instance.isRetrograde = true;
                RightBtnControl.instance.isRetrograde = true;
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierNiXing(gameObject);
            }
        }
    }

    /// <summary>
    /// This runs for any Player exit, including after an invincible touch, so both flags are
    /// cleared even when they were never set.
    /// </summary>
    void OnCollisionExit2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            LeftBtnControl.instance.isRetrograde = false;
            RightBtnControl.instance.isRetrograde = false;
        }
    }
}
