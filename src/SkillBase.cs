using UnityEngine;

public class SkillBase : MonoBehaviour {

	public static SkillBase Instance;

	// One entry a skill; 1 means granted.
	public int[] _skill_state = new int[5];

	void Awake () {
		Instance = this;
	}
}
