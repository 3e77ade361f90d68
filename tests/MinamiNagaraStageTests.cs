/*
 * Plays the Minami and Nagara stages through Play, using the same command strings as the other
 * stage tests. Results are checked through labels, object activity, the gameflag array on
 * Game_item_miko, and save flags. Exit walks Minami into a scene's exit and reads the named flag
 * through Play.Flag: 0 while the banner shows, 1 once Stage_select is loaded. MiwaSolved is Miwa's
 * exact line once a puzzle is solved, and both stage02 and stage03 check it. The Nagara tests read
 * what the scene picked, room_num or chara01_num, and choose their clicks from it.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class MinamiNagaraStageTests
{


	/// <summary>Walks into the stage's exit and checks the clear: the banner, then the next stage's flag and the stage select.</summary>
	static void Exit(Play p, string script, string flag)
	{
		p.Do("touch " + script + " chara_minami", "wait 1");
		Assert.True(p.Obj("stageclear").activeSelf);
		Assert.Equal(0, Play.Flag(flag));
		p.Do("wait 1.1");
		Assert.Equal(1, Play.Flag(flag));
		Assert.Equal("Stage_select", p.Level);
	}

	/// <summary>
	/// The line is compared with Equal, so any change to this dialogue in the game must be copied
	/// here, newlines included.
	/// </summary>
	const string MiwaSolved = "ふひっ！？\nミナミさん謎を解いたんですか！\n流石です流石ですよぉ～\nそれに引き替え私は役立たずで…ひぃ";

	[Fact]
	public void Stage02MinamiTheLoopBreaksNorthEastWestSouthThenTheExit()
	{
		using (var p = new Play("stage02_minami"))
		{
			var js = p.Script<Game_item_miko>();
			string[] markers = { "obj1", "obj2", "obj3", "obj4" };
			// warp_N lights obj1. A wrong order, N then E twice, sets flag 0, leaves flag 2 false
			// and hides every marker again.
			p.Do("click SpeakFalse", "touch warp_N chara_minami");
			Assert.True(p.Obj("obj1").activeSelf);
			p.Do("touch warp_E chara_minami", "touch warp_E chara_minami");
			Assert.True(js.gameflag[0]);
			Assert.False(js.gameflag[2]);
			Assert.DoesNotContain(markers, m => p.Obj(m).activeSelf);
			// N, E, W and S in that order light all four markers and set flag 4. Miwa's tap then
			// gives MiwaSolved.
			p.Do("touch warp_N chara_minami", "touch warp_E chara_minami", "touch warp_W chara_minami", "touch warp_S chara_minami", "tap chara_miwa");
			Assert.True(js.gameflag[4]);
			Assert.All(markers, m => Assert.True(p.Obj(m).activeSelf));
			Assert.Equal(MiwaSolved, p.Obj("speaktext").GetComponent<UILabel>().text);
			p.Do("click SpeakFalse");
			Exit(p, "Scene_Stage02minami", "stage03minami");
			p.NoException();
		}
	}

	[Fact]
	public void Stage03MinamiTheSpotlightThenEveryLightOffRunsTheLiftToTheExit()
	{
		using (var p = new Play("stage03_minami"))
		{
			// Switches 1, 2, 4 and 3 turn LightP off, and the lift button then moves nothing and
			// gives its refusal line. Switch 4 again brings LightP back.
			p.Do("click SpeakFalse", "tap obj_switch01", "click SpeakFalse", "tap obj_switch02", "click SpeakFalse", "tap obj_switch04", "click SpeakFalse", "tap obj_switch03", "click SpeakFalse");
			Assert.False(p.Obj("LightP").activeSelf);
			Assert.DoesNotContain(p.Do("tap EV_buttun", "wait 2"), l => l.StartsWith("move EV"));
			Assert.StartsWith("あれ…？反応が無いっす", p.Obj("speaktext").GetComponent<UILabel>().text);
			p.Do("click SpeakFalse", "tap obj_switch04", "click SpeakFalse");
			Assert.True(p.Obj("LightP").activeSelf);
			// Touching LightP moves Minami to x 25 after 1.3 seconds and shows DoorObj2. Switches
			// 1, 2 and 3 afterwards make the lift move.
			p.Do("touch LightP chara_minami", "wait 1.3", "tap chara_miwa");
			Assert.Equal(new UnityEngine.Vector3(25f, 0f, 0f), p.Obj("chara_minami").transform.position);
			Assert.True(p.Obj("DoorObj2").activeSelf);
			Assert.Equal(MiwaSolved, p.Obj("speaktext").GetComponent<UILabel>().text);
			p.Do("click SpeakFalse", "tap obj_switch01", "click SpeakFalse", "tap obj_switch02", "click SpeakFalse", "tap obj_switch03", "click SpeakFalse");
			Assert.Contains(p.Do("tap EV_buttun", "wait 2"), l => l.StartsWith("move EV"));
			Exit(p, "Scene_Stage03minami", "stage04minami");
			p.NoException();
		}
	}

	[Fact]
	public void Stage04MinamiTheSixDiceInTheirPlacesBringOutTheLiftButton()
	{
		using (var p = new Play("stage04_minami"))
		{
			// Dice01z touched by Dice02 leaves flag 1 false, so each DiceNNz takes only its own
			// die. Five placed dice keep EVbutton01 hidden, and the sixth brings it out.
			p.Do("click SpeakFalse", "touch Dice01z Dice02");
			Assert.False(p.Script<Game_item_miko>().gameflag[1]);
			p.Do("touch Dice01z Dice01", "touch Dice02z Dice02", "touch Dice03z Dice03", "touch Dice04z Dice04", "touch Dice05z Dice05");
			Assert.False(p.Obj("EVbutton01").activeSelf);
			p.Do("touch Dice06z Dice06");
			Assert.True(p.Obj("EVbutton01").activeSelf);
			Assert.Contains(p.Do("tap EVbutton01", "wait 2"), l => l.StartsWith("move EV"));
			Exit(p, "Scene_Stage04minami", "stage05minami");
			p.NoException();
		}
	}

	[Fact]
	public void Stage01MinamiTheSportsDrinkBoughtWithTheCoinRevivesMiwa()
	{
		using (var p = new Play("stage01_minami"))
		{
			// Coin, drink 05, Miwa, three speaknext clicks and 2.1 seconds save stage02minami
			// without stage02.
			p.Do("click SpeakFalse", "tap chara_miwa");
			Assert.StartsWith("お金を落としてしまって", p.Obj("speaktext").GetComponent<UILabel>().text);
			p.Do("click SpeakFalse", "tap shine_coin", "click SpeakFalse", "tap BG_CrossPassage_Beverages05", "click SpeakFalse", "tap chara_miwa",
				"click speaknext", "click speaknext", "click speaknext", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage02minami);
			Assert.Equal(0, StageSaveFlag.stage02);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("stage01_minami", "Scene_Stage01minami", "stage02minami")]
	[InlineData("stage05_minami", "Scene_Stage05minami", "stage12minami")]
	public void MinamiAtTheExitSavesTheFlagThatTheClosingDialogueSaves(string level, string script, string flag)
	{
		using (var p = new Play(level))
		{
			// Touching the exit directly saves the same flag the closing dialogue saves; for
			// stage05 that flag is stage12minami.
			p.Do("click SpeakFalse", "touch " + script + " chara_minami", "wait 2.1");
			Assert.Equal(1, Play.Flag(flag));
			Assert.Equal(0, StageSaveFlag.stage02);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Fact]
	public void Stage01MinamiAnyOtherDrinkEndsTheGameWithoutTheFlag()
	{
		using (var p = new Play("stage01_minami"))
		{
			// Without the coin, drink 02 gives only the price line and flag 2 stays false. With
			// the coin, giving that drink to Miwa leads through speaknext2 to gameend, and no flag
			// is saved.
			p.Do("click SpeakFalse", "tap BG_CrossPassage_Beverages02");
			Assert.Contains("買えそうなのは[FFFF00]「おしるこ」", p.Obj("speaktext").GetComponent<UILabel>().text);
			Assert.False(p.Script<Game_item_miko>().gameflag[2]);
			p.Do("click SpeakFalse", "tap shine_coin", "click SpeakFalse", "tap BG_CrossPassage_Beverages02", "click SpeakFalse", "tap chara_miwa", "click speaknext2");
			Assert.StartsWith("ごくご…", p.Obj("speaktext").GetComponent<UILabel>().text);
			p.Do("click speaknext2", "click speaknext2", "wait 1");
			Assert.True(p.Obj("gameend").activeSelf);
			p.Do("wait 2.1");
			Assert.Equal("Stage_select", p.Level);
			Assert.Equal(0, StageSaveFlag.stage02minami);
			p.NoException();
		}
	}

	[Fact]
	public void Stage05MinamiTheFourActsOpenTheStairsAndTheTabletOpensNagara()
	{
		using (var p = new Play("stage05_minami"))
		{
			// The tablet sets stageOPnagara and archives08 as soon as it is tapped.
			p.Do("click SpeakFalse", "tap obj_archive", "click SpeakFalse");
			Assert.Equal(1, StageSaveFlag.stageOPnagara);
			Assert.Equal(1, StageSaveFlag.archives08);
			var js = p.Script<Game_item_miko>();
			// Act one: switches 1 and 3, Miwa and the chairman on their first pose.
			p.Do("tap obj_switch01", "click SpeakFalse", "tap obj_switch03", "click SpeakFalse", "tap chara_miwa", "tap chara_kaicyo");
			Assert.True(js.gameflag[4]);
			// Act two: every switch, everyone on the second pose.
			p.Do("tap obj_switch02", "click SpeakFalse", "tap chara_miwa", "tap chara_homare", "tap chara_homare", "tap chara_kaicyo");
			Assert.True(js.gameflag[5]);
			// Act three: switch 1 off, Homare and the chairman back to the start.
			p.Do("tap obj_switch01", "click SpeakFalse", "tap chara_homare", "tap chara_kaicyo");
			Assert.True(js.gameflag[6]);
			// Act four: only switch 1, Miwa back to the start.
			p.Do("tap obj_switch01", "click SpeakFalse", "tap obj_switch02", "click SpeakFalse", "tap obj_switch03", "click SpeakFalse", "tap chara_miwa", "wait 1.6");
			// Act four ends with flag 8 after 1.6 seconds and the line checked below. Five
			// speaknext clicks and 2.1 seconds then save stage12minami.
			Assert.True(js.gameflag[8]);
			Assert.Equal("謎を解いたと思うんすけど…\n何もおきないっすー！！", p.Obj("speaktext").GetComponent<UILabel>().text);
			p.Do("click speaknext", "click speaknext", "click speaknext", "click speaknext", "click speaknext", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage12minami);
			Assert.Equal(0, StageSaveFlag.stage02);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	// Answers by room: 0 is C,C,C,B,A; 1 is B,A,B,A,B; 2 is A,B,A,C,C.
	static readonly string[] Answers = { "CCCBA", "BABAB", "ABACC" };

	[Fact]
	public void Stage01NagaraTheQuizAtTheDoorAnsweredForTheRoomClearsTheStage()
	{
		using (var p = new Play("stage01_nagara"))
		{
			// room_num is chosen by the scene, so the test reads it, expects the room's object
			// room0N, and answers from that room's row in Answers.
			int room = p.Script<Scene_Stage01nagara>().room_num;
			Assert.True(p.Obj("room0" + room).activeSelf);
			p.Do("click SpeakFalse", "touch Scene_Stage01nagara chara_nagara");
			Assert.True(p.Obj("QUIZ").activeSelf);
			// The button name joins the question number and the letter; room 1's first answer, for
			// example, gives QUIZ_01_B. QUIZ_no[5] shows after the fifth answer.
			for (int q = 0; q < 5; q++) p.Do("click QUIZ_0" + (q + 1) + "_" + Answers[room][q]);
			Assert.True(p.Obj("QUIZ_no[5]").activeSelf);
			p.Do("click QUIZ_06", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage02nagara);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Fact]
	public void Stage01NagaraAWrongAnswerEndsTheGameWithoutTheFlag()
	{
		using (var p = new Play("stage01_nagara"))
		{
			int room = p.Script<Scene_Stage01nagara>().room_num;
			// This is the first letter of ABC that differs from the room's first answer; room 0,
			// whose answer is C, gives A.
			char wrong = "ABC".First(c => c != Answers[room][0]);
			p.Do("click SpeakFalse", "touch Scene_Stage01nagara chara_nagara", "click QUIZ_01_" + wrong, "wait 1.1");
			Assert.False(p.Obj("QUIZ").activeSelf);
			Assert.True(p.Obj("gameend").activeSelf);
			p.Do("wait 2.3");
			Assert.Equal("Stage_select", p.Level);
			Assert.Equal(0, StageSaveFlag.stage02nagara);
			p.NoException();
		}
	}

	/// <summary>
	/// Indexed by chara01_num, the scene's pick of whom to name.
	/// </summary>
	static readonly string[] People = { "miko", "belbevik", "runaru", "bucyo", "minami", "miwa", "homare", "kaicyo", "kasumi", "takuto" };

	[Fact]
	public void Stage02NagaraNineRightNamesReachTheClosingLines()
	{
		using (var p = new Play("stage02_nagara"))
		{
			var s = p.Script<Scene_Stage02nagara>();
			// Six speaknext clicks and 1.6 seconds open the first question. Eight rounds each
			// click the right name and speaknext2, test_val counts them to 8, and a ninth right
			// name brings the final line.
			p.Do("click speaknext", "click speaknext", "click speaknext", "click speaknext", "click speaknext", "click speaknext", "wait 1.6");
			for (int q = 0; q < 8; q++)
			{
				Assert.True(p.Obj("who_chara").activeSelf);
				p.Do("click Sel_" + People[s.chara01_num], "click speaknext2", "wait 1.6");
			}
			Assert.Equal(8, s.test_val);
			p.Do("click Sel_" + People[s.chara01_num]);
			Assert.Equal("\n　[ffff00]お見事！！\n　　　　これにて終了！！", p.Obj("speaktext").GetComponent<UILabel>().text);
			p.Do("click speaknext3", "wait 2.9");
			Assert.Equal(1, StageSaveFlag.stageEDnagara);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Theory]
	[InlineData(null)]
	[InlineData("bucyo")]
	public void Stage02NagaraAWrongNameEndsTheGame(string pick)
	{
		using (var p = new Play("stage02_nagara"))
		{
			var s = p.Script<Scene_Stage02nagara>();
			p.Do("click speaknext", "click speaknext", "click speaknext", "click speaknext", "click speaknext", "click speaknext", "wait 1.6");
			while (People[s.chara01_num] == pick) p.Do("click Sel_" + pick, "click speaknext2", "wait 1.6");
			// With no pick, the wrong name is the first person who is neither the answer nor
			// bucyo; if the answer is miko, that gives belbevik.
			string wrong = pick ?? People.Where((n, i) => i != s.chara01_num && n != "bucyo").First();
			p.Do("click Sel_" + wrong, "wait 1.1");
			Assert.True(p.Obj("gameend").activeSelf);
			p.Do("wait 2.5");
			Assert.Equal("Stage_select", p.Level);
			Assert.Equal(0, StageSaveFlag.stageEDnagara);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("stage01_minami", "chara_minami")]
	[InlineData("stage01_nagara", "chara_nagara")]
	public void TheJoystickWalksTheHeroineOnlyOnceTheMessageIsClosed(string level, string heroine)
	{
		using (var p = new Play(level))
		{
			// A walk before the message closes leaves her in place. After it closes, 0.5 seconds
			// along x moves her more than 0.8; the give-up box stops her again, and GiveupNG lets
			// her walk along z.
			var at = p.Obj(heroine).transform.position;
			p.Do("walk 30 0 0.5");
			Assert.Equal(at, p.Obj(heroine).transform.position);
			p.Do("click SpeakFalse", "walk 30 0 0.5");
			Assert.True(p.Obj(heroine).transform.position.x > at.x + 0.8f);
			at = p.Obj(heroine).transform.position;
			p.Do("click GiveupSel", "walk 0 30 0.5");
			Assert.Equal(at, p.Obj(heroine).transform.position);
			p.Do("click GiveupNG", "walk 0 30 0.5");
			Assert.True(p.Obj(heroine).transform.position.z > at.z + 0.8f);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("stage04_minami")]
	[InlineData("stage02_nagara")]
	public void GivingUpLeavesForTheStageSelectWithNoFlag(string level)
	{
		using (var p = new Play(level))
		{
			p.Do("click GiveupSel");
			Assert.True(p.Obj("giveup").activeSelf);
			p.Do("click GiveupNG");
			Assert.False(p.Obj("giveup").activeSelf);
			Assert.Equal(level, p.Level);
			p.Do("click GiveupSel", "click GiveupOK");
			Assert.Equal("Stage_select", p.Level);
			// The sum is 0 only if neither stage05minami nor stageEDnagara was saved.
			Assert.Equal(0, StageSaveFlag.stage05minami + StageSaveFlag.stageEDnagara);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("stage01_minami", "-ステージ01・ミナミ-")]
	[InlineData("stage02_minami", "-ステージ02・ミナミ-")]
	[InlineData("stage03_minami", "-ステージ03・ミナミ-")]
	[InlineData("stage04_minami", "-ステージ04・ミナミ-")]
	[InlineData("stage05_minami", "-ステージ05・ミナミ-")]
	[InlineData("stage01_nagara", "-ステージ01・ナガラ-")]
	public void HelpCameraSoundAndTweetButtons(string level, string help)
	{
		using (var p = new Play(level))
		{
			// Each level's help names its own stage. The buttons then move cameraPoint to 1 and
			// back to 0, and switch sound off and on again.
			p.Do("click SpeakFalse", "click HELP");
			Assert.True(p.Obj("help").activeSelf);
			Assert.Contains(help, p.Obj("helptext").GetComponent<UILabel>().text);
			p.Do("click Back", "click CamaraOut");
			Assert.False(p.Obj("help").activeSelf);
			Assert.Equal(1, CharaMainCamera.cameraPoint);
			p.Do("click CamaraIn", "click SoundONOFF");
			Assert.Equal(0, CharaMainCamera.cameraPoint);
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			Assert.Equal("miniicon_sound-", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			Assert.Contains(p.Do("click SoundONOFF", "click TWT"), l => l.StartsWith("url http://twitter.com/share?url="));
			Assert.Equal(0, StageSaveFlag.soundONOFF);
			p.NoException();
		}
	}

	[Fact]
	public void TheActionSwingsOnlyInTheFirstCostume()
	{
		using (var p = new Play("stage02_minami"))
		{
			// Costume 1's ACTION never turns action_col[0] on. Costume 0's ACTION has the collider
			// and clickstop on 0.65 seconds in, and both off 0.8 seconds later.
			p.Do("click SpeakFalse", "click aa.equip_1");
			Assert.True(p.Obj("mk_01").activeSelf);
			Assert.False(p.Obj("mk_00").activeSelf);
			Assert.DoesNotContain("active action_col[0] True", p.Do("click ACTION", "wait 1.4"));
			p.Do("click aa.equip_0", "click ACTION", "wait 0.65");
			Assert.True(p.Obj("action_col[0]").activeSelf);
			Assert.True(p.Obj("clickstop").activeSelf);
			p.Do("wait 0.8");
			Assert.False(p.Obj("action_col[0]").activeSelf);
			Assert.False(p.Obj("clickstop").activeSelf);
			p.NoException();
		}
	}
}
