/*
 * Moves the player right while held and owns the shared player state: the isInvincible flag, the
 * timed CongCi effect and the damage chain. The damage chain lowers the level first, then spends
 * hearts, then calls PlayerControl.Die. Obstacles read isInvincible and call into this class
 * through the static instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class RightBtnControl : MonoBehaviour,IPointerDownHandler, IPointerUpHandler {

    public static RightBtnControl instance = null;

    private bool isMoveRight;

    public bool isMove;

    public float rightSpeed;

    public GameObject player;

    /// <summary>
    /// Checked by every obstacle; true from the start of a CongCi effect until OnComplete clears
    /// it.
    /// </summary>
    public bool isInvincible;

    public bool isRetrograde;

    /// <summary>
    /// Holds the background speed from before a CongCi effect so OnComplete can restore it after
    /// the effect's speed of 5.
    /// </summary>
    public float savedBgSpeed;


    void Awake()
    {
        instance = this;

        isMoveRight = false;
        isMove = true;

        // Player is looked up by name in Awake, so it must exist when this object awakens.
        player = GameObject.Find("Player");

        isInvincible = false;
        isRetrograde = false;
    }

	// Use this for initialization
	void Start ()
    {
        
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (isMoveRight && isMove) 
        {
            if (isRetrograde==false) {
                player.transform.Translate(Vector3.right * Time.deltaTime * rightSpeed);
            }
            else if(isRetrograde==true)
            {
                // Retrograde keeps rightSpeed but moves left.
                player.transform.Translate(Vector3.left * Time.deltaTime * rightSpeed);
            }
        }
	}

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoveRight = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isMoveRight = false;
    }

    /// <summary>
    /// Attaches the congciAnim prefab under the player's first child, removes gravity, sets
    /// isInvincible and raises the background speed to 5. A Timer started with 3 later triggers
    /// OnComplete; AddLargeCongCi does the same with 5.
    /// </summary>
    public void AddSmallCongCi()
    {
        GameObject obj = Instantiate(Resources.Load<GameObject>("Prefab/Anim/congciAnim"), player.transform.GetChild(0));
        obj.transform.localPosition = Vector3.zero;

        player.GetComponent<Rigidbody2D>().gravityScale = 0;

        Timer timer = Timer.createTimer("Timer");

        timer.startTiming(3, OnComplete, OnProcess, true, false, true);
        isInvincible = true;

        savedBgSpeed = bgAllControler.instance.bgSpeed; 
        bgAllControler.instance.bgSpeed = 5;
    }

    public void AddLargeCongCi()
    {
        GameObject obj = Instantiate(Resources.Load<GameObject>("Prefab/Anim/congciAnim"), player.transform.GetChild(0));
        obj.transform.localPosition = Vector3.zero;

        player.GetComponent<Rigidbody2D>().gravityScale = 0;

        Timer timer = Timer.createTimer("Timer");

        timer.startTiming(5, OnComplete, OnProcess, true, false, true);
        isInvincible = true;

        savedBgSpeed = bgAllControler.instance.bgSpeed; 
        bgAllControler.instance.bgSpeed = 5;
    }
    

    /// <summary>
    /// When the reported value equals 0.02 or 0.03, it reapplies zero gravity and invincibility.
    /// </summary>
    void OnProcess(float t)
    {
        if (t == 0.02f)
        {
            player.GetComponent<Rigidbody2D>().gravityScale = 0;
            isInvincible = true;
        }
        else if (t == 0.03f)
        {
            player.GetComponent<Rigidbody2D>().gravityScale = 0;
            isInvincible = true;
        }
    }

    void OnComplete()
    {
        // An upward force of 350 is applied together with gravity 1, so the player rises before
        // falling again.
        player.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 350));
        player.GetComponent<Rigidbody2D>().gravityScale = 1;

        // Finishing an effect is worth 100 points.
        PlayerControllPanelView.instance.score.text = (int.Parse(PlayerControllPanelView.instance.score.text) + 100).ToString();

        // Removes the first child of the player's first child, where the CongCi methods placed the
        // animation.
        Destroy(player.transform.GetChild(0).GetChild(0).gameObject);
        isInvincible = false;

        // Restores the speed saved when the effect began, cancelling the 5.
        bgAllControler.instance.bgSpeed = savedBgSpeed;
    }

    public void AddForceForPlayer()
    {
        // Upward push of 300, smaller than the 350 given when an effect ends.
        player.GetComponent<Rigidbody2D>().AddForce(new Vector2(0, 300));
    }

    //减去一点血
    public void ReduceBlood()
    {
        // Above level 0, a hit costs one level and its speed instead of a heart. For example,
        // level 2 becomes 1.
        if (GameManager.Instance.level > 0)
        {
            GameManager.Instance.TurnLevel(2, 1);
        }
        else
        {
            ReduceHeart();
        }
    }

    //减去一颗心
    public void ReduceHeart()
    {
        // With heartTxt at "1", no heart is removed and Die is called instead.
        if (int.Parse(PlayerControllPanelView.instance.heartTxt.text) > 1)
        {
            PlayerControllPanelView.instance.heartTxt.text = (int.Parse(PlayerControllPanelView.instance.heartTxt.text) - 1).ToString();
        }
        else
        {
            PlayerControl.instance.Die();
        }
    }

    public void Resurgence()
    {
        // Spends one heart, puts the player at (0, 3) with no velocity, and resets the level to 0.
        PlayerControllPanelView.instance.heartTxt.text = (int.Parse(PlayerControllPanelView.instance.heartTxt.text) - 1).ToString();

        player.transform.position = new Vector2(0, 3);
        player.GetComponent<Rigidbody2D>().velocity = Vector2.zero;

        GameManager.Instance.InitLevel();

    }
}
