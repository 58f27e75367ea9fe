using UnityEngine;

public class BloodFlowerFlower : MonoBehaviour
{
    // 目标对象（血量绑定的障碍物）
    public GameObject targetTarget;
    void FixedUpdate()
        
    {
        if (targetTarget!=null)
        {

            transform.position = targetTarget.transform.position;
        }

    }
}
