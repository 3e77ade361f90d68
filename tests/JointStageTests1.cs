/*
 * Each test opens a joint stage in Play, sends click SpeakFalse first, then scripted taps, clicks,
 * touches, walks and waits. It then checks which objects are active, the Game_item_twin item and
 * gameflag arrays, saved stage flags and the lines Do returns. The wait after an ACTION differs by
 * costume, from 0.35 s for swim to 1.35 s for witch, and comes before the touch by that costume's
 * collider. In a stage clear, a 0.7-second wait shows the banner and a further 1.5 seconds writes
 * the flag and returns to Stage_select. Every test ends with NoException.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The joint stages Stage08 to Stage11, played from their levels: Game_item_twin on aa, a joystick
// for each heroine, CHANGE between them. The scene's own triggers (goal zones, dials) are touched
// by the heroine or costume collider that sets them.
public class JointStageTests1
{

	/// <summary>
	/// The next stage's flag is checked as 0 while the banner shows and as 1 only after the further
	/// 1.5 s. This shows the flag is written with the level change, not when the goal is touched.
	/// </summary>
	[Theory]
	[InlineData("Stage08", "touch Scene_Stage08 chara_miko", "stage09")]
	public void ClearUnlocksTheNextStage(string level, string clear, string next)
	{
		using (var p = new Play(level))
		{
			p.Do("click SpeakFalse", clear, "wait 0.7");
			Assert.True(p.Obj("stageclear").activeSelf);
			Assert.Equal(0, Play.Flag(next));
			p.Do("wait 1.5");
			Assert.Equal(1, Play.Flag(next));
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	/// <summary>
	/// The first box yields nothing before its talk and leaves item[9] false; the second box gives
	/// the costume that sets item[3]. Each team of three is formed by tapping the companions one by
	/// one in the costume that heroine is wearing.
	/// </summary>
	[Fact]
	public void Stage08TeamsFormedInTheNewCostumesOpenBothGoalsAndTheElevatorClears()
	{
		using (var p = new Play("Stage08"))
		{
			p.Do("click SpeakFalse", "tap obj_box1");
			Assert.False(p.Script<Game_item_twin>().item[9]);
			p.Do("click SpeakFalse", "tap obj_box2", "click SpeakFalse", "click aa.equip_4");
			Assert.True(p.Script<Game_item_twin>().item[3]);
			foreach (string c in new[] { "chara_runaru", "chara_bucyo", "chara_kasumi" }) p.Do("tap " + c, "click SpeakFalse");
			Assert.True(p.Obj("goal01").activeSelf);
			Assert.False(p.Obj("goal02").activeSelf);
			p.Do("click CHANGE", "tap obj_box1", "click SpeakFalse", "click aa.equip_11");
			foreach (string c in new[] { "chara_dornemex", "chara_takuto", "chara_lcium" }) p.Do("tap " + c, "click SpeakFalse");
			Assert.True(p.Obj("goal02").activeSelf);
			Assert.False(p.Obj("red_icon[0]").activeSelf);

			// One heroine in her goal only shows OKbox01. flame02 and the team-member text appear
			// once the second heroine stands in goal02.
			p.Do("touch goal01 chara_miko");
			Assert.True(p.Obj("OKbox01").activeSelf);
			Assert.False(p.Obj("flame02").activeSelf);
			p.Do("touch goal02 chara_belbevik");
			Assert.True(p.Obj("flame02").activeSelf);
			Assert.Contains("正しいチームメンバー", p.Obj("speaktext").GetComponent<UILabel>().text);
			// Three pages of text, then 2.1 s, bring the stage09 flag and the return to
			// Stage_select.
			p.Do("click speaknext", "click speaknext", "click speaknext", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage09);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	/// <summary>
	/// The pair of goals decides the ending. With goal01 and goal02, stage12 is set, the banner is
	/// stageclear and stageED04 stays 0. With goal03 and goal04, stageED04 is set, the banner is
	/// stageclear2 and stage12 stays 0.
	/// </summary>
	[Theory]
	[InlineData("goal01", "goal02", "stage12", "stageED04", "stageclear")]
	[InlineData("goal03", "goal04", "stageED04", "stage12", "stageclear2")]
	public void Stage11EndsByTheGoalsBothHeroinesStandIn(string mikoGoal, string taroGoal, string flag, string other, string banner)
	{
		using (var p = new Play("Stage11"))
		{
			// After only the first heroine reaches her goal and 0.7 s pass, the banner must still
			// be hidden.
			p.Do("click SpeakFalse", "touch " + mikoGoal + " chara_miko", "wait 0.7");
			Assert.False(p.Obj(banner).activeSelf);
			p.Do("touch " + taroGoal + " chara_belbevik", "wait 0.7");
			Assert.True(p.Obj(banner).activeSelf);
			p.Do("wait 1.5");
			Assert.Equal(1, Play.Flag(flag));
			Assert.Equal(0, Play.Flag(other));
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Fact]
	public void Stage11RobotPosesAndTheCostumeStoriesCompleteTheirPuzzles()
	{
		using (var p = new Play("Stage11"))
		{
			// Holds the gameflag array the script has at this point, so later checks see the
			// scene's changes as long as the script keeps that same array.
			bool[] f = p.Script<Game_item_twin>().gameflag;
			var torso = p.Obj("torso01").GetComponent<HitAction_rolling2>();
			// The nurse's ACTION turns no torso, nor does the trumpet's collider while no ACTION shows it.
			p.Do("click SpeakFalse", "click aa.equip_3", "click ACTION", "wait 0.95", "touch torso01 nurse_col", "wait 1",
				"click aa.equip_2", "touch torso01 marching_col");
			// A nurse ACTION and a trumpet touch without ACTION both leave roll_val at 0.
			Assert.Equal(0, torso.roll_val);
			// The trumpet's ACTION turns each maid torso a quarter to its mark (a second touch while one turns
			// meets its switched-off collider); the robots take their poses.
			string turn = "click ACTION|wait 0.55|touch torso0{0} marching_col|wait 1";
			// The second touch comes straight after the first, while the torso is still turning,
			// and must not add a second step: roll_val ends at 1 and the angle at 90 degrees to
			// two decimals.
			p.Do("click ACTION", "wait 0.55", "touch torso01 marching_col", "touch torso01 marching_col", "wait 1");
			Assert.Equal(1, torso.roll_val);
			Assert.Equal(90f, p.Obj("torso01").transform.localEulerAngles.y, 2);
			// Fills the turn template for torso02 and torso03, joins the two with "|", and splits
			// the result back into one command list.
			p.Do((string.Format(turn, 2) + "|" + string.Format(turn, 3)).Split('|'));
			// Taps robot_01 once, robot_02 three times, robot_03 twice and robot_04 three times.
			// robot05 stays off until torso04 has also been turned below.
			p.Do("tap robot_01", "tap robot_02", "tap robot_02", "tap robot_02", "tap robot_03", "tap robot_03", "tap robot_04", "tap robot_04", "tap robot_04");
			Assert.False(p.Obj("robot05").activeSelf);
			p.Do(string.Format(turn, 4).Split('|'));
			Assert.True(p.Obj("robot05").activeSelf);
			Assert.True(p.Obj("maru_miko").activeSelf);
			Assert.False(f[0]);

			// The nurse heals the cat and the robot costume charges the robot: each leaves its gift.
			Assert.False(p.Obj("Item_witch").activeSelf);
			// After the nurse ACTION and 0.95 s, touching the cat sets gameflag 16; 1.6 s later,
			// the witch item can be tapped.
			p.Do("click aa.equip_3", "click ACTION", "wait 0.95", "touch chara_cat nurse_col", "wait 1.6");
			Assert.True(f[16]);
			p.Do("click aa.equip_6", "tap Item_witch", "click speaknext", "click speaknext", "click SpeakFalse");
			Assert.True(f[6]);
			Assert.True(p.Obj("item_miko02").activeSelf);
			// The witch's magic takes the crystal's spell off.
			Assert.Contains("texture obj_crystal playerTexture1", p.Do("click ACTION", "wait 1.35", "touch obj_crystal witch_col", "wait 1"));
			Assert.False(p.Obj("Obj_off1").activeSelf);
			// CHANGE passes control to Taromaru. The robot costume (equip_8) needs 0.85 s after
			// ACTION before its touch on robot_B sets gameflag 5.
			p.Do("click CHANGE", "click aa.equip_8", "click ACTION", "wait 0.85", "touch robot_B robot_col", "wait 1.6");
			Assert.True(f[5]);
			p.Do("click aa.equip_13", "tap Item_angel", "click speaknext2", "click speaknext2");
			Assert.True(f[17]);
			Assert.True(p.Obj("item_belbevik02").activeSelf);
			Assert.Contains(p.Do("click SpeakFalse", "click ACTION", "wait 2"), l => l == "anim chara_belbevik chara_belbevik@angel");
			p.NoException();
		}
	}

	// Each companion, where the level table places its reaction, answers the costume that the heroine's
	// ACTION shows (and not that collider while no ACTION shows it), then goes back to idle.
	[Theory]
	[InlineData("Stage11", "", "equip_2", 0.55, "bucyo", "marching_col", "chara_bucyo@think", "chara_bucyo@idel")]
	[InlineData("Stage11", "", "equip_3", 0.95, "dornemex", "nurse_col", "chara_neo@action01", "chara_neo@idel")]
	[InlineData("Stage14", "", "equip_3", 0.95, "homare", "nurse_col", "chara_miko@tere", "chara_homare@idel")]
	[InlineData("Stage14", "", "equip_6", 1.35, "kaicyo", "witch_col", "chara_kaicyo@think", "chara_kaicyo@idel")]
	[InlineData("Stage11", "click CHANGE", "equip_9", 0.55, "kasumi", "kita_col", "chara_kasumi@speak", "chara_kasumi@idel")]
	[InlineData("Stage11", "", "equip_5", 0.35, "lcium", "swim_col", "chara_miko@action01", "chara_lcium@idel")]
	[InlineData("Stage14", "", "equip_6", 1.35, "minami", "witch_col", "chara_minami@panic", "chara_minami@idel")]
	[InlineData("Stage14", "", "equip_3", 0.95, "miwa", "nurse_col", "chara_miwa@speak", "chara_miwa@idel")]
	[InlineData("Stage11", "", "equip_3", 0.95, "runaru", "nurse_col", "chara_runaru@action01", "chara_runaru@idel")]
	[InlineData("Stage11", "click CHANGE", "equip_11", 0.45, "takuto", "JK_col", "chara_miko@down01", "chara_takuto@idel")]
	[InlineData("Stage09", "click CHANGE", "equip_11", 0.45, "takuto", "JK_col", "chara_belbevik@damage", "chara_takuto@idel")]
	public void ACompanionReactsToTheCostumeThatTheActionShowsThenGoesBackToIdle(string level, string change, string equip, double at, string who, string costume, string clip, string idle)
	{
		// Each row gives a level, an optional CHANGE to switch heroines, a costume, the wait after
		// ACTION, the companion, the touching collider, the expected clip and the idle clip. For
		// example, the Stage09 row switches to Taromaru, waits 0.45 s in equip_11, and expects
		// chara_belbevik@damage on takuto's animation. The first touch, before any ACTION, must
		// produce no line for that companion.
		using (var p = new Play(level))
		{
			string touch = "touch chara_" + who + " " + costume;
			p.Do("click SpeakFalse", change, "click aa." + equip);
			Assert.DoesNotContain(p.Do(touch), l => l.StartsWith("anim chara_" + who));
			Assert.Contains("anim chara_" + who + " " + clip, p.Do("click ACTION", "wait " + at, touch));
			// The companion's CapsuleCollider is off while it reacts. It is back on after 1.1 s,
			// together with the idle clip.
			Assert.False(p.Obj("chara_" + who).GetComponent<CapsuleCollider>().enabled);
			Assert.Contains("anim chara_" + who + " " + idle, p.Do("wait 1.1"));
			Assert.True(p.Obj("chara_" + who).GetComponent<CapsuleCollider>().enabled);
			p.NoException();
		}
	}

	[Fact]
	public void Stage11TheTalismanAndTheMarkerAnswerTaromarusCostumes()
	{
		using (var p = new Play("Stage11"))
		{
			// The onmyou ACTION takes the talisman off.
			p.Do("click SpeakFalse", "click CHANGE", "click aa.equip_12", "click ACTION", "wait 1.25", "touch obj_ofuda onmyou_col", "wait 1");
			// Removing the talisman also sets gameflag 19.
			Assert.False(p.Obj("obj_ofuda").activeSelf);
			Assert.True(p.Script<Game_item_twin>().gameflag[19]);
			// Taromaru's marker shows only for the schoolgirl; without her, the warp only closes its way.
			Assert.Contains("play audioSource BGM[1]", p.Do("touch warp_belbevik chara_belbevik"));
			Assert.False(p.Obj("maru_belbevik").activeSelf);
			Assert.False(p.Obj("offobj").activeSelf);
			Assert.Contains("play audioSource BGM[0]", p.Do("click aa.equip_11", "touch warp_belbevik chara_belbevik"));
			Assert.True(p.Obj("maru_belbevik").activeSelf);
			Assert.False(p.Obj("offcol2").activeSelf);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("Stage08")]
	[InlineData("Stage11")]
	public void ChangeHandsTheJoystickToTheOtherHeroine(string level)
	{
		using (var p = new Play(level))
		{
			Transform miko = p.Obj("chara_miko").transform, taro = p.Obj("chara_belbevik").transform;
			// The first two walk numbers move a heroine along x and z: "walk 30 0" moves miko in
			// +x, and after CHANGE, "walk 0 30" moves Taromaru in +z. The other heroine must stay
			// exactly where she was.
			p.Do("click SpeakFalse", "walk 30 0 0.5");
			Assert.True(miko.position.x > 0.5f);
			Assert.Equal(0f, taro.position.x);
			float mx = miko.position.x;
			p.Do("click CHANGE", "walk 0 30 0.5");
			Assert.True(taro.position.z > 0.5f);
			Assert.Equal(mx, miko.position.x);
			Assert.Equal(0f, miko.position.z);
			Assert.True(p.Obj("itemselect_belbevik").activeSelf);
			Assert.False(p.Obj("itemselect_miko").activeSelf);
			// The belbevik side now talks to miko instead.
			p.Do("tap chara_miko");
			Assert.NotEqual("", p.Obj("speaktext").GetComponent<UILabel>().text);
			// Once the talk about miko opens, Taromaru's joystick is disabled.
			Assert.False(p.Script<PuniCon_belbevik>().enabled);
			p.Do("click SpeakFalse", "click CHANGE", "walk -30 0 0.5");
			Assert.True(miko.position.x < mx);
			Assert.True(p.Obj("itemselect_miko").activeSelf);
			p.NoException();
		}
	}

	// Stage09's flag 9 comes with the talk before the machine, Stage10's flag 13 with the tap on Mcol.
	[Theory]
	[InlineData("Stage09", "click speaknext")]
	[InlineData("Stage10", "tap Mcol")]
	public void TheShrinkCostumeShrinksAndGrowsUntilItsBlockingFlag(string level, string block)
	{
		// The first shrink ACTION brings miko to 0.6 scale, clears item[0] and sets gameflag 8;
		// the second brings her back to 1 and sets item[0] again. After the row's blocking step,
		// an ACTION only plays the yareyare clip and the scale stays at 1.
		using (var p = new Play(level))
		{
			Game_item_twin js = p.Script<Game_item_twin>();
			Transform miko = p.Obj("chara_miko").transform;
			p.Do("click SpeakFalse", "click aa.equip_4", "click ACTION", "wait 1.2");
			Assert.Equal(0.6f, miko.localScale.x, 3);
			Assert.False(js.item[0]);
			Assert.True(js.gameflag[8]);
			Assert.False(p.Obj("clickstop_miko").activeSelf);
			p.Do("click ACTION", "wait 1.2");
			Assert.Equal(1f, miko.localScale.x, 3);
			Assert.True(js.item[0]);
			p.Do(block);
			Assert.Contains(p.Do("click ACTION", "wait 1.2"), l => l == "anim chara_miko chara_miko@yareyare");
			Assert.Equal(1f, miko.localScale.x, 3);
			p.NoException();
		}
	}

	// Each heroine's door shows her goal zone in her lift; both heroines standing in theirs clear the stage.
	[Theory]
	[InlineData("Stage09", "stage10")]
	[InlineData("Stage10", "stage11")]
	public void Stage09And10ClearWhenBothHeroinesReachTheirGoals(string level, string next)
	{
		// Each door shows only its own goal. One heroine in her goal shows OKbox01 but no
		// stageclear until the other heroine also stands in hers.
		using (var p = new Play(level))
		{
			p.Do("click SpeakFalse", "touch door_miko chara_miko");
			Assert.True(p.Obj("goal01").activeSelf);
			Assert.False(p.Obj("goal02").activeSelf);
			p.Do("touch goal01 chara_miko", "click CHANGE", "touch door_belbevik chara_belbevik", "wait 0.7");
			Assert.True(p.Obj("OKbox01").activeSelf);
			Assert.False(p.Obj("stageclear").activeSelf);
			p.Do("touch goal02 chara_belbevik", "wait 0.7");
			Assert.True(p.Obj("stageclear").activeSelf);
			p.Do("wait 1.5");
			Assert.Equal(1, Play.Flag(next));
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Fact]
	public void Stage09TheBookTakenIsSetOnItsStand()
	{
		using (var p = new Play("Stage09"))
		{
			// Touching the stand before the book is taken shows NGcol. Touching it again after
			// tapping Book puts the book back on the stand and turns NGcol off.
			p.Do("click SpeakFalse", "touch Bookstand chara_belbevik");
			Assert.True(p.Obj("NGcol").activeSelf);
			p.Do("tap Book");
			Assert.False(p.Obj("Book").activeSelf);
			p.Do("touch Bookstand chara_belbevik");
			Assert.True(p.Obj("Book").activeSelf);
			Assert.False(p.Obj("NGcol").activeSelf);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("Stage09", "8")]
	[InlineData("Stage10", "9")]
	public void TheTabletFoundOpensItsPageInTheArchives(string level, string n)
	{
		// Stage09's tablet is archive page 8 and Stage10's is page 9. The find must still show
		// after loading Archives, where both the mini icon and its page open.
		using (var p = new Play(level))
		{
			p.Do("click SpeakFalse", "tap obj_archive");
			Assert.Contains("アーカイブ石版を見つけた", p.Obj("speaktext").GetComponent<UILabel>().text);
			Assert.False(p.Obj("obj_archive").activeSelf);
			p.Go("Archives");
			Assert.True(p.Obj("miniIcon[" + n + "]").activeSelf);
			p.Do("click Archive_mini0" + n);
			Assert.True(p.Obj("arc_mini[" + n + "]").activeSelf);
			p.NoException();
		}
	}

	[Fact]
	public void Stage09SmallMikoIsCarriedIntoTheMachine()
	{
		using (var p = new Play("Stage09"))
		{
			p.Do("click SpeakFalse", "click speaknext");
			Assert.True(p.Script<Game_item_twin>().gameflag[9]);
			p.Do("click speaknext", "wait 1.6");
			// Assert.Equal compares with Vector3.Equals, which needs all three components exactly
			// equal, not within the tolerance that == allows.
			Assert.Equal(new Vector3(-25.9f, 0.45f, -20.4f), p.Obj("chara_miko").transform.position);
			Assert.True(p.Obj("flame03").activeSelf);
			p.Do("click speaknext2");
			Assert.False(p.Obj("flame03").activeSelf);
			// Closing the machine talk hides flame03 and leaves Scene_Stage09's val at 0.
			Assert.Equal(0, p.Script<Scene_Stage09>().val);
			p.NoException();
		}
	}

	[Fact]
	public void GiveUpAsksThenLeavesWithoutProgressOrGivesControlBack()
	{
		using (var p = new Play("Stage10"))
		{
			// While the give-up box is open, miko's joystick is disabled; GiveupNG turns it back
			// on.
			p.Do("click SpeakFalse", "click GiveupSel");
			Assert.True(p.Obj("giveup").activeSelf);
			Assert.False(p.Script<PuniCon_miko>().enabled);
			p.Do("click GiveupNG");
			Assert.False(p.Obj("giveup").activeSelf);
			Assert.True(p.Script<PuniCon_miko>().enabled);
			p.Do("click HELP");
			Assert.True(p.Obj("help").activeSelf);
			p.Do("click Back", "click CamaraOut");
			Assert.Equal(1, CharaMainCamera.cameraPoint);
			p.Do("click SoundONOFF");
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			Assert.Contains(p.Do("click TWT"), l => l.StartsWith("url http://twitter.com/share?") && l.Contains(WWW.EscapeURL("現在10面攻略中！")));
			// Giving up returns to Stage_select without setting stage11.
			p.Do("click GiveupSel", "click GiveupOK");
			Assert.Equal("Stage_select", p.Level);
			Assert.Equal(0, StageSaveFlag.stage11);
			p.NoException();
		}
	}
}
