/*
 * Shows the stored best score and time from PlayerPrefs, plus a distance derived from the time,
 * and returns to the start panel on close. UpdateTxt must be called each time the panel is opened,
 * as StartPanel does.
 */
using UnityEngine;
using UnityEngine.UI;

public class RankPanel : MonoBehaviour
{
    public Button closeBtn;
    public GameObject StartPanel;
    public Text scoreTxt;
    public Text timeTxt;
    public Text juliTxt;
    public static RankPanel instance = null;
    private void Awake()
    {
        instance = this;
    }
    // Start is called before the first frame update
    void Start()
    {
        closeBtn.onClick.AddListener(() =>
        {
            StartPanel.gameObject.SetActive(true);
            gameObject.SetActive(false);
        });
    }

    public void UpdateTxt()
    {
        scoreTxt.text = PlayerPrefs.GetInt("score").ToString();
        timeTxt.text = PlayerPrefs.GetFloat("timer").ToString();
        // Distance is the whole seconds of the stored time times 12: a time of 10.7 truncates to
        // 10, which shows "120m".
        juliTxt.text = ((int)PlayerPrefs.GetFloat("timer") * 12).ToString() + "m";
    }
}
