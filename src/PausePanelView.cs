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

            RightBtnControl.instance.playerPlayer.GetComponent<Rigidbody2D>().gravityScale = 1;
            RightBtnControl.instance.playerPlayer.GetComponent<BoxCollider2D>().enabled = true;
            bgAllControler.instance.isBgMove = true;
            RightBtnControl.instance.isMovemove = true;
            LeftBtnControl.instance.isMovemove = true;
            BarrierSpawnSpawn.instance.isDead = true;
            PlayerControllPanelView.instance.isBeginTimer = true;
            this.gameObject.SetActive(false);


            if (RightBtnControl.instance.playerPlayer.transform.GetChild(0).transform.childCount != 0)
            {
                RightBtnControl.instance.playerPlayer.transform.GetChild(0).transform.GetChild(0).GetComponent<CongCiControl>().enabled = true;
                GameObject.Find("Timer").GetComponent<Timer>().connitueTimer();
                RightBtnControl.instance.playerPlayer.GetComponent<Rigidbody2D>().gravityScale = 0;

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
