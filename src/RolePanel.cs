/*
 * Lets the player pick one of two characters. The picked portrait is drawn opaque and the other
 * dimmed, and the pick is held in role until the confirm button copies it to
 * GameManager.Instance.role and PlayerPrefs "role". Closing returns to the start panel without
 * saving the pick.
 */
using UnityEngine;
using UnityEngine.UI;
public class RolePanel : MonoBehaviour
{
    public GameObject StartPanel;
    public Button qudingBtn;
    public Button closeBtn;
    public GameObject role1;
    public GameObject role2;
    public Button role1Btn;
    public Button role2Btn;
    /// <summary>
    /// 0 means no pick yet; confirming without touching either portrait saves 0.
    /// </summary>
    public int role = 0;
    // Start is called before the first frame update
    void Start()
    {
        // Preselects the portrait of the role already held by GameManager, so reopening the panel
        // shows the current choice.
        if (GameManager.Instance.role == 1)
        {
            ChooseRole1();
        }
        else if(GameManager.Instance.role == 2)
        {
            ChooseRole2();
        }
        qudingBtn.onClick.AddListener(() =>
        {
            GameManager.Instance.role = role;
            PlayerPrefs.SetInt("role", role);
            StartPanel.gameObject.SetActive(true);
            gameObject.SetActive(false);
        });
        closeBtn.onClick.AddListener(() =>
        {
            StartPanel.gameObject.SetActive(true);
            gameObject.SetActive(false);
        });
        role1Btn.onClick.AddListener(() =>
        {
            ChooseRole1();
        });
        role2Btn.onClick.AddListener(() =>
        {
            ChooseRole2();
        });
    }

    void ChooseRole1()
    {
        role1.transform.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        // An alpha of 100/255, about 0.39, marks the portrait that is not picked.
        role2.transform.GetComponent<Image>().color = new Color(1, 1, 1, 100f / 255f);
        role = 1;
    }
    void ChooseRole2()
    {
        role1.transform.GetComponent<Image>().color = new Color(1, 1, 1, 100f / 255f);
        role2.transform.GetComponent<Image>().color = new Color(1, 1, 1, 1);
        role = 2;
    }
}
