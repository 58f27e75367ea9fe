/*
 * Handles the pause panel's resume, retry and main-menu buttons. Resume restores gravity, the
 * collider, background scrolling, both move controls, spawning and the timer, then hides the
 * panel. Retry reloads scene 1, and the main button loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class PausePanelView : MonoBehaviour
{
    public Button pauseBtn;
    public Button retryBtn;
    public Button MainBtn;
    // Start is called before the first frame update
    void Start()
    {
        pauseBtn.onClick.AddListener(delegate ()
        {

            RightBtnControl.instance.player.GetComponent<Rigidbody2D>().gravityScale = 1;
            RightBtnControl.instance.player.GetComponent<BoxCollider2D>().enabled = true;
            bgAllControler.instance.isBgMove = true;
            RightBtnControl.instance.isMove = true;
            LeftBtnControl.instance.isMove = true;
            BarrierSpawnSpawn.instance.isSpawn = true;
            PlayerControllPanelView.instance.isBeginTimer = true;
            this.gameObject.SetActive(false);


            // When the player's first child has a child, its CongCiControl and the Timer object
            // found by name are restarted.
            if (RightBtnControl.instance.player.transform.GetChild(0).childCount != 0)
            {
                RightBtnControl.instance.player.transform.GetChild(0).GetChild(0).GetComponent<CongCiControl>().enabled = true;
                GameObject.Find("Timer").GetComponent<Timer>().connitueTimer();
                // This overrides the gravity of 1 set at the top of the handler, so the order of
                // these steps matters.
                RightBtnControl.instance.player.GetComponent<Rigidbody2D>().gravityScale = 0;

            }

        });

        retryBtn.onClick.AddListener(delegate () {
            SceneManager.LoadScene(1);
        });
        MainBtn.onClick.AddListener(delegate () {
   
            SceneManager.LoadScene(0);
            StartPanel.instance.des();
        });
       
    }

}
