// Stand-in for the on-screen joystick: a touch that begins on the stick's area steers it, -1..1 on
// each axis from the area's centre, back to zero when the touch ends.
using UnityEngine;

public class Joystick : MonoBehaviour
{
	public Vector2 position;
	int finger = -1;

	void Update()
	{
		RectTransform area = GetComponent<RectTransform>();
		Vector2 half = area.sizeDelta / 2;
		foreach (Touch touch in Input.touches)
		{
			Vector2 offset = touch.position - (Vector2)area.position;
			if (touch.phase == TouchPhase.Began && Mathf.Abs(offset.x) <= half.x && Mathf.Abs(offset.y) <= half.y)
			{
				finger = touch.fingerId;
			}
			if (touch.fingerId != finger)
			{
				continue;
			}
			if (touch.phase == TouchPhase.Ended || touch.phase == TouchPhase.Canceled)
			{
				finger = -1;
				position = Vector2.zero;
			}
			else
			{
				position = new Vector2(Mathf.Clamp(offset.x / half.x, -1, 1), Mathf.Clamp(offset.y / half.y, -1, 1));
			}
		}
	}
}
