/*
 * Player contact, when the player is not invincible, sets LeftBtnControl's isHuaXing and adds 10
 * score; when invincible, it returns this obstacle to the spawner's pool instead.
 */
using UnityEngine;

public class Barrier04HuaXing : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (!RightBtnControl.instance.isInvincible)
            {
                LeftBtnControl.instance.isHuaXing = true;
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierHuaXing(this.gameObject);
            }
        }
    }
    void OnCollisionExit2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {

            // Cleared on any exit by Player, even one whose enter took the invincible branch and
            // set nothing.
            LeftBtnControl.instance.isHuaXing = false;
        }
    }
}
