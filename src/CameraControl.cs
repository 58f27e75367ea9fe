using UnityEngine;

public class CameraControl : MonoBehaviour
{
    public Transform pos;
    float width = 750;
    float height = 1334;

	// Use this for initialization
	void Awake ()
    {
        float aspect = GetComponent<Camera>().orthographicSize;
        aspect *= (((float)Screen.height / (float)Screen.width) / (height / width));
        GetComponent<Camera>().orthographicSize = aspect;
        transform.localPosition = new Vector3(pos.transform.localPosition.x, pos.transform.localPosition.y + (6 - aspect), -10);
	}
}
