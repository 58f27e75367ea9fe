/*
 * Acts as a kill floor. At Start it is placed one unit below the camera's bottom edge, and a
 * Player entering it is hurt under the usual lives rule.
 */
using UnityEngine;

public class WallDown : MonoBehaviour
{
   
    public Camera camera;
    void Start()
    {
        // Example: a camera at y 0 with orthographicSize 5 gives y -6. The x is kept, and the
        // position is set only once, so later camera moves leave it behind.
        transform.position = new Vector2(transform.position.x, camera.transform.position.y - camera.orthographicSize-1);
    }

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
}
