using UnityEngine;

public class CongCiControl : MonoBehaviour
{
    public Transform pos;

	// Update is called once per frame
	void Update ()
    {
        transform.Rotate(new Vector3(pos.transform.localPosition.x, pos.transform.localPosition.x,1),3);
	}
}
