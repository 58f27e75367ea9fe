/*
 * Handles the object named Player hitting this obstacle. When the player is not invincible, it
 * starts the longer RightBtnControl effect and adds 10 points before handing this object to
 * BarrierSpawnSpawn. When the player is invincible, it only does the handoff.
 */
using UnityEngine;

public class Barrier04CongCiL : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (RightBtnControl.instance.isInvincible == false)
            {
                RightBtnControl.instance.AddLargeCongCi();
                // The score lives only as UI text, so it is parsed, raised and written back; text
                // that is not an integer makes int.Parse throw.
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
                BarrierSpawnSpawn.instance.EnterbarrierCongCiL(gameObject);
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierCongCiL(gameObject);
            }
        }
    }
}
