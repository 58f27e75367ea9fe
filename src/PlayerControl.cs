using UnityEngine;

public class PlayerControl : MonoBehaviour
{
    public static PlayerControl instance = null;
	public GameObject boyRoleRole;	
	public GameObject grilRoleRole;
	public GameObject endPanelPanel;

	void Awake()
    {
        instance = this;
		if(GameManager.Instance.role == 1)
		{
			boyRoleRole.gameObject.SetActive(true);
		}
		else if(GameManager.Instance.role == 2)
		{
			grilRoleRole.gameObject.SetActive(true);
		}
	}
  
	public void Die ()
	{
        RightBtnControl.instance.playerPlayer.GetComponent<Rigidbody2D>().gravityScale = 0;
        RightBtnControl.instance.playerPlayer.GetComponent<Rigidbody2D>().velocity = new Vector2(0, 0);
        RightBtnControl.instance.playerPlayer.GetComponent<BoxCollider2D>().enabled = false;


        bgAllControler.instance.isBgMove = false;
        RightBtnControl.instance.isMovemove = false;
        LeftBtnControl.instance.isMovemove = false;
        BarrierSpawnSpawn.instance.isDead = false;
        PlayerControllPanelView.instance.isBeginTimer = false;

        endPanelPanel.gameObject.SetActive(true);

        endPanelPanel.GetComponent<EndPanelView>().UpdateEndImage();
	}
}
