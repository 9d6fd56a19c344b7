using UnityEngine;


/// <summary>
/// The adventure screen, with the reward effect that the gift boxes copy and its parent.
/// </summary>
public class AdventureDungeonEnter : MonoBehaviour {

	public static AdventureDungeonEnter Instance;

	public GameObject _result_Btn;
	public GameObject _obj_monster_Parent;

	void Awake () {
		Instance = this;
	}

	public void ExitAdventure()
	{
		gameObject.SetActive(false);
	}
}
