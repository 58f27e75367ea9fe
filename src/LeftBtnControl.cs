using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class LeftBtnControl : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
{

    public static LeftBtnControl instance = null;
    
    private bool isMoveLeftLeft;

    public bool isMovemove;


    public float leftSpeed;

    public GameObject playerPlayer;

    public bool isRetrograde;
    public bool isHuaXing;

	// Use this for initialization
	void Awake ()
    {
        instance = this;
	}
	
	// Use this for initialization
	void Start ()
    {
        playerPlayer = GameObject.Find("Player");

        isMoveLeftLeft = false;
        isMovemove = true;
        isRetrograde = false;
        isHuaXing = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
	
        if (isMoveLeftLeft && isMovemove)
        {
            if (isRetrograde == false)
            {
                playerPlayer.transform.Translate(Vector3.left * Time.deltaTime * leftSpeed);
            }
            else if (isRetrograde == true)
            {
                playerPlayer.transform.Translate(Vector3.right * Time.deltaTime * leftSpeed);
            }
        }

        if (isHuaXing == true)
        {
            playerPlayer.transform.Translate(Vector3.right * Time.deltaTime * 2);
        }
	}

    public void OnPointerDown(PointerEventData eventData)
    {
        isMoveLeftLeft = true;
    }

    public void OnPointerUp(PointerEventData eventData)
    {
        isMoveLeftLeft = false;
    }
}
