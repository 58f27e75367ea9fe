/*
 * Runs the main menu. The start button loads the scene at build index 1, and the other buttons
 * swap this panel for the role, level or rank panel. The level panel is given the highest unlocked
 * level from PlayerPrefs "Level". When PlayerPrefs "levelPanel" is 2 on Start, the menu opens
 * straight onto the level panel and resets that key to 1, so this happens only once.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StartPanel : MonoBehaviour
{
    public static StartPanel instance = null;
    public Button startBtn;
    public Button RoleBtn;
    public Button ChooseBtn;
    public Button ZuiGaoBtn;
    public GameObject RolePanel;
    public GameObject LevelPanel;
    public GameObject RankPanel;

    private void Awake()
    {
        instance = this;
    }

    void Start()
    {
        startBtn.onClick.AddListener(() =>
        {
            SceneManager.LoadScene(1);
        });
        RoleBtn.onClick.AddListener(() =>
        {
            RolePanel.gameObject.SetActive(true);
            gameObject.SetActive(false);
        });
        ChooseBtn.onClick.AddListener(() =>
        {
            LevelPanel.gameObject.SetActive(true);
            // An unset "Level" key reads as 0, which is treated as level 1 so the first level is
            // always open.
            int t = PlayerPrefs.GetInt("Level");
            if (t == 0)
            {
                t = 1;
            }
            LevelPanel.GetComponent<LevelPanel>().UpdateLock(t);
            gameObject.SetActive(false);
        });
        ZuiGaoBtn.onClick.AddListener(() =>
        {
            RankPanel.gameObject.SetActive(true);
            RankPanel.GetComponent<RankPanel>().UpdateTxt();
            gameObject.SetActive(false);
        });
        if (PlayerPrefs.GetInt("levelPanel") == 2)
        {
            TurnOnLevelPanel();
            GameManager.Instance.isTurnOnLevelPanel = false;
            PlayerPrefs.SetInt("levelPanel", 1);
        }
    }

    /// <summary>
    /// Destroys the scene object named "GameManager", looked up by name at call time.
    /// </summary>
    public void des()
    {
        Destroy(GameObject.Find("GameManager").gameObject);
    }

    /// <summary>
    /// Does the same as the level button's handler, and can be called from other scripts.
    /// </summary>
    public void TurnOnLevelPanel()
    {
        LevelPanel.gameObject.SetActive(true);
        gameObject.SetActive(false);
        int t = PlayerPrefs.GetInt("Level");
        if (t == 0)
        {
            t = 1;
        }
        LevelPanel.GetComponent<LevelPanel>().UpdateLock(t);
    }
}
