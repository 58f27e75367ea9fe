/*
 * Player contact calls RightBtnControl.ReduceBlood, unless the player is invincible, in which case
 * the obstacle goes straight back to its spawner pool.
 */
using UnityEngine;

public class BarrierDeadDead : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (!RightBtnControl.instance.isInvincible)
            {
                RightBtnControl.instance.ReduceBlood();
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierDead(this.gameObject);
            }
        }
    }
}
