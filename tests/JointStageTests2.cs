// The joint stages Stage13, Stage14 and stageEX, played from their levels: Stage13's discussion to
// its right answer (which opens stage 14) or a wrong one, Stage14's three endings and its time running
// out, switching heroine, walking and a costume's ACTION, stageEX's hide-and-seek and its two exits,
// give-up.
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class JointStageTests2
{
	static string[] Clicks(string method, int times) { return Enumerable.Repeat("click " + method, times).ToArray(); }

	/// <summary>Stage13's talk up to the culprit panel: the four rounds and their questions answered rightly.</summary>
	static void Discuss(Play p)
	{
		// The counts 12, 11, 9 and 8 are the clicks each round's advance button takes. The first
		// choice panel, select[0], must be up after the first twelve, so a miscount shows up
		// before the later rounds run.
		p.Do(Clicks("speaknext", 12));
		Assert.True(p.Obj("select[0]").activeSelf);
		p.Do(Clicks("speaknext2", 11));
		p.Do(Clicks("speaknext3", 9));
		p.Do(Clicks("speaknext4", 8));
		Assert.True(p.Obj("select[3]").activeSelf);
	}

	[Fact]
	public void Stage13RightCulpritClearsAndOpensStage14()
	{
		using (var p = new Play("Stage13"))
		{
			Discuss(p);
			// The monitor reads the stage's own script through its aa: the talk's flag turns its picture.
			Assert.True(p.Printed("texture monitor playerTexture[1]"));
			// Picking Taromaru shows sel_OK with the confirming question and keeps sel_NG hidden.
			// Which of the two buttons appears is how a right pick differs from a wrong one.
			p.Do("click select_belbevik");
			Assert.True(p.Obj("sel_OK").activeSelf);
			Assert.Equal("タロウマルでいいですか？", p.Obj("sel_text").GetComponent<UILabel>().text);
			Assert.False(p.Obj("sel_NG").activeSelf);
			p.Do("click speak_OK", "wait 2.1", "click speak_OK", "click speak_OK");
			Assert.True(p.Obj("stageclear").activeSelf);
			// While the banner shows, stage14 is still 0. It becomes 1 only on the next 2.1-second
			// wait, the same wait that prints the load of the stage select.
			Assert.Equal(0, StageSaveFlag.stage14);
			Assert.Contains("LoadLevel stage_select", p.Do("wait 2.1"));
			Assert.Equal(1, StageSaveFlag.stage14);
			p.NoException();
		}
	}

	/// <summary>
	/// A wrong ending is reached in one of two ways: picking Miko and answering speak_NG six times,
	/// or picking no one and clicking gameover five times.
	/// </summary>
	[Theory]
	[InlineData("select_miko", "speak_NG", 6)]
	[InlineData(null, "gameover", 5)]
	public void Stage13WrongAnswerEndsWithoutStage14(string pick, string method, int steps)
	{
		using (var p = new Play("Stage13"))
		{
			Discuss(p);
			if (pick != null)
			{
				p.Do("click " + pick);
				Assert.True(p.Obj("sel_NG").activeSelf);
				Assert.Equal("ミコでいいですか？", p.Obj("sel_text").GetComponent<UILabel>().text);
			}
			// Every click but the last leaves the level on Stage13. So only the final click, with
			// its 3-second wait, leaves the stage, and it saves no stage14.
			p.Do(Clicks(method, steps - 1));
			Assert.Equal("Stage13", p.Level);
			var lines = p.Do("click " + method, "wait 3");
			Assert.Contains("LoadLevel Stage_select", lines);
			Assert.Equal(0, StageSaveFlag.stage14);
		}
	}

	/// <summary>Stage14: the intro closed, then each companion told to leave (Takuto only listens to Taromaru;
	/// Kasumi, bound by the talisman, answers no tap until Taromaru's onmyou ACTION has taken it off).</summary>
	static void Stage14Escapes(Play p)
	{
		// Each companion gets a tap, a closing click and a 1.1-second wait before the next tap.
		// runaru comes before lcium because lcium leaves only after runaru has gone, as the next
		// test shows.
		var c = new List<string>();
		foreach (string who in new[] { "dornemex", "runaru", "minami", "miwa", "kaicyo", "lcium", "bucyo", "homare" })
			c.AddRange(new[] { "tap chara_" + who, "click SpeakFalse", "wait 1.1" });
		// CHANGE puts Taromaru in play, so takuto answers his tap. The kasumi tap at the end must
		// open no message, which the check on speak confirms.
		c.AddRange(new[] { "click CHANGE", "tap chara_takuto", "click SpeakFalse", "wait 1.1", "tap chara_kasumi" });
		p.Do(c.ToArray());
		Assert.False(p.Obj("speak").activeSelf);
		// Costume 12's ACTION, with the onmyou collider touching the talisman 1.25 seconds later,
		// removes obj_ofuda. Only after that does kasumi's tap get the leaving exchange.
		p.Do("click aa.equip_12", "click ACTION", "wait 1.25", "touch obj_ofuda onmyou_col", "wait 1");
		Assert.False(p.Obj("obj_ofuda").activeSelf);
		p.Do("tap chara_kasumi", "click SpeakFalse", "wait 1.1");
		// These ten flags are checked once every companion has left. Flags 17 and 18 are not
		// checked here.
		foreach (int f in new[] { 11, 12, 13, 14, 15, 16, 19, 20, 21, 22 })
			Assert.True(p.Script<Game_item_twin>().gameflag[f], "gameflag " + f);
		Assert.False(p.Obj("chara_homare").activeSelf);
	}

	[Fact]
	public void Stage14CompanionWaitsForHerSisterBeforeLeaving()
	{
		using (var p = new Play("Stage14"))
		{
			// The first click closes the intro. On its own, lcium's exchange leaves flag 14 false
			// and keeps her on stage; after runaru's exchange, the same taps set flag 14 and hide
			// her.
			p.Do("click SpeakFalse", "tap chara_lcium", "click SpeakFalse", "wait 1.1");
			Assert.False(p.Script<Game_item_twin>().gameflag[14]);
			Assert.True(p.Obj("chara_lcium").activeSelf);
			p.Do("tap chara_runaru", "click SpeakFalse", "wait 1.1", "tap chara_lcium", "click SpeakFalse", "wait 1.1");
			Assert.True(p.Script<Game_item_twin>().gameflag[14]);
			Assert.False(p.Obj("chara_lcium").activeSelf);
		}
	}

	// Both heroines at their goals (Miko's sets flag 5, Taromaru's 6): with every companion out,
	// ED02; with some left behind, ED03.
	[Theory]
	[InlineData(true, "stageclear")]
	[InlineData(false, "stageclear2")]
	public void Stage14ExitEndsInED02WithEveryoneOutElseED03(bool everyoneOut, string screen)
	{
		using (var p = new Play("Stage14"))
		{
			p.Do("click SpeakFalse");
			if (everyoneOut) Stage14Escapes(p);
			// Both goals are touched in one call, and the banner is up after the 1-second wait.
			// The load and the ending flags come on the next 1.1-second wait, whose lines are
			// added to these.
			var lines = p.Do("touch goal01 chara_miko", "touch goal02 chara_belbevik", "wait 1");
			Assert.True(p.Obj(screen).activeSelf);
			lines.AddRange(p.Do("wait 1.1"));
			Assert.Contains("LoadLevel Stage_select", lines);
			Assert.Equal(everyoneOut ? 1 : 0, StageSaveFlag.stageED02);
			Assert.Equal(everyoneOut ? 0 : 1, StageSaveFlag.stageED03);
		}
	}

	[Fact]
	public void Stage14TimeRunningOutEndsTheStageWithoutAnEnding()
	{
		using (var p = new Play("Stage14"))
		{
			// The limit that Main sets counts down a second at a time from the start.
			Assert.Equal(500f, p.Script<Scene_Stage14>().TimeGage);
			// After 508 seconds the time label reads 1 and stageend is still hidden. One more
			// second brings stageend up, which pins where the countdown finishes.
			var lines = p.Do("click SpeakFalse", "wait 508");
			Assert.Contains("text timetext 1", lines);
			Assert.False(p.Obj("stageend").activeSelf);
			lines = p.Do("wait 1");
			Assert.True(p.Obj("stageend").activeSelf);
			lines.AddRange(p.Do("wait 2.5"));
			Assert.Contains("LoadLevel Stage_select", lines);
			// The sum is 0 only if the timeout saved none of the three ending flags.
			Assert.Equal(0, StageSaveFlag.stageED01 + StageSaveFlag.stageED02 + StageSaveFlag.stageED03);
		}
	}

	[Fact]
	public void Stage14MikoWithTaromarusPowerMeetsHerFatherForED01()
	{
		using (var p = new Play("Stage14"))
		{
			// Miko's fourth costume and its ACTION come before the escapes. chara_father then
			// stays hidden until Taromaru touches his goal.
			p.Do("click SpeakFalse", "click aa.equip_4", "click ACTION", "wait 1.5");
			Stage14Escapes(p);
			Assert.False(p.Obj("chara_father").activeSelf);
			p.Do("touch goal02 chara_belbevik");
			Assert.True(p.Obj("chara_father").activeSelf);
			p.Do("tap chara_father", "click speaknext");
			Assert.Contains("お父さん", p.Obj("speaktext").GetComponent<UILabel>().text);
			// The second click and 2.1 seconds load the stage select. ED01 is saved and ED02 is
			// not, even though every companion has left.
			var lines = p.Do("click speaknext", "wait 2.1");
			Assert.Contains("LoadLevel Stage_select", lines);
			Assert.Equal(1, StageSaveFlag.stageED01);
			Assert.Equal(0, StageSaveFlag.stageED02);
		}
	}

	[Fact]
	public void Stage14MikosFourthCostumeTakesAndGivesBackTaromarusPower()
	{
		using (var p = new Play("Stage14"))
		{
			var js = p.Script<Game_item_twin>();
			p.Do("click SpeakFalse", "click aa.equip_4", "wait 0.1");
			Assert.True(p.Obj("mk_04").activeSelf);
			Assert.False(p.Obj("mk_00").activeSelf);
			// The first ACTION sets flag 8, hides item icon 0, shrinks Miko to 0.6 on x and shows
			// itemselect_miko. The second ACTION clears the flag and restores the icon and a scale
			// of 1, compared to three decimals.
			p.Do("click ACTION", "wait 1.5");
			Assert.True(js.gameflag[8]);
			Assert.False(p.Obj("itemIcom[0]").activeSelf);
			Assert.Equal(0.6f, p.Obj("chara_miko").transform.localScale.x, 3);
			Assert.True(p.Obj("itemselect_miko").activeSelf);
			p.Do("click ACTION", "wait 1.5");
			Assert.False(js.gameflag[8]);
			Assert.True(p.Obj("itemIcom[0]").activeSelf);
			Assert.Equal(1f, p.Obj("chara_miko").transform.localScale.x, 3);
		}
	}

	[Fact]
	public void Stage14SwitchesHeroineAndWalksTheOneInPlay()
	{
		using (var p = new Play("Stage14"))
		{
			var miko = p.Obj("chara_miko").transform;
			var taro = p.Obj("chara_belbevik").transform;
			p.Do("walk 30 0 0.5");
			Assert.Equal(0f, miko.position.x, 3);
			p.Do("click SpeakFalse", "walk 30 0 0.5");
			Assert.True(miko.position.x > 0.5f);

			// CHANGE sets change_val to 1, shows belbevik_set and down_col, and hides miko_set.
			// After 0.1 seconds a forward walk moves only Taromaru along z, while Miko keeps her x
			// and her z of 0.
			p.Do("click CHANGE");
			Assert.Equal(1, p.Script<Scene_Stage14>().change_val);
			Assert.True(p.Obj("belbevik_set").activeSelf);
			Assert.False(p.Obj("miko_set").activeSelf);
			Assert.True(p.Obj("down_col").activeSelf);
			float mx = miko.position.x;
			p.Do("wait 0.1", "walk 0 30 0.5");
			Assert.True(taro.position.z > 0.5f);
			Assert.Equal(mx, miko.position.x);
			Assert.Equal(0f, miko.position.z);

			// Changing back sets change_val to 0 and plays the down02 animation on Taromaru's
			// object.
			var lines = p.Do("click CHANGE");
			Assert.Equal(0, p.Script<Scene_Stage14>().change_val);
			Assert.True(p.Obj("miko_set").activeSelf);
			Assert.Contains("anim chara_belbevik chara_miko@down02", lines);
		}
	}

	// stageEX: every friend found opens the exit; the last one, Miko's double, sets stageEDif and
	// sends Miko out by the other ending.
	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void StageEXFindsEveryoneAndLeavesByTheExit(bool metDouble)
	{
		using (var p = new Play("stageEX"))
		{
			// Ten companions are each tapped, closed and given 1.3 seconds, then Taromaru's box
			// and Taromaru himself. After that, exitcol is inactive, fadein is not yet shown, and
			// icon_chara[10] carries the icon_chara02 sprite.
			var c = new List<string> { "click SpeakFalse" };
			foreach (string who in new[] { "dornemex", "runaru", "takuto", "lcium", "bucyo", "kasumi", "minami", "miwa", "homare", "kaicyo" })
				c.AddRange(new[] { "tap chara_" + who, "click SpeakFalse", "wait 1.3" });
			c.AddRange(new[] { "tap tarobox", "click SpeakFalse", "tap chara_belbevik", "click SpeakFalse", "wait 1.3" });
			p.Do(c.ToArray());
			Assert.False(p.Obj("exitcol").activeSelf);
			Assert.False(p.Obj("fadein").activeSelf);
			Assert.Equal("icon_chara02", p.Obj("icon_chara[10]").GetComponent<UISprite>().spriteName);
			// Tapping chara_mikoD shows mikomiko and saves stageEDif right away, before the exit.
			// That path ends on stageclear2 and takes 5.3 seconds to load instead of 1.4.
			if (metDouble)
			{
				p.Do("tap chara_mikoD");
				Assert.True(p.Obj("mikomiko").activeSelf);
				p.Do("click SpeakFalse");
			}
			Assert.Equal(metDouble ? 1 : 0, StageSaveFlag.stageEDif);
			p.Do("touch Scene_StageEX chara_miko", "wait 0.7");
			Assert.True(p.Obj(metDouble ? "stageclear2" : "stageclear").activeSelf);
			var lines = p.Do("wait " + (metDouble ? 5.3 : 1.4));
			Assert.Contains("LoadLevel Stage_select", lines);
		}
	}

	// stageEX: Taromaru's collider is off until his box is opened, so a tap on him finds nothing before.
	[Fact]
	public void StageEXTaromaruIsFoundOnlyOnceHisBoxIsOpened()
	{
		using (var p = new Play("stageEX"))
		{
			// Before tarobox is tapped, tapping Taromaru opens no message. After the box and its
			// message, the same tap gives his found line.
			p.Do("click SpeakFalse", "tap chara_belbevik");
			Assert.False(p.Obj("speak").activeSelf);
			p.Do("tap tarobox", "click SpeakFalse", "tap chara_belbevik");
			Assert.True(p.Obj("speak").activeSelf);
			Assert.StartsWith("ははは…見つかっちゃったー", p.Obj("speaktext").GetComponent<UILabel>().text);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("Stage13")]
	[InlineData("Stage14")]
	[InlineData("stageEX")]
	public void GiveUpAsksThenLeavesOrPlaysOn(string level)
	{
		using (var p = new Play(level))
		{
			p.Do("click GiveupSel");
			Assert.True(p.Obj("giveup").activeSelf);
			p.Do("click GiveupNG");
			Assert.False(p.Obj("giveup").activeSelf);
			Assert.Equal(level, p.Level);
			var lines = p.Do("click GiveupSel", "click GiveupOK");
			Assert.Contains("LoadLevel Stage_select", lines);
			Assert.Equal("Stage_select", p.Level);
		}
	}

	[Theory]
	[InlineData("Stage13", "13")]
	[InlineData("Stage14", "14")]
	[InlineData("stageEX", "ＥＸ")]
	public void SoundTurnsOffAndOnAndTheTweetNamesTheStage(string level, string stage)
	{
		using (var p = new Play(level))
		{
			// soundONOFF at 1 means off, shown by the icon name ending in a minus. The share line
			// is unescaped before the search, and EX is written full-width in the stage text.
			p.Do("click SoundONOFF");
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			Assert.Equal("miniicon_sound-", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			p.Do("click SoundONOFF");
			Assert.Equal(0, StageSaveFlag.soundONOFF);
			var lines = p.Do("click TWT");
			Assert.Contains(lines, l => l.StartsWith("url ") && System.Uri.UnescapeDataString(l).Contains("現在" + stage + "面攻略中"));
		}
	}

	[Theory]
	[InlineData("Stage14", "ステージ14")]
	[InlineData("stageEX", "ステージEX")]
	public void HelpAndCameraZoom(string level, string title)
	{
		using (var p = new Play(level))
		{
			// Back closes help and brings iconset back. CamaraOut sets the static cameraPoint to 1
			// and shows the zoom-in icon; CamaraIn returns it to 0.
			p.Do("click SpeakFalse", "click HELP");
			Assert.True(p.Obj("help").activeSelf);
			Assert.Contains(title, p.Obj("helptext").GetComponent<UILabel>().text);
			p.Do("click Back");
			Assert.False(p.Obj("help").activeSelf);
			Assert.True(p.Obj("iconset").activeSelf);
			p.Do("click CamaraOut");
			Assert.Equal(1, CharaMainCamera.cameraPoint);
			Assert.True(p.Obj("ZOOMINicon").activeSelf);
			p.Do("click CamaraIn");
			Assert.Equal(0, CharaMainCamera.cameraPoint);
		}
	}
}
