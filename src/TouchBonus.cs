using UnityEngine;

public class TouchBonus : MonoBehaviour {

	public static TouchBonus Instance;

	// Holds the touch gift, then the label and effects of what it gave.
	public GameObject _obj_touch_gift_parents;

	void Awake () {
		Instance = this;
	}
}
