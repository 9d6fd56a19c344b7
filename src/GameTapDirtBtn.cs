using UnityEngine;

public class GameTapDirtBtn : MonoBehaviour {

	public static GameTapDirtBtn Instance;

	public long _max_dirt;
	public GameObject _obj_max_dirt;

	void Awake () {
		Instance = this;
	}

	/// <summary>
	/// Shows the max-dirt marker once the dirt reaches _max_dirt, and hides it below.
	/// </summary>
	public void SetHaveMaxDirt()
	{
		_obj_max_dirt.SetActive(MC2UserInfo.Instance._have_dirt >= _max_dirt);
	}
}
