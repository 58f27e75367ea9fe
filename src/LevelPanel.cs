/*
 * Drives the level-select screen. Each of the nine level buttons stores its task number in
 * GameManager and opens the tip popup with that task's text. The queding handler turns task mode
 * on and loads scene 1. The saved "Level" value decides whether the picked task counts as the
 * current one. UpdateLock hides a child of each unlocked button and disables the others.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class LevelPanel : MonoBehaviour
{

    public Button closeBtn;
    public GameObject StartPanel;
    public Button leveBtn1;
    public Button leveBtn2;
    public Button leveBtn3;
    public Button leveBtn4;
    public Button leveBtn5;
    public Button leveBtn6;
    public Button leveBtn7;
    public Button leveBtn8;
    public Button leveBtn9;
    public List<GameObject> allLevelBtn;
    public GameObject closeTipsBtn;
    public Text taskTxt;
    public Button queding;
    void Start()
    {
        // GetInt returns 0 when "Level" was never saved, so 0 is read as level 1. The value is
        // captured once here by the queding closure and is not re-read later.
        int index = PlayerPrefs.GetInt("Level");
        if (index == 0)
        {
            index = 1;
        }
        // Reset here so opening this screen leaves task mode off until queding is pressed.
        GameManager.Instance.isTask = false;
        queding.onClick.AddListener(delegate () {
            // isCurrentTask is only raised when the picked task matches the saved level; otherwise
            // it keeps whatever value GameManager already holds.
            if (GameManager.Instance.taskIndex == index)
            {
                GameManager.Instance.isCurrentTask = true;
            }
            GameManager.Instance.isTask = true;
            // EndPanelView reads this flag on the way back and writes levelPanel = 2.
            GameManager.Instance.isTurnOnLevelPanel = true;
            SceneManager.LoadScene(1);
        });
        closeBtn.onClick.AddListener(delegate () {
           this.StartPanel.gameObject.SetActive(true);
            this.gameObject.SetActive(false);
        });
        leveBtn1.onClick.AddListener(delegate () {
            GameManager.Instance.taskIndex = 1;
            taskTxt.text = "坚持5秒\n奖励:速度增加";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn2.onClick.AddListener(delegate()
        {
            GameManager.Instance.taskIndex = 2;
            taskTxt.text = "获得300分";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn3.onClick.AddListener(delegate ()
        {
            GameManager.Instance.taskIndex = 3;
            taskTxt.text = "获得500分";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn4.onClick.AddListener(delegate ()
        {
            GameManager.Instance.taskIndex = 4;
            taskTxt.text = "坚持150秒";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn5.onClick.AddListener(delegate ()
        {
            GameManager.Instance.taskIndex = 5;
            taskTxt.text = "获得1000分\n奖励:速度增加";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn6.onClick.AddListener(delegate ()
        {
            GameManager.Instance.taskIndex = 6;
            taskTxt.text = "获得2000分";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn7.onClick.AddListener(delegate ()
        {
            GameManager.Instance.taskIndex = 7;
            taskTxt.text = "坚持300秒";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn8.onClick.AddListener(delegate ()
        {
            GameManager.Instance.taskIndex = 8;
            taskTxt.text = "获得9000分";
            closeTipsBtn.gameObject.SetActive(true);
        });
        leveBtn9.onClick.AddListener(delegate ()
        {
            GameManager.Instance.taskIndex = 9;
            taskTxt.text = "获得10000秒\n奖励:速度增加";
            closeTipsBtn.gameObject.SetActive(true);
        });
        // The popup object is itself the button, so clicking anywhere on it hides it.
        closeTipsBtn.GetComponent<Button>().onClick.AddListener(delegate ()
        {
            closeTipsBtn.gameObject.SetActive(false);
        });

    }

    /// <summary>
    /// Example: jiesuoCount 3 hides child 1 of buttons 0 and 1, then runs the second loop 6 times,
    /// disabling the Button on allLevelBtn[7] down to allLevelBtn[2]. For values 1 to 9, every
    /// index stays within 0 to 7.
    /// </summary>
    public void UpdateLock(int jiesuoCount)
    {
        for (int i = 0; i < jiesuoCount-1; i++)
        {
            allLevelBtn[i].transform.GetChild(1).gameObject.SetActive(false);
        }
        for (int i = 0; i < 9-jiesuoCount; i++)
        {
            allLevelBtn[7 - i].transform.GetComponent<Button>().enabled = false;
        }
    }





}
