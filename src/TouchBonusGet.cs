/*
 * Rolls a random reward for a touched gift and applies it: one of three skill flags, extra dirt or
 * two diamonds. It then clears everything under the gift holder in TouchBonus and spawns a message
 * label, plus a dirt or diamond effect for those rewards, under the same holder. DestroyObj runs
 * before the spawns, so the new objects are not cleared with the old gift, and each spawned object
 * removes itself after three seconds.
 */
using UnityEngine;

public class TouchBonusGet : MonoBehaviour {

	public GameObject	_obj_label;
	public UILabel		_label_get_ment;
	public GameObject 	_obj_get_dirt;
	public GameObject 	_obj_get_dia;

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void GetGift()
	{
		// The integer overload excludes its maximum, so the roll is 0 to 1000. The three skill
		// bands and the dirt band hold 241 values each, and diamonds 40. For example, a roll of
		// 970 gives two diamonds.
		int roll = Random.Range(0,1001);

		if(roll >= 000 && roll <= 240)
		{
			SkillBase.Instance._skill_state[2] = 1;
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetString("string", "KOREA", 10110);
			GetlabelEffect();

		}
		else if(roll >= 241 && roll <= 480)
		{
			SkillBase.Instance._skill_state[3] = 1;
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetString("string", "KOREA", 10111);
			GetlabelEffect();
		}
		else if(roll >= 481 && roll <= 720)
		{
			SkillBase.Instance._skill_state[4] = 1;
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetString("string", "KOREA", 10112);
			GetlabelEffect();
		}
		else if(roll >= 721 && roll <= 960)
		{
			// The reward is ten taps' worth of dirt, so a per-tap amount of 5 adds 50.
			MC2UserInfo.Instance._have_dirt += (MC2UserInfo.Instance._tap_get_dirt * 10);
			// Called after adding dirt so the max-dirt marker sees the new total.
			GameTapDirtBtn.Instance.SetHaveMaxDirt();
			MC2UserInfo.Instance.UpdateUI();
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetString("string", "KOREA", 10113);
			GetlabelEffect();
			GetDirtEffect();
		}
		else if(roll >= 961 && roll <= 1000)
		{
			MC2UserInfo.Instance._have_diamond += 2;
			MC2UserInfo.Instance.UpdateUI();
			DestroyObj();
			_label_get_ment.text = SlXmlMgr.Instance.GetString("string", "KOREA", 10114);
			GetlabelEffect();
			GetDiaEffect();
		}
	}

	public void DestroyObj()
	{
		// Destroy is deferred to the end of the frame, so each child is detached first to make
		// childCount drop. Otherwise this loop would never end.
		while(0 < TouchBonus.Instance._obj_touch_gift_parents.transform.childCount)
		{
			var child = TouchBonus.Instance._obj_touch_gift_parents.transform.GetChild(0);
		    child.parent = null;
		    Destroy(child.gameObject);
		}
	}

	public void GetlabelEffect()
	{
		GameObject label = Instantiate(_obj_label) as GameObject;
		// Setting transform.parent keeps world scale and changes localScale, so the prefab's own
		// scale is saved and restored below.
		Vector3 scale = label.transform.localScale;
		label.transform.parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
		label.transform.localPosition = new Vector3(0,370,0);
		label.transform.localScale = scale;
		Destroy(label,3f);
	}
	public void GetDiaEffect()
	{
		// Same spawn pattern as the label, but centred on the holder.
		GameObject eff_obj = Instantiate(_obj_get_dia) as GameObject;
		Vector3 scale = eff_obj.transform.localScale;
		eff_obj.transform.parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
		eff_obj.transform.localPosition = new Vector3(0,0,0);
		eff_obj.transform.localScale = scale;
		Destroy(eff_obj,3f);
	}
	public void GetDirtEffect()
	{
		GameObject eff_obj = Instantiate(_obj_get_dirt) as GameObject;
		Vector3 scale = eff_obj.transform.localScale;
		eff_obj.transform.parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
		eff_obj.transform.localPosition = new Vector3(0,0,0);
		eff_obj.transform.localScale = scale;
		Destroy(eff_obj,3f);
	}
}
