using UnityEngine;

public class EatScript : MonoBehaviour
{
	//A touch on the cake takes a bite there once Eat is pressed
	void OnMouseDown()
	{
		if (GameManager.Instance.eat)
		{
			// Screen pixels become world coordinates before x and y go to AddMask.
			Vector3 point = tk2dCamera.Instance.camera.ScreenToWorldPoint(Input.mousePosition);
			FSCMainScript.Instance.AddMask(point.x, point.y);
		}
	}
}
