using UnityEngine;


/// <summary>
/// The player's stores of dirt, soul stones and diamonds, and the labels that show them.
/// </summary>
public class MC2UserInfo : MonoBehaviour {

	public static MC2UserInfo Instance;

	public int _tap_get_dirt;
	public long _have_dirt;
	public int _have_soul_stone;
	public int _have_diamond;

	public UILabel _label_dirt;
	public UILabel _label_soul_stone;
	public UILabel _label_diamond;

	void Awake () {
		Instance = this;
	}

	public void UpdateUI()
	{
		_label_dirt.text = _have_dirt.ToString();
		_label_soul_stone.text = _have_soul_stone.ToString();
		_label_diamond.text = _have_diamond.ToString();
	}
}
