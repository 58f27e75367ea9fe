/*
 * Keeps a label on its obstacle's position every physics step while target is set.
 */
using UnityEngine;

public class BloodFlowerFlower : MonoBehaviour
{
    // 目标对象（血量绑定的障碍物）
    public GameObject target;
    void FixedUpdate()
        
    {
        if (target!=null)
        {

            transform.position = target.transform.position;
        }

    }
}
