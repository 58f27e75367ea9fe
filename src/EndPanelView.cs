/*
 * Shows the end-of-run panel. Its button stops the timer, saves the timer and score to PlayerPrefs
 * only when they beat the stored values, clears task mode and loads scene 0. UpdateEndImage loads
 * the win or fait sprite depending on isCompleteTask.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class EndPanelView : MonoBehaviour
{
    public Button endBtn;
    public Image endImage;
    void Start()
    {
        endBtn.onClick.AddListener(delegate ()
        {
            PlayerControllPanelView.instance.isBeginTimer = false;
            if (PlayerControllPanelView.instance.timer > PlayerPrefs.GetFloat("timer"))
            {
                PlayerPrefs.SetFloat("timer", PlayerControllPanelView.instance.timer);
            }
            // int.Parse throws if the score label is not an integer; GetInt returns 0 for a
            // missing key, so the first positive score is always stored.
            if (int.Parse(PlayerControllPanelView.instance.score.text) > PlayerPrefs.GetInt("score"))
            {
                PlayerPrefs.SetInt("score", int.Parse(PlayerControllPanelView.instance.score.text));
            }
            GameManager.Instance.isTask = false;
            // LevelPanel sets isTurnOnLevelPanel before starting a task.
            if (GameManager.Instance.isTurnOnLevelPanel)
            {
                PlayerPrefs.SetInt("levelPanel", 2);
            }
            SceneManager.LoadScene(0);
            StartPanel.instance.des();
        });
    }

    public void UpdateEndImage()
    {
        if (PlayerControllPanelView.instance.isCompleteTask)
        {
            endImage.sprite = Resources.Load<Sprite>("Pic/5/win");
        }
        else
        {
            endImage.sprite = Resources.Load<Sprite>("Pic/5/fait");
        }
    }
}
