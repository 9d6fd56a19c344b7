using UnityEngine;


/// <summary>
/// Button handler that leaves adventure mode through the shared AdventureDungeonEnter instance.
/// </summary>
public class AdventureExitBtn : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Ext()
	{
		AdventureDungeonEnter.Instance.ExitAdventure ();
	}
}
