/*
 * Scrolls this background upward by bgSpeed while isBgMove is set. Other classes switch speeds
 * through the static instance, and PlayerControl.Die clears the flag.
 */
using UnityEngine;

public class bgAllControler : MonoBehaviour
{
    public static bgAllControler instance = null;

    //背景移动的速度
    public float bgSpeed;


    public bool isBgMove;
    

    void Awake()
    {
        instance = this;
    }

	// Use this for initialization
	void Start ()
    {
        isBgMove = true;
	}

	void FixedUpdate ()
    {
        if (isBgMove==true)
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed timestep, so the background
            // moves bgSpeed units per second.
            transform.Translate(Vector3.up * Time.deltaTime * bgSpeed); //背景向上移动
        }
        
	}
}
