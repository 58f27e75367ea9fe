/*
 * Moves left each frame at two units per second faster than the background speed. On touching
 * Player, an invincible player sends it to EnterbarrierJian, and otherwise the player takes damage
 * through ReduceBlood.
 */
using UnityEngine;

public class Jian04 : MonoBehaviour {

    void OnCollisionEnter2D(Collision2D collider2D)
    {
        if (collider2D.collider.gameObject.name == "Player")
        {
            if (RightBtnControl.instance.isInvincible) {
                BarrierSpawnSpawn.instance.EnterbarrierJian(gameObject);

                }
            else
            {
                RightBtnControl.instance.ReduceBlood();

            }
       
        }
        
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.left * Time.deltaTime * (bgAllControler.instance.bgSpeed + 2));
    }
}
