/*
 * On entry of the object named "Player", kills the player when the lives label reads 1 or less,
 * and otherwise calls RightBtnControl.instance.Resurgence.
 */
using UnityEngine;

public class CtrlDingZi : MonoBehaviour
{
    public GameObject dingzi;//对应的障碍

    private void OnTriggerEnter2D(Collider2D collider2D)
    {
        if (collider2D.gameObject.name == "Player")
        {
            if (int.Parse(PlayerControllPanelView.instance.heartTxt.text) <= 1)
            {
                PlayerControl.instance.Die();
            }
            else
            {
                RightBtnControl.instance.Resurgence();
            }

        }
    }
    // Start is called before the first frame update
    void Start()
    {
    }

}
