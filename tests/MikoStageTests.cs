/*
 * Plays Miko's stages through Play. Each test loads a level and sends clicks, taps, touches
 * between named colliders, typed text, joystick walks and waits. Results are checked through the
 * speech label, object activity, positions, printed animation and audio lines, and StageSaveFlag.
 * Said reads the speech label, and Walks tells whether PuniCon_miko is enabled; that is how the
 * tests see a message, the help, the give-up box or an ACTION holding the heroine still. A stage
 * is cleared when the heroine touches its scene object, and the next stage's flag is expected to
 * stay 0 during the banner and be 1 once Stage_select is loaded.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class MikoStageTests
{
	static string Said(Play p) { return p.Obj("speaktext").GetComponent<UILabel>().text; }
	static bool Walks(Play p) { return p.Script<PuniCon_miko>().enabled; }

	/// <summary>
	/// Each level opens on its clear-condition message, with the joystick off and sound on. items
	/// is the number of the six item icons shown, counted from index 0; stage06's 3 shows icons 0
	/// to 2 and hides 3 to 5.
	/// </summary>
	[Theory]
	[InlineData("stage01_miko", 0)]
	[InlineData("stage04_miko", 2)]
	[InlineData("stage05_miko", 2)]
	[InlineData("stage06_miko", 3)]
	public void StartsWithItsMessageAndItems(string level, int items)
	{
		using (var p = new Play(level))
		{
			Assert.Contains("クリア条件", Said(p));
			Assert.False(Walks(p));
			Assert.True(p.Obj("BGMBOX").activeSelf);
			Assert.Equal("miniicon_sound", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			for (int i = 0; i < 6; i++) Assert.Equal(i < items, p.Obj("itemIcom[" + i + "]").activeSelf);
		}
	}

	[Fact]
	public void Stage01ThePunchOpensTheKnockShutterAndTheHeroineAtTheExitUnlocksStage02()
	{
		using (var p = new Play("stage01_miko"))
		{
			// The two TUTO clicks close the tutorial pages, the box gives costume 1, and dornemex
			// is tapped while it is worn. The punch is fighter_col touching the shutter 0.85
			// seconds after ACTION, and it moves the shutter to x 25.
			p.Do("click TUTO1", "click TUTO2", "click SpeakFalse", "tap obj_box", "click TUTO3", "click SpeakFalse", "click aa.equip_1", "tap chara_dornemex");
			Assert.Contains("それが不思議な衣装かー", Said(p));
			p.Do("click SpeakFalse", "click ACTION", "wait 0.85", "touch BG_passage_shutterB03 fighter_col", "wait 1", "tap chara_dornemex");
			Assert.Equal(new Vector3(25f, 0f, 0f), p.Obj("BG_passage_shutterB03").transform.position);
			Assert.Contains("シャッターが開いたぜ", Said(p));

			// dornemex touching the exit leaves the level in place; only Miko's touch brings up
			// the banner.
			p.Do("click SpeakFalse", "touch Scene_Stage01miko chara_dornemex", "wait 2.1");
			Assert.Equal("stage01_miko", p.Level);
			p.Do("touch Scene_Stage01miko chara_miko", "wait 1");
			Assert.True(p.Obj("stageclear").activeSelf);
			Assert.False(Walks(p));
			Assert.Equal(0, StageSaveFlag.stage02);
			p.Do("wait 1.1");
			Assert.Equal(1, StageSaveFlag.stage02);
			Assert.Equal("Stage_select", p.Level);
		}
	}

	[Fact]
	public void Stage04TheExitDoorOpensOnceTheDialsRestTheMirrorIsPunchedAndBothDisplaysAreSet()
	{
		using (var p = new Play("stage04_miko"))
		{
			// turn is one ACTION of costume 2: marching_col touches dial rolling0N 0.55 seconds
			// in, with 2 seconds allowed for the turn. It is formatted with the dial number and
			// split on bars into separate commands.
			string turn = "click ACTION|wait 0.55|touch rolling0{0} marching_col|wait 2";
			p.Do(("click SpeakFalse|click aa.equip_2|" + string.Format(turn, 1) + "|click aa.equip_1|click ACTION|wait 0.85|touch BG_ClothStore_mirror_B2 fighter_col|wait 1|tap BG_ClothStore_mirror_B2").Split('|'));
			Assert.Contains("壊しちゃった", Said(p));
			p.Do("click SpeakFalse", "tap BG_ClothStore_show01", "click SpeakFalse", "tap BG_ClothStore_show02", "click SpeakFalse", "tap BG_ClothStore_show02", "click SpeakFalse");
			// With dial 1 turned, the mirror punched and both displays set, doorcol is still up.
			// The door opens only after dials 2 and 3 are also turned.
			Assert.True(p.Obj("doorcol").activeSelf);
			var lines = p.Do(("click aa.equip_2|" + string.Format(turn, 2) + "|" + string.Format(turn, 3)).Split('|'));
			Assert.Contains("anim door door@open", lines);
			Assert.False(p.Obj("doorcol").activeSelf);
			p.Do("touch Scene_Stage04miko chara_miko", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage05);
			Assert.Equal("Stage_select", p.Level);
		}
	}

	[Fact]
	public void Stage06TheTabletIsFoundOnceTheWarpsTakeTheHeroineAndTheExitUnlocksStage07()
	{
		using (var p = new Play("stage06_miko"))
		{
			// Taking the tablet sets archives05 and hides it. The level is reloaded at the end of
			// the test to show that it stays hidden while that flag is 1.
			p.Do("click SpeakFalse", "tap obj_archive");
			Assert.Contains("アーカイブ石版を見つけた", Said(p));
			Assert.Equal(1, StageSaveFlag.archives05);
			Assert.False(p.Obj("obj_archive").activeSelf);
			// The tablet taken is gone: a second tap finds nothing.
			Assert.DoesNotContain(p.Do("click SpeakFalse", "tap obj_archive"), l => l.Contains("アーカイブ石版"));
			// Touching warp1_roop after a walk puts Miko back at x 0.
			p.Do("walk 100 20 0.5", "touch warp1_roop chara_miko");
			Assert.Equal(0f, p.Obj("chara_miko").transform.position.x);
			p.Do("touch Scene_Stage06miko chara_miko", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage07);
			p.Go("stage06_miko");
			Assert.False(p.Obj("obj_archive").activeSelf);
		}
	}

	[Fact]
	public void Stage02TheCashierHandsBackAWrongPairAndOpensTheDoorForExactly1000Yen()
	{
		using (var p = new Play("stage02_miko"))
		{
			Assert.True(p.Obj("itemIcom[0]").activeSelf);
			// Item icon 0 is shown from the start. The third pick, the ice, gets its own line, and
			// the cashier's total for the first pair comes with miniitem1 hidden and the door
			// still shut.
			p.Do("click SpeakFalse", "tap shine_bento", "click SpeakFalse", "tap shine_meet", "click SpeakFalse", "tap shine_ice");
			Assert.Contains("もう持てない", Said(p));
			p.Do("click SpeakFalse", "tap chara_dornemex");
			Assert.Contains("しめて 1100円", Said(p));
			Assert.False(p.Obj("miniitem1").activeSelf);
			Assert.True(p.Obj("doorcol").activeSelf);

			// A new pair, bento and fish, is accepted with a different line, and doorcol goes
			// away.
			p.Do("click SpeakFalse", "tap shine_bento", "click SpeakFalse", "tap shine_fish", "click SpeakFalse", "tap chara_dornemex");
			Assert.Contains("1000円ジャスト", Said(p));
			Assert.False(p.Obj("doorcol").activeSelf);
			p.Do("click SpeakFalse", "touch Scene_Stage02miko chara_miko", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage03);
			Assert.Equal("Stage_select", p.Level);
		}
	}

	[Fact]
	public void Stage05ThePunchDropsTheBookItsColoursOpenTheCubeAndTheCubeTheLockerWithTheNurseCostume()
	{
		using (var p = new Play("stage05_miko"))
		{
			// The punch on obj_book lets a tap read it. Touching the cube with tatiset_col before
			// the books are tapped leaves the label empty; after red, white and yellow, the same
			// touch hides the cube and brings obj_box back.
			p.Do("click SpeakFalse", "click aa.equip_1", "click ACTION", "wait 0.85", "touch obj_book fighter_col", "wait 1", "tap obj_book");
			Assert.Contains("チューリップ", Said(p));
			p.Do("click SpeakFalse", "tap obj_box", "touch rappacube tatiset_col", "wait 1");
			Assert.Equal("", Said(p));
			p.Do("tap book_red", "tap book_white", "tap book_yerrow");
			Assert.True(p.Obj("rappacube").activeSelf);
			p.Do("touch rappacube tatiset_col", "wait 1");
			Assert.Contains("エレベーターの方で何か音がした", Said(p));
			Assert.False(p.Obj("rappacube").activeSelf);
			Assert.True(p.Obj("obj_box").activeSelf);

			p.Do("click SpeakFalse", "tap obj_box");
			Assert.Contains("ナース服を手に入れた", Said(p));
			Assert.True(p.Obj("itemIcom[2]").activeSelf);
			p.Do("click speaknext", "click speaknext");
			Assert.Contains("恥ずかしい", Said(p));
			p.Do("click speaknext", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage06);
			Assert.Equal("Stage_select", p.Level);
		}
	}

	[Fact]
	public void Stage07AWrongPasswordAsksAgainAndTheRightOneStartsTheLiftToTheClear()
	{
		using (var p = new Play("stage07_miko"))
		{
			// A wrong word closes passbord01, keeps flame instead of flame03, and plays no
			// BGM[19].
			p.Do("click SpeakFalse", "tap EV_buttun");
			Assert.True(p.Obj("passbord01").activeSelf);
			var lines = p.Do("type ward01 むいしき", "click passbord01.PASS", "wait 1");
			Assert.Contains("パスワードが違います", Said(p));
			Assert.False(p.Obj("passbord01").activeSelf);
			Assert.False(p.Obj("flame03").activeSelf);
			Assert.True(p.Obj("flame").activeSelf);
			Assert.DoesNotContain("play audioSource BGM[19]", lines);

			// The right word plays BGM[19] at once. The lift then takes 8.5 seconds to the banner,
			// and 0.6 more to save stage08 and load.
			lines = p.Do("click SpeakFalse", "tap EV_buttun", "type ward01 こんがん", "click passbord01.PASS");
			Assert.Contains("懇願", Said(p));
			Assert.Contains("play audioSource BGM[19]", lines);
			p.Do("wait 8.5");
			Assert.True(p.Obj("stageclear").activeSelf);
			Assert.Equal(0, StageSaveFlag.stage08);
			p.Do("wait 0.6");
			Assert.Equal(1, StageSaveFlag.stage08);
			Assert.Equal("Stage_select", p.Level);
		}
	}

	[Theory]
	[InlineData("stage01_miko", "BG_passage_shutterB03", "よほど強く叩かなきゃ")]
	[InlineData("stage02_miko", "obj_paper", "お札１枚で買えて")]
	[InlineData("stage04_miko", "BG_passage2_poster01", "銀は金を見習う")]
	[InlineData("stage05_miko", "obj_paper", "ドレミの歌")]
	[InlineData("stage07_miko", "obj_paper", "「し」→「ん」")]
	public void TappingAnObjectStopsTheHeroineAndSaysItsLineUntilTheBoxIsClosed(string level, string obj, string line)
	{
		using (var p = new Play(level))
		{
			// A tap on empty ground opens no box, which shows that only the listed object answers
			// a tap.
			p.Do("click SpeakFalse", "tap");
			Assert.False(p.Obj("speak").activeSelf);
			p.Do("tap " + obj);
			Assert.True(p.Obj("speak").activeSelf);
			Assert.Contains(line, Said(p));
			Assert.True(p.Obj("clickstop").activeSelf);
			Assert.False(Walks(p));
			p.Do("click SpeakFalse");
			Assert.Equal("", Said(p));
			Assert.False(p.Obj("speak").activeSelf);
			Assert.True(Walks(p));
		}
	}

	[Fact]
	public void Stage01TheBoxGivesTheCostumeOnceAndEquippingItChangesTheModelAndTheCompanionsLine()
	{
		using (var p = new Play("stage01_miko"))
		{
			p.Do("click TUTO1", "click TUTO2");
			Assert.Equal("tutorial_02", p.Obj("picturesprite_memo").GetComponent<UISprite>().spriteName);
			p.Do("click SpeakFalse", "tap obj_box");
			Assert.Contains("稽古着を手に入れた", Said(p));
			Assert.True(p.Obj("itemIcom[0]").activeSelf);
			Assert.True(p.Obj("flame_tuto3").activeSelf);
			p.Do("click TUTO3", "click SpeakFalse", "tap obj_box");
			Assert.Contains("からっぽ", Said(p));

			p.Do("click SpeakFalse", "tap chara_dornemex");
			Assert.Contains("衣装が手に入る", Said(p));
			p.Do("click SpeakFalse", "click aa.equip_1", "tap chara_dornemex");
			Assert.True(p.Obj("mk_01").activeSelf);
			Assert.False(p.Obj("mk_00").activeSelf);
			Assert.Contains("それが不思議な衣装かー", Said(p));
			p.Do("click SpeakFalse", "click aa.stageselect");
			Assert.Equal("stageselect", p.Level);
		}
	}

	/// <summary>
	/// The costume index picks the move and collider: 0 is action01 with action_col[0], 1 is panch
	/// with fighter_col, 2 is rappa with marching_col, and 3 is nurse with nurse_col.
	/// </summary>
	[Theory]
	[InlineData("stage01_miko", 0, "action01")]
	[InlineData("stage02_miko", 1, "panch")]
	[InlineData("stage05_miko", 2, "rappa")]
	[InlineData("stage07_miko", 3, "nurse")]
	public void ActionPlaysTheEquippedCostumesMoveAndPulsesItsColliderOnce(string level, int costume, string move)
	{
		using (var p = new Play(level))
		{
			p.Do("click SpeakFalse", "click aa.equip_" + costume);
			var lines = p.Do("click ACTION", "wait 0.3");
			Assert.False(Walks(p));
			lines.AddRange(p.Do("wait 2.2"));
			Assert.Contains("anim chara_miko chara_miko@" + move, lines);
			string col = "active " + new[] { "action_col[0]", "fighter_col", "marching_col", "nurse_col" }[costume] + " ";
			// Only the collider activity lines are kept, and they must be exactly one True and
			// then one False.
			Assert.Equal(new[] { col + "True", col + "False" }, lines.Where(l => l.StartsWith("active ") && l.Contains("_col")));
			Assert.Equal("anim chara_miko chara_miko@idel", lines.Last(l => l.StartsWith("anim chara_miko")));
			Assert.True(Walks(p));
			Assert.False(p.Obj("clickstop").activeSelf);
		}
	}

	[Theory]
	[InlineData("stage01_miko")]
	[InlineData("stage02_miko")]
	[InlineData("stage04_miko")]
	[InlineData("stage05_miko")]
	[InlineData("stage06_miko")]
	[InlineData("stage07_miko")]
	public void TheJoystickWalksTheHeroineOnlyWhileNothingHoldsHer(string level)
	{
		using (var p = new Play(level))
		{
			Transform hero = p.Obj("chara_miko").transform;
			// With the message still open the walk leaves x at 0. Once it is closed, the same
			// input reaches x 1.2 and z 0.6 to within 0.01, ends on idel, and leaves insObj false.
			p.Do("walk 100 20 0.5");
			Assert.Equal(0f, hero.position.x);
			var lines = p.Do("click SpeakFalse", "walk 100 20 0.5");
			Assert.InRange(hero.position.x, 1.19f, 1.21f);
			Assert.InRange(hero.position.z, 0.59f, 0.61f);
			Assert.Contains("anim chara_miko chara_miko@walk", lines);
			Assert.Equal("anim chara_miko chara_miko@idel", lines.Last(l => l.StartsWith("anim chara_miko")));
			Assert.False(p.Script<PuniCon_miko>().insObj);

			// With help open the walk does nothing. After Back, the reverse walk of equal length
			// brings her back to x 0.
			p.Do("click HELP", "walk 100 20 0.5");
			Assert.True(p.Obj("help").activeSelf);
			Assert.InRange(hero.position.x, 1.19f, 1.21f);
			p.Do("click Back", "walk -100 0 0.5");
			Assert.False(p.Obj("help").activeSelf);
			Assert.InRange(hero.position.x, -0.01f, 0.01f);
		}
	}

	[Theory]
	[InlineData("stage01_miko")]
	[InlineData("stage02_miko")]
	[InlineData("stage04_miko")]
	[InlineData("stage05_miko")]
	[InlineData("stage06_miko")]
	[InlineData("stage07_miko")]
	public void GivingUpAsksFirstAndThenLeavesWithoutAnyFlag(string level)
	{
		using (var p = new Play(level))
		{
			p.Do("click SpeakFalse", "click GiveupSel");
			Assert.True(p.Obj("giveup").activeSelf);
			Assert.False(Walks(p));
			p.Do("click GiveupNG");
			Assert.False(p.Obj("giveup").activeSelf);
			Assert.True(Walks(p));
			Assert.Equal(level, p.Level);
			p.Do("click GiveupSel", "click GiveupOK");
			Assert.Equal("Stage_select", p.Level);
			// Reflection checks every StageSaveFlag field, and the cast needs each field to be a
			// boxed int; any other type would throw.
			Assert.All(typeof(StageSaveFlag).GetFields(), f => Assert.Equal(0, (int)f.GetValue(null)));
		}
	}

	[Fact]
	public void SoundSwitchedOffStartsMutedAndTheSwitchAndCameraButtonsFlipBack()
	{
		using (var p = new Play())
		{
			// Every field is set by reflection, soundONOFF to 1 and the rest to 0, so the level
			// starts muted. Turning sound back on shows BGMBOX and prints a play line for
			// audioSource2.
			foreach (var f in typeof(StageSaveFlag).GetFields()) f.SetValue(null, f.Name == "soundONOFF" ? 1 : 0);
			p.Go("stage04_miko");
			Assert.False(p.Obj("BGMBOX").activeSelf);
			Assert.Equal("miniicon_sound-", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			var lines = p.Do("click SpeakFalse", "click SoundONOFF");
			Assert.Equal(0, StageSaveFlag.soundONOFF);
			Assert.True(p.Obj("BGMBOX").activeSelf);
			Assert.Contains("play audioSource2 null", lines);

			p.Do("click CamaraOut");
			Assert.Equal(1, CharaMainCamera.cameraPoint);
			Assert.True(p.Obj("ZOOMINicon").activeSelf);
			Assert.False(p.Obj("ZOOMOUTicon").activeSelf);
			p.Do("click CamaraIn");
			Assert.Equal(0, CharaMainCamera.cameraPoint);
			Assert.Contains(p.Do("click TWT"), l => l.StartsWith("url http://twitter.com/share?") && l.EndsWith(WWW.EscapeURL("現在４面攻略中！ コスプレ系脱出ゲーム「れげぶ！結」")));
		}
	}
}
