using UnityEngine;

/// <summary>
/// While a touch is down, InputDirection is the unit direction from the stick's screen position to
/// the touch, laid flat as (x, 0, y); with no touch down it is zero.
/// </summary>
public class virtualjoystick : MonoBehaviour {
	public Vector3 InputDirection;

	void Update () {
		InputDirection = Vector3.zero;
		foreach (Touch touch in Input.touches) {
			if (touch.phase != TouchPhase.Ended && touch.phase != TouchPhase.Canceled) {
				InputDirection = new Vector3 (touch.position.x - transform.position.x, 0, touch.position.y - transform.position.y).normalized;
			}
		}
	}
}
