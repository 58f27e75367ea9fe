/*
 * Shows the boy or girl role object for GameManager's role in Awake, so GameManager must already
 * have awakened. Its Die call freezes the run and opens the end panel.
 */
using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public static PlayerControl instance = null;
	public GameObject boyRole;	
	public GameObject girlRole;
	public GameObject endPanel;

	void Awake()
    {
        instance = this;
		// Role 1 shows boyRole and 2 shows girlRole; any other value shows neither.
		if(GameManager.Instance.role == 1)
		{
			boyRole.SetActive(true);
		}
		else if(GameManager.Instance.role == 2)
		{
			girlRole.SetActive(true);
		}
	}
  
	public void Die ()
	{
        // Zero gravity and velocity plus a disabled collider leave the player body frozen in
        // place.
        RightBtnControl.instance.player.GetComponent<Rigidbody2D>().gravityScale = 0;
        RightBtnControl.instance.player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;
        RightBtnControl.instance.player.GetComponent<BoxCollider2D>().enabled = false;


        // Stops the background, both buttons, spawning and the panel timer before the end panel is
        // shown.
        bgAllControler.instance.isBgMove = false;
        RightBtnControl.instance.isMove = false;
        LeftBtnControl.instance.isMove = false;
        BarrierSpawnSpawn.instance.isSpawn = false;
        PlayerControllPanelView.instance.isBeginTimer = false;

        endPanel.SetActive(true);

        endPanel.GetComponent<EndPanelView>().UpdateEndImage();
	}
}
