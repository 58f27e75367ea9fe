/*
 * Handles the object named Player hitting this obstacle. When the player is not invincible, it
 * starts the shorter RightBtnControl effect and adds 10 points. In both cases this object is
 * passed to EnterbarrierCongCiS.
 */
using UnityEngine;

public class Barrier04CongCiS : MonoBehaviour {

    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (RightBtnControl.instance.isInvincible==false) {
                RightBtnControl.instance.AddSmallCongCi();
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
                BarrierSpawnSpawn.instance.EnterbarrierCongCiS(gameObject);
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierCongCiS(gameObject);
            }
        }
    }
}
