// The engine's part: builds the scene, presses the buttons named, prints what shows.
using System;
using UnityEngine;

Scene scene = new Scene();
AdventureGift gift = scene._gift;
for(int i=0; i<args.Length; ++i)
{
	int num;
	// A "box" command counts only when an integer follows it. Otherwise it falls through to the
	// unknown branch, and any word after it is then read as a command of its own.
	if(args[i] == "box" && i + 1 < args.Length && int.TryParse(args[i + 1], out num))
		gift.OpenBox(num);
	else if(args[i] == "touch")
		scene._touch_gift.GetGift();
	else if(args[i] == "exit")
		scene._exit_btn.Ext();
	else
	{
		Console.WriteLine("unknown, skipped: " + args[i]);
		// Skipping here keeps an unknown word from printing the state block below.
		continue;
	}
	// The ++i steps past the box number, so "box 2 touch" echoes "> box 2" and the loop next reads
	// "touch". This line stays after the dispatch because the checks above need i before it moves.
	Console.WriteLine("> " + args[i] + (args[i] == "box" ? " " + args[++i] : ""));

	MC2UserInfo user = MC2UserInfo.Instance;
	Console.WriteLine($"  dirt {user._label_dirt.text} (max shown: {GameTapDirtBtn.Instance._obj_max_dirt.activeSelf}), soul stones {user._label_soul_stone.text}, diamonds {user._label_diamond.text}");
	// Shown gives one digit per box, so three boxes with only the first active print "100".
	Console.WriteLine($"  skills {string.Join("", SkillBase.Instance._skill_state)}, boxes closed {Scene.Shown(gift._no_open_box)} open {Scene.Shown(gift._open_box)}, count label: {gift._count_label.text}");
	Transform touch_parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
	// Each child of the touch gift parent prints its label text if it has a UILabel, else its
	// name. At start the only child is the TouchGift object, which has no label.
	for(int c=0; c<touch_parent.childCount; ++c)
	{
		GameObject obj = touch_parent.GetChild(c).gameObject;
		Console.WriteLine("  touch gift parent: " + (obj.GetComponent<UILabel>() != null ? obj.GetComponent<UILabel>().text : obj.name));
	}
	Console.WriteLine($"  reward effects {AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount}, adventure open: {AdventureDungeonEnter.Instance.gameObject.activeSelf}");
}

// What the scene would hold, with its inspector fields set; the tests build it too.
public class Scene {

	public AdventureGift _gift;
	public TouchBonusGet _touch_gift;
	public AdventureExitBtn _exit_btn;

	public Scene ()
	{
		// AddComponent runs Awake, so MC2UserInfo.Instance and every other Instance field is set
		// as each object is built.
		MC2UserInfo user = new GameObject("UserInfo").AddComponent<MC2UserInfo>();
		user._tap_get_dirt = 10;
		user._label_dirt = new GameObject("DirtLabel").AddComponent<UILabel>();
		user._label_soul_stone = new GameObject("SoulStoneLabel").AddComponent<UILabel>();
		user._label_diamond = new GameObject("DiamondLabel").AddComponent<UILabel>();
		// This is called only after all three labels exist, since it writes to each of them. All
		// the stores start at 0, so each label shows "0".
		user.UpdateUI();

		GameTapDirtBtn dirt_btn = new GameObject("TapDirtBtn").AddComponent<GameTapDirtBtn>();
		dirt_btn._max_dirt = 1000;
		dirt_btn._obj_max_dirt = Obj("MaxDirt", null, false);

		new GameObject("SkillBase").AddComponent<SkillBase>();

		TouchBonus touch_bonus = new GameObject("TouchBonus").AddComponent<TouchBonus>();
		touch_bonus._obj_touch_gift_parents = new GameObject("TouchGiftParent");
		_touch_gift = Obj("TouchGift", touch_bonus._obj_touch_gift_parents.transform, true).AddComponent<TouchBonusGet>();
		_touch_gift._obj_label = new GameObject("GetMentLabel");
		_touch_gift._label_get_ment = _touch_gift._obj_label.AddComponent<UILabel>();
		_touch_gift._obj_get_dirt = new GameObject("GetDirtEffect");
		_touch_gift._obj_get_dia = new GameObject("GetDiaEffect");

		AdventureDungeonEnter adventure = new GameObject("Adventure").AddComponent<AdventureDungeonEnter>();
		adventure._result_Btn = new GameObject("ResultEffect");
		adventure._obj_monster_Parent = Obj("MonsterParent", adventure.transform, true);
		_exit_btn = Obj("ExitBtn", adventure.transform, true).AddComponent<AdventureExitBtn>();
		// _gift must be set before the Objs calls below, which parent each box and coin under
		// _gift.transform.
		_gift = Obj("Gift", adventure.transform, true).AddComponent<AdventureGift>();
		_gift._no_open_box = Objs("ClosedBox", true);
		_gift._open_box = Objs("OpenBox", false);
		_gift._coin_ani = Objs("Coin", false);
		_gift._ment_label = Obj("MentLabel", _gift.transform, true);
		_gift._count_label = Obj("CountLabel", _gift.transform, false).AddComponent<UILabel>();
	}

	public static string Shown(GameObject[] objs) => string.Join("", Array.ConvertAll(objs, obj => obj.activeSelf ? 1 : 0));

	GameObject[] Objs(string name, bool active) => new[] { Obj(name, _gift.transform, active), Obj(name, _gift.transform, active), Obj(name, _gift.transform, active) };

	/// <summary>
	/// A null parent leaves the object at the root.
	/// </summary>
	static GameObject Obj(string name, Transform parent, bool active)
	{
		GameObject obj = new GameObject(name);
		obj.transform.parent = parent;
		obj.SetActive(active);
		return obj;
	}
}
