/*
 * Moves the player left while this UI control is held, using leftSpeed, which GameManager sets per
 * level. The move is reversed when isRetrograde is set.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LeftBtnControl : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public static LeftBtnControl instance = null;
    
    /// <summary>
    /// Set by the pointer handlers, so it is true only between press and release.
    /// </summary>
    private bool isMoveLeft;

    /// <summary>
    /// Cleared by PlayerControl.Die to stop button movement without touching the press state.
    /// </summary>
    public bool isMove;


    public float leftSpeed;

    public GameObject player;

    public bool isRetrograde;
    /// <summary>
    /// While set, Update drifts the player right at 2 units per second, whether or not the button
    /// is held or isMove is set.
    /// </summary>
    public bool isHuaXing;

	// Use this for initialization
	void Awake ()
    {
        instance = this;
	}
	
	// Use this for initialization
	void Start ()
    {
        // Player is looked up by name in Start, so Update must not run before a GameObject named
        // Player exists.
        player = GameObject.Find("Player");

        isMoveLeft = false;
        isMove = true;
        isRetrograde = false;
        isHuaXing = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
        if (isMoveLeft && isMove)
        {
            if (isRetrograde == false)
            {
                player.transform.Translate(Vector3.left * Time.deltaTime * leftSpeed);
            }
            else if (isRetrograde == true)
            {
                // Retrograde flips the direction but keeps leftSpeed, so the player goes right at
                // the same pace.
                player.transform.Translate(Vector3.right * Time.deltaTime * leftSpeed);
            }
        }

        if (isHuaXing == true)
        {
            player.transform.Translate(Vector3.right * Time.deltaTime * 2);
        }
	}

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoveLeft = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isMoveLeft = false;
    }
}
