/*
 * Tests the adventure screen's gift boxes, touch gift, exit button and max-dirt marker, reading
 * results back through the static Instance fields. Every test builds a fresh Scene first. OpenBox
 * and TakeTouchGift each check one random draw. The range tests repeat those draws with a new
 * Scene each time until every outcome has appeared, giving up after 1000 tries.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// One class: the tests share the singletons, so they run one at a time.
public class Tests {

	// Each message of the touch gift, with the skill states, dirt, diamonds and effect it comes with.
	static readonly Dictionary<string, string> TouchOutcomes = new Dictionary<string, string> {
		{ "스킬 2 획득!", "00100 0 0 " },
		{ "스킬 3 획득!", "00010 0 0 " },
		{ "스킬 4 획득!", "00001 0 0 " },
		{ "흙 획득!", "00000 100 0 GetDirtEffect" },
		{ "다이아몬드 2개 획득!", "00000 0 2 GetDiaEffect" },
	};

	// Opens box num, checks the reward shown, and returns which store got it.
	static int OpenBox(Scene scene, int num)
	{
		scene._gift.OpenBox(num);
		MC2UserInfo user = MC2UserInfo.Instance;
		string[] shown = { user._label_dirt.text, user._label_soul_stone.text, user._label_diamond.text };
		// The first label not showing "0" names the store: 0 dirt, 1 soul stone, 2 diamond. For
		// example, labels "0", "150", "0" give kind 1.
		int kind = Array.FindIndex(shown, text => text != "0");
		// The amount must lie in that store's range: for kind 1, 150 falls within 100 to 300.
		Assert.InRange(long.Parse(shown[kind]), new long[] { 10, 100, 1 }[kind], new long[] { 200, 300, 30 }[kind]);
		// For kind 1 the label must read "영혼석 150 획득".
		Assert.Equal(new[] { "흙", "영혼석", "다이아몬드" }[kind] + " " + shown[kind] + " 획득", scene._gift._count_label.text);
		Assert.True(scene._gift._coin_ani[kind].activeSelf);
		// Exactly one reward effect has been placed under the monster parent.
		Assert.Equal(1, AdventureDungeonEnter.Instance._obj_monster_Parent.transform.childCount);
		return kind;
	}

	// Takes the touch gift, checks that it is gone and what it gave matches its message, and returns the message.
	static string TakeTouchGift(Scene scene)
	{
		scene._touch_gift.GetGift();
		// The taken gift is detached from its parent.
		Assert.Null(scene._touch_gift.transform.parent);
		Transform parent = TouchBonus.Instance._obj_touch_gift_parents.transform;
		string ment = parent.GetChild(0).gameObject.GetComponent<UILabel>().text;
		// For "흙 획득!" this builds "00000 100 0 GetDirtEffect": the five skill flags, the dirt, the
		// diamonds, then the second child's name, or "" if there is none.
		Assert.Equal(TouchOutcomes[ment], string.Join("", SkillBase.Instance._skill_state) + " " + MC2UserInfo.Instance._label_dirt.text
			+ " " + MC2UserInfo.Instance._label_diamond.text + " " + (parent.childCount > 1 ? parent.GetChild(1).gameObject.name : ""));
		return ment;
	}

	[Fact]
	public void OpeningABoxShowsItOpenAndGrantsAReward()
	{
		Scene scene = new Scene();
		OpenBox(scene, 1);
		Assert.Equal("000", Scene.Shown(scene._gift._no_open_box));
		// Among the three boxes, only box 1 now shows as open.
		Assert.Equal("010", Scene.Shown(scene._gift._open_box));
	}

	[Fact]
	public void TakingTheTouchGiftReplacesItWithItsMessage()
	{
		TakeTouchGift(new Scene());
	}

	[Fact]
	public void LeavingAdventureModeClosesTheAdventureScreen()
	{
		new Scene()._exit_btn.Ext();
		Assert.False(AdventureDungeonEnter.Instance.gameObject.activeSelf);
	}

	[Fact]
	public void ABoxGrantsEachOfItsThreeRewardsWithinItsRange()
	{
		HashSet<int> kinds = new HashSet<int>();
		for(int i=0; i<1000 && kinds.Count < 3; ++i)
			kinds.Add(OpenBox(new Scene(), 0));
		Assert.Equal(3, kinds.Count);
	}

	[Fact]
	public void ABoxNumberOutsideTheBoxesHidesNoneButStillGrantsAReward()
	{
		Scene scene = new Scene();
		// Box 3 lies past indices 0 to 2, so all three stay closed.
		OpenBox(scene, 3);
		Assert.Equal("111", Scene.Shown(scene._gift._no_open_box));
	}

	[Fact]
	public void TheTouchGiftHasFiveOutcomesWithTheirEffects()
	{
		HashSet<string> ments = new HashSet<string>();
		for(int i=0; i<1000 && ments.Count < 5; ++i)
			ments.Add(TakeTouchGift(new Scene()));
		Assert.Equal(5, ments.Count);
	}

	[Fact]
	public void TheMaxDirtMarkerShowsOnceTheDirtReachesTheMax()
	{
		new Scene();
		GameTapDirtBtn dirt_btn = GameTapDirtBtn.Instance;
		MC2UserInfo.Instance._have_dirt = dirt_btn._max_dirt;
		dirt_btn.SetHaveMaxDirt();
		Assert.True(dirt_btn._obj_max_dirt.activeSelf);
		// One below the max hides the marker again, so the test covers both sides of the >=
		// boundary.
		MC2UserInfo.Instance._have_dirt = dirt_btn._max_dirt - 1;
		dirt_btn.SetHaveMaxDirt();
		Assert.False(dirt_btn._obj_max_dirt.activeSelf);
	}
}
