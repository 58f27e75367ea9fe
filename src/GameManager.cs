/*
 * Persistent game state shared through the static Instance: the chosen role, task flags and a
 * level from 0 to 5. Collisions and damage call TurnLevel and InitLevel. These map the level onto
 * run speeds in both button controllers and the background speed, and onto which child of the
 * player's second child is shown.
 */
using UnityEngine;

public class GameManager : MonoBehaviour
{
    /// <summary>
    /// Reassigned by every Awake, so the most recently awakened GameManager is the one others
    /// reach.
    /// </summary>
    public static GameManager Instance = null;

    public int role;

    public bool isTask;

    public bool isCurrentTask;

    public bool isTurnOnLevelPanel;

    public int taskIndex;

    public int level;

    void Awake()
    {
        if (GameObject.Find("GameManager") == null)
        {
            GameObject.Find("GameManager").AddComponent<GameManager>();
        }
        Instance = this;
        // DontDestroyOnLoad keeps the level and role across scene loads.
        DontDestroyOnLoad(this);

        // PlayerPrefs.GetInt returns 0 when no role is stored, and 0 is mapped to role 1.
        role = PlayerPrefs.GetInt("role");
        if (role == 0)
        {
            role = 1;
        }

        isTask = false;
        isCurrentTask = false;
        isTurnOnLevelPanel = false;
    }

    /// <summary>
    /// A turnLevelType of 1 raises the level by Count, 2 lowers it, and any other type leaves it
    /// unchanged before the speeds are reapplied.
    /// </summary>
    public void TurnLevel(int turnLevelType, int Count)
    {
        if (turnLevelType == 1)
        {
            // At 5 or above the level is clamped and not raised. From 4 with Count 2 it would
            // reach 6, which matches no branch below, so speeds stay as they were.
            if (level >= 5)
            {
                level = 5;
            }
            else
            {
                level += Count;
            }
        }
        else if (turnLevelType == 2)
        {
            // At 0 or below the level is clamped to 0. From 1 with Count 1 it lands exactly on 0.
            if (level <= 0)
            {
                level = 0;
            }
            else
            {
                level -= Count;
            }
        }

        // The level number is written into mpTxt, so that field shows the level.
        PlayerControllPanelView.instance.mpTxt.text = level.ToString();

        // Each level n sets its speed pair and shows child n-1. Levels 3 and 4 share run speed 4.5
        // and differ only in background speed, 2.5 against 3.
        if (level == 0)
        {
            RightBtnControl.instance.rightSpeed = 3;
            LeftBtnControl.instance.leftSpeed = 3;
            bgAllControler.instance.bgSpeed = 1.5f;
            SetActiveFalse(-1);
        }
        else if (level == 1)
        {
            RightBtnControl.instance.rightSpeed = 3.5f;
            LeftBtnControl.instance.leftSpeed = 3.5f;
            bgAllControler.instance.bgSpeed = 1.8f;
            SetActiveFalse(0);
        }
        else if (level == 2)
        {
            RightBtnControl.instance.rightSpeed = 4;
            LeftBtnControl.instance.leftSpeed = 4;
            bgAllControler.instance.bgSpeed = 2;
            SetActiveFalse(1);
        }
        else if (level == 3)
        {
            RightBtnControl.instance.rightSpeed = 4.5f;
            LeftBtnControl.instance.leftSpeed = 4.5f;
            bgAllControler.instance.bgSpeed = 2.5f;
            SetActiveFalse(2);
        }
        else if (level == 4)
        {
            RightBtnControl.instance.rightSpeed = 4.5f;
            LeftBtnControl.instance.leftSpeed = 4.5f;
            bgAllControler.instance.bgSpeed = 3;
            SetActiveFalse(3);
        }
        else if (level == 5)
        {
            RightBtnControl.instance.rightSpeed = 5;
            LeftBtnControl.instance.leftSpeed = 5;
            bgAllControler.instance.bgSpeed = 4;
            SetActiveFalse(4);
        }
    }

    /// <summary>
    /// Matches the level 0 branch of TurnLevel without the Count arithmetic.
    /// </summary>
    public void InitLevel()
    {
        level = 0;
        RightBtnControl.instance.rightSpeed = 3;
        LeftBtnControl.instance.leftSpeed = 3;
        bgAllControler.instance.bgSpeed = 1.5f;
        PlayerControllPanelView.instance.mpTxt.text = "0";
        SetActiveFalse(-1);
    }

    /// <summary>
    /// Hides every child of the player's child 1, then shows the one at index. -1 leaves them all
    /// hidden, and an index past the last child throws.
    /// </summary>
    public void SetActiveFalse(int index)
    {
        for (int i = 0; i < RightBtnControl.instance.player.transform.GetChild(1).childCount; i++)
        {
            RightBtnControl.instance.player.transform.GetChild(1).GetChild(i).gameObject.SetActive(false);
        }

        if (index == -1)
        {
            return;
        }

        RightBtnControl.instance.player.transform.GetChild(1).GetChild(index).gameObject.SetActive(true);
    }
}
