/*
 * While the object is dragged it moves under the pointer and keeps its own depth.
 */
using UnityEngine;

public class Drag : MonoBehaviour
{
	//The object follows the finger
	void OnMouseDrag()
	{
		Vector3 point = tk2dCamera.Instance.camera.ScreenToWorldPoint(Input.mousePosition);
		transform.position = new Vector3(point.x, point.y, transform.position.z);
	}
}
