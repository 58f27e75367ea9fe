/*
 * Sizes this object's SpriteRenderer to the camera's visible world area once in Awake, then places
 * it at local origin with z of 5.
 */
using UnityEngine;

/// <summary>
/// 作用是背景自适应手机屏幕方案1，背景的尺寸设置成和相机的可视范围的尺寸大小是一样的。
/// </summary>
public class BgSizeControl : MonoBehaviour
{
    public Camera camera;

	// Use this for initialization
	void Awake ()
    {
        SpriteRenderer render = gameObject.GetComponent<SpriteRenderer>();

        print("camera.pixelWidth:   " + camera.pixelWidth + "\ncamera.pixelHeight:   " + camera.pixelHeight);

        print("camera.size:   " + render.sprite + "\ncamera.pixelHeight:   " + camera.pixelHeight);

        // Height is twice the orthographic size, and width is that times the pixel aspect. For
        // example, size 5 on a 750x1334 view gives about 5.62 by 10 units. Setting render.size
        // only changes drawing in Sliced or Tiled draw mode.
        render.size = new Vector2(camera.orthographicSize * 2 * camera.pixelWidth / camera.pixelHeight, camera.orthographicSize * 2);
        transform.localPosition=new Vector3(0,0,5);
	}
}
