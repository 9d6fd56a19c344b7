/*
 * Opens one of the gift boxes and grants a random reward. OpenBox swaps that box to its open
 * state, then rolls for dirt, soul stones or diamonds. The reward is added to the shared
 * MC2UserInfo totals and the UI is refreshed. A result button is spawned under the dungeon's
 * monster parent.
 */
using UnityEngine;

public class AdventureGift : MonoBehaviour {

	public GameObject[] _no_open_box;
	public GameObject[] _open_box;
	public GameObject _ment_label;

	public GameObject[] _coin_ani;
	public UILabel _count_label;


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	/// <summary>
	/// num picks the box to open; if it matches no index, no box visual changes, but the reward is
	/// still rolled and granted.
	/// </summary>
	public void OpenBox(int num)
	{
		for(int i=0; i<_no_open_box.Length; ++i)
		{
			if(i == num)
			{
				// Hides the first three closed boxes no matter which one was picked, so the array
				// needs at least three entries.
				_no_open_box[0].gameObject.SetActive(false);
				_no_open_box[1].gameObject.SetActive(false);
				_no_open_box[2].gameObject.SetActive(false);
				
				_ment_label.gameObject.SetActive(false);
				_open_box[i].gameObject.SetActive(true);
			}
		}

		// Integer Range excludes its max, so roll is 0 to 100: 50 of 101 values give dirt, 45 soul
		// stones, 6 diamonds.
		int roll = Random.Range (0, 101);
		if(roll >= 0 && roll<50)
		{
			// The float Range includes both ends and the cast truncates, so with _tap_get_dirt at
			// 10 the reward is 10 to 200 dirt.
			long count = (long)Random.Range((float)MC2UserInfo.Instance._tap_get_dirt, (float)(MC2UserInfo.Instance._tap_get_dirt*20));

			_coin_ani[0].gameObject.SetActive(true);
			_count_label.text =SlXmlMgr.Instance.GetString("string", "KOREA", 15027) + " " + count + " "  + SlXmlMgr.Instance.GetString("string", "KOREA", 15030);
			_count_label.gameObject.SetActive(true);

			GameObject eff_obj = Instantiate(AdventureDungeonEnter.Instance._result_Btn) as GameObject;
			// Setting transform.parent keeps world scale and alters local scale, so the prefab's
			// local scale is saved here and restored after reparenting.
			Vector3 scale = eff_obj.transform.localScale;
			eff_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
			eff_obj.transform.localPosition = new Vector3(0f, 0f, 0f);
			eff_obj.transform.localScale = scale;

			MC2UserInfo.Instance._have_dirt += count;
			MC2UserInfo.Instance.UpdateUI();

			// Only the dirt branch calls this after changing the dirt total.
			GameTapDirtBtn.Instance.SetHaveMaxDirt();
		}
		else if(roll >= 50 && roll<95)
		{
			// Integer Range excludes 301, so 100 to 300 soul stones.
			int count =Random.Range (100, 301);
			
			_coin_ani[1].gameObject.SetActive(true);
			_count_label.text = SlXmlMgr.Instance.GetString("string", "KOREA", 15028) + " " +count+ " "  + SlXmlMgr.Instance.GetString("string", "KOREA", 15030);
			_count_label.gameObject.SetActive(true);

			GameObject eff_obj = Instantiate(AdventureDungeonEnter.Instance._result_Btn) as GameObject;
			Vector3 scale = eff_obj.transform.localScale;
			eff_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
			eff_obj.transform.localPosition = new Vector3(0f, 0f, 0f);
			eff_obj.transform.localScale = scale;

			MC2UserInfo.Instance._have_soul_stone += count;
			MC2UserInfo.Instance.UpdateUI();
		}
		else if(roll >= 95)
		{
			// 1 to 30 diamonds, since 31 is excluded.
			int count =Random.Range (1, 31);
			
			_coin_ani[2].gameObject.SetActive(true);
			_count_label.text = SlXmlMgr.Instance.GetString("string", "KOREA", 15029) + " " +count+ " "  + SlXmlMgr.Instance.GetString("string", "KOREA", 15030);
			_count_label.gameObject.SetActive(true);

			GameObject eff_obj = Instantiate(AdventureDungeonEnter.Instance._result_Btn) as GameObject;
			Vector3 scale = eff_obj.transform.localScale;
			eff_obj.transform.parent = AdventureDungeonEnter.Instance._obj_monster_Parent.transform;
			eff_obj.transform.localPosition = new Vector3(0f, 0f, 0f);
			eff_obj.transform.localScale = scale;

			MC2UserInfo.Instance._have_diamond +=count;
			MC2UserInfo.Instance.UpdateUI();
		}
	}
}
