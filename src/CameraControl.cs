/*
 * Adjusts the camera in Awake so the frame fits screens whose aspect differs from a 750x1334
 * reference.
 */
using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public Transform pos;
    float width = 750;
    float height = 1334;

	// Use this for initialization
	void Awake ()
    {
        float size = GetComponent<Camera>().orthographicSize;
        // Example: a 1080x2340 screen gives 2.167/1.779, about 1.218, so size 6 becomes about
        // 7.31.
        size *= (((float)Screen.height / Screen.width) / (height / width));
        GetComponent<Camera>().orthographicSize = size;
        // A larger size lowers the camera by the growth over 6, here about 1.31 below pos.
        transform.localPosition = new Vector3(pos.localPosition.x, pos.localPosition.y + (6 - size), -10);
	}
}
