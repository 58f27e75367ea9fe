/*
 * Touching this trap while not invincible adds 10 points and pulls objects from
 * BarrierSpawnSpawn's barrierJianQueue. It places them at random x along a fixed low row under the
 * spawner. While the player is invincible, the trap goes to EnterbarrierTrap.
 */
using UnityEngine;

public class Barrier04Trap : MonoBehaviour
{
    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (RightBtnControl.instance.isInvincible==false) {
                PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 10).ToString();
                // The bound is redrawn on each check: pass 0 always runs, pass 1 runs on 2 or 3,
                // and pass 2 runs only on 3, so one to three objects are placed.
                for (int i = 0; i < Random.Range(1, 4);i++ )
                {
                    GameObject obj = BarrierSpawnSpawn.instance.barrierJianQueue.Dequeue();
                    // The float Random.Range spans x from -1.79 to 1.79, and y is fixed at -3.88.
                    obj.transform.position = new Vector2(Random.Range(-1.79f,1.79f), -3.88f);
                    obj.transform.SetParent(BarrierSpawnSpawn.instance.transform);
                }
            }
            else
            {
                BarrierSpawnSpawn.instance.EnterbarrierTrap(gameObject);
            }
        }
    }
}
