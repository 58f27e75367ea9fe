/*
 * Acts as a hazard and a cleanup trigger in one. The Player is hurt under the same lives rule as
 * the other hazards. Any other entering object is matched by its exact name, including the
 * "(Clone)" suffix Unity gives instantiated objects, and passed to the matching BarrierSpawnSpawn
 * handler. Renaming a prefab silently stops its match. Objects whose names match no branch are
 * ignored.
 */
using UnityEngine;

public class RemoreImpediment : MonoBehaviour
{
    private void OnTriggerEnter2D(Collider2D collider2D)
    {
        // The player is matched by its exact object name, so it must not be an instantiated clone.
        if (collider2D.gameObject.name == "Player")
        {
            // This code does not lower the lives count itself. With 1 or fewer lives it calls Die,
            // and otherwise Resurgence.
            if (int.Parse(PlayerControllPanelView.instance.heartTxt.text) <= 1)
            {
                PlayerControl.instance.Die();
            }
            else
            {
                RightBtnControl.instance.Resurgence();
            }
        }
        else if(collider2D.gameObject.name == "BarrierCommon(Clone)")
        {
            // Each branch hands the spawned object to its own handler, so adding a new barrier
            // prefab needs a new branch naming its clone.
            BarrierSpawnSpawn.instance.EnterBarrier(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "bloodTxt(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterBlood(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierNoTxt(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterBarrierNoTxt(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierDead(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierDead(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierHeart(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierHeart(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierRed(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierRed(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierMp(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierMp(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierScore(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierScore(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierCongCiS(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierCongCiS(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierCongCiL(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierCongCiL(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierNoPower(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierNoPower(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierNiXing(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierNiXing(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierHuaXing(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierHuaXing(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierLamp(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierLamp(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierJiaoSui(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierJiaoSui(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierTrap(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierTrap(collider2D.gameObject);
        }
        else if (collider2D.gameObject.name == "BarrierJianSu(Clone)")
        {
            BarrierSpawnSpawn.instance.EnterbarrierJianSu(collider2D.gameObject);
        }
        else if(collider2D.gameObject.name == "jian(Clone)")
        {
            // The only lowercase prefab name matched; the match is case-sensitive.
            BarrierSpawnSpawn.instance.EnterbarrierJian(collider2D.gameObject);
        }
    }
}
