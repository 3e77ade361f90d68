/*
 * Tests that play the Taromaru stages from their levels by clicking, tapping and touching objects
 * and then checking the logged lines, shown objects and save flags. Said turns a speech text into
 * the logged line it produces, so dialogue can be matched exactly. The tests cover clearing each
 * stage, the puzzle chains, tapping objects, costume actions, the joystick and give-up. Most stage
 * tests first click SpeakFalse to close the opening message before doing anything else.
 */
using System;
using UnityEngine;
using Xunit;

// The Taromaru stages (stage0N_belbevik, Scene_Stage01taro to 07taro), played from their levels.
public class TaroStageTests
{
	/// <summary>
	/// Real line breaks become a backslash followed by n to match the log. For example, "a\nb"
	/// gives "text speaktext a\\nb".
	/// </summary>
	static string Said(string text) { return "text speaktext " + text.Replace("\n", "\\n"); }

	[Theory]
	[InlineData("stage02_belbevik", "Scene_Stage02taro", "stage03taro")]
	[InlineData("stage03_belbevik", "Scene_Stage03taro", "stage04taro")]
	public void TheHeroineAtTheExitClearsTheStage(string level, string stage, string flag)
	{
		using (var p = new Play(level))
		{
			// Touching lcium must not clear the stage, so the level is still the same after 2.1 s.
			p.Do("click SpeakFalse", "touch " + stage + " chara_lcium", "wait 2.1");
			Assert.Equal(level, p.Level);
			var lines = p.Do("touch " + stage + " chara_belbevik", "wait 0.7");
			Assert.True(p.Obj("stageclear").activeSelf);
			// After 0.7 s the clear panel is shown but the flag is still 0. It becomes 1 only in
			// the next 1.4 s, on the way to the stage select.
			Assert.Equal(0, Play.Flag(flag));
			lines.AddRange(p.Do("wait 1.4"));
			Assert.Equal(1, Play.Flag(flag));
			Assert.Contains("LoadLevel Stage_select", lines);
			Assert.Equal("Stage_select", p.Level);
			Assert.DoesNotContain(lines, l => l.Contains("Exception"));
		}
	}

	[Fact]
	public void Stage01ClearsWhenTheTalkWithLciumEnds()
	{
		using (var p = new Play("stage01_belbevik"))
		{
			// TUTO1 shows the first tutorial picture and opens flame_tuto2. TUTO2 shows the second
			// picture and closes that frame.
			var lines = p.Do("click TUTO1");
			Assert.Contains("sprite picturesprite_memo tutorial_01", lines);
			Assert.True(p.Obj("flame_tuto2").activeSelf);
			lines = p.Do("click TUTO2");
			Assert.Contains("sprite picturesprite_memo tutorial_02", lines);
			Assert.False(p.Obj("flame_tuto2").activeSelf);
			lines = p.Do("click SpeakFalse", "tap chara_lcium");
			Assert.Contains(Said("うっ…何？\nお…女の子？"), lines);
			lines = p.Do("click speaknext");
			Assert.Contains("sprite picturesprite_chara_face chara_lcium03", lines);
			// The second speaknext ends the talk. The 2.1 s wait covers the stage02taro flag being
			// set and the stage select loading.
			lines = p.Do("click speaknext", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage02taro);
			Assert.Contains("LoadLevel Stage_select", lines);
			Assert.DoesNotContain(lines, l => l.Contains("Exception"));
		}
	}

	[Fact]
	public void Stage05TheRobotsChargeStartsTheQuizWhosePrizeBoxClearsTheStage()
	{
		using (var p = new Play("stage05_belbevik"))
		{
			var lines = p.Do("click SpeakFalse", "tap obj_box", "tap BG_GameCenter_game02");
			// Tapping the box before the quiz has been won must not give the magician costume.
			Assert.DoesNotContain(lines, l => l.Contains("マジシャン服"));
			Assert.Contains(Said("アーケード筐体が置いてある\n…けど画面には何も映ってないよ"), lines);
			// The robot costume is worn and its action played, and the 0.85 s wait lets its
			// collider switch on. Touching the cabinet with that collider then charges it, which
			// is seen as the cabinet's texture change.
			lines = p.Do("click SpeakFalse", "click aa.equip_1", "click ACTION", "wait 0.85", "touch BG_GameCenter_game02 robot_col", "wait 1.5");
			Assert.Contains("texture BG_GameCenter_game02 playerTexture1", lines);
			// Coins from the exchanger make the charged cabinet open the quiz. At that point only
			// the first question is shown.
			lines = p.Do("tap obj_exchanger", "click SpeakFalse", "tap BG_GameCenter_game02");
			Assert.Contains(Said("\n　[FFFD77]両替をして100円玉を手に入れた"), lines);
			Assert.True(p.Obj("QUIZ").activeSelf);
			Assert.False(p.Obj("QUIZ_no[2]").activeSelf);
			lines = p.Do("click QUIZ_02", "click QUIZ_03", "click QUIZ_NG");
			Assert.Contains(Said("\n　　　　　[F24242]ざんねん！\n　　もう一度最初から挑戦しよう！"), lines);
			// A wrong answer sends the quiz back to the first question, so question 1 is shown
			// again and question 3 is hidden.
			Assert.True(p.Obj("QUIZ_no[1]").activeSelf);
			Assert.False(p.Obj("QUIZ_no[3]").activeSelf);
			// A clean run of right answers from QUIZ_02 to QUIZ_07 brings out the prize box, which
			// is logged as moved to its new place.
			p.Do("click SpeakFalse", "tap BG_GameCenter_game02", "click QUIZ_02", "click QUIZ_03", "click QUIZ_04", "click QUIZ_05", "click QUIZ_06", "click QUIZ_07", "wait 2");
			Assert.True(p.Obj("obj_box").activeSelf);
			Assert.Contains("move obj_box (18.7, 1.1, 7.8)", p.Lines);
			lines = p.Do("click SpeakFalse", "tap obj_box");
			Assert.Contains(Said("　\n[FFFF00]　マジシャン服を手に入れた！\n[FFFFFF]　手品師！タネも仕掛けもございます！"), lines);
			// Three speaknext clicks go through the prize talk, and the 2.1 s wait covers
			// stage06taro being set and the stage select loading.
			p.Do("click speaknext", "click speaknext", "click speaknext", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage06taro);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Fact]
	public void Stage03LockerThreeBringsOutTheTablet()
	{
		using (var p = new Play("stage03_belbevik"))
		{
			// Before locker 3 is opened, tapping the archive spot gives no tablet message.
			Assert.DoesNotContain(p.Do("click SpeakFalse", "tap obj_archive"), l => l.Contains("アーカイブ石版"));
			p.Do("tap obj_locker3", "click SpeakFalse");
			Assert.Contains(p.Do("tap obj_archive"), l => l.Contains("アーカイブ石版"));
			// Taking the tablet sets archives04 and hides obj_archive.
			Assert.Equal(1, StageSaveFlag.archives04);
			Assert.False(p.Obj("obj_archive").activeSelf);
			p.NoException();
		}
	}

	[Fact]
	public void Stage05TheChargedCabinetShowsTheTabletAndASecondVisitStartsWithTheGoal()
	{
		using (var p = new Play("stage05_belbevik"))
		{
			p.Do("click SpeakFalse", "tap obj_archive", "click aa.equip_1", "click ACTION", "wait 0.85", "touch archives_game robot_col");
			// Charging the cabinet alone leaves archives06 at 0; the tablet is found only when
			// obj_archive is tapped.
			Assert.Equal(0, StageSaveFlag.archives06);
			var lines = p.Do("tap obj_archive");
			Assert.Contains(Said("\n　　[F8E0E6]アーカイブ石版を見つけた！\n　　アーカイブルームで確認できます"), lines);
			p.Do("click SpeakFalse", "click GiveupSel", "click GiveupOK", "wait 0.1");
			// After giving up, the tablet is still recorded in PlayerPrefs under its own key.
			Assert.Equal(1, PlayerPrefs.GetInt("「アーカイブ６」"));
			// Reloading the level on a second visit opens with the stage goal message.
			lines = p.Do("level stage05_belbevik");
			Assert.Contains(Said("\n[FFFF00]　ステージ05　クリア条件\n　「隠された衣装を手に入れよう」"), lines);
			Assert.False(p.Obj("obj_archive").activeSelf);
			// The stage has switched the cabinet's script off: the charge no longer brings the tablet back.
			p.Do("click SpeakFalse", "click aa.equip_1", "click ACTION", "wait 0.85", "touch archives_game robot_col");
			Assert.False(p.Obj("obj_archive").activeSelf);
			p.NoException();
		}
	}

	[Fact]
	public void Stage07ClearsOnlyOnceTheLiftPasswordIsRight()
	{
		using (var p = new Play("stage07_belbevik"))
		{
			p.Do("click SpeakFalse", "tap EV_buttun");
			Assert.True(p.Obj("passbord01").activeSelf);
			// The wrong word is rejected after the 10 s wait, and the stage stays loaded.
			var lines = p.Do("type ward01 こんがん", "click passbord01.PASS", "wait 10");
			Assert.Contains(Said("\n[FFFF00]　パスワードが違います\n　条件通りに再入力をお願いします"), lines);
			Assert.Equal("stage07_belbevik", p.Level);
			// The right word clears the stage within 9.1 s: stage08taro is set and the stage
			// select is loaded.
			lines = p.Do("click SpeakFalse", "tap EV_buttun", "type ward01 むいしき", "click passbord01.PASS", "wait 9.1");
			Assert.Equal(1, StageSaveFlag.stage08taro);
			Assert.Contains("LoadLevel Stage_select", lines);
			Assert.DoesNotContain(lines, l => l.Contains("Exception"));
		}
	}

	[Theory]
	[InlineData("stage01_belbevik", "RegiCube", "なんの変哲もないレジだ\nそういえば店員さんもいない…\nこれも異変の影響かなぁ")]
	[InlineData("stage02_belbevik", "BG_ToyStore_poster01", "最近流行りのロボットアニメの\nポスターだよ\n[FFFD77]ロボット…か…\nそっちを調べてみようかな？")]
	[InlineData("stage03_belbevik", "obj_paper02", "\n　　　[FFFD77]「発注書・２件目」[FFFFFF]\n　　黒色　在庫は１つ　受信")]
	[InlineData("stage04_belbevik", "doorcol", "あれ？ドアが閉じちゃってる…\nうーん…まぁ…開くべき時が\n来たら開くんじゃないかな")]
	[InlineData("stage05_belbevik", "BG_GameCenter_UFO", "ＵＦＯキャッチャーだね！\nでもクレーンが無くて故障中みたい…\n中の景品は[FFFD77]猫のぬいぐるみと\nワニのぬいぐるみかな")]
	[InlineData("stage06_belbevik", "obj_ice", "うわぁ…でっかい氷…\n[FFFD77]中になにかあるんだけどなぁ…\nどうにかして取れないかな？")]
	[InlineData("stage07_belbevik", "obj_paper", "[FFFD77]パスワードはそれぞれの氏名の\nとある一文字がヒントになります\n立ち位置順にひらがな４文字の言葉です\n※最年長の字は１文字後ろにずらすこと")]
	public void TappingAnObjectTellsItsMessageAndStopsTheHeroine(string level, string obj, string text)
	{
		using (var p = new Play(level))
		{
			var lines = p.Do("click SpeakFalse", "tap " + obj);
			Assert.Contains(Said(text), lines);
			Assert.True(p.Obj("speak").activeSelf);
			Assert.True(p.Obj("clickstop").activeSelf);
			// Stage07 has a different joystick component from the other Taromaru stages. Whichever
			// one the stage uses must be disabled while the message is open.
			Assert.False(((Behaviour)p.Obj("UIcamera2").GetComponent(level == "stage07_belbevik" ? "PuniCon_miko" : "PuniCon_belbevik")).enabled);
		}
	}

	[Fact]
	public void Stage02TheRobotSuitFromTheBoxWornStartsTheLift()
	{
		using (var p = new Play("stage02_belbevik"))
		{
			p.Do("click SpeakFalse", "tap EV_buttun");
			// Before the robot suit is worn, the lift button only gives a message.
			Assert.Contains("ボタンが固くて", p.Obj("speaktext").GetComponent<UILabel>().text);
			var lines = p.Do("click SpeakFalse", "tap obj_box");
			Assert.Contains("anim obj_box box@open", lines);
			// Opening the box shows the first item icon. TUTO3 then shows the third tutorial
			// picture.
			Assert.Contains("active itemIcom[0] True", lines);
			Assert.Contains("sprite picturesprite_memo tutorial_03", p.Do("click TUTO3"));
			lines = p.Do("click SpeakFalse", "click aa.equip_1");
			Assert.Contains("active mk_01 True", lines);
			lines = p.Do("tap obj_box");
			// The second tap on the box says it is empty.
			Assert.Contains(Said("\n　からっぽ！"), lines);
			lines = p.Do("click SpeakFalse", "tap EV_buttun", "wait 2");
			// With the suit on, the lift button moves the lift to its new place within 2 s.
			Assert.Contains("move EV (-8.3, 0.7, 22.8)", lines);
			p.Do("click aa.stageselect");
			// The aa.stageselect button loads a level named "stageselect", which is a different
			// name from the Stage_select used elsewhere.
			Assert.Equal("stageselect", p.Level);
		}
	}

	[Fact]
	public void Stage02TheRobotPosesOpenTheDoorOnce()
	{
		using (var p = new Play("stage02_belbevik"))
		{
			p.Do("click SpeakFalse", "tap robot_01", "tap robot_01", "tap robot_03");
			// Tapping robot_01 twice and robot_03 once is not enough, and the door collider stays.
			Assert.True(p.Obj("doorcol").activeSelf);
			var lines = p.Do("tap robot_04", "tap robot_04");
			Assert.Contains("anim door door@open", lines);
			Assert.False(p.Obj("doorcol").activeSelf);
			// Opening the door sets slot 2 of Game_item_miko's flags. After that, lcium's line
			// changes to praise.
			Assert.True(p.Script<Game_item_miko>().gameflag[2]);
			lines = p.Do("click SpeakFalse", "tap chara_lcium");
			Assert.Contains(Said("あっ！すごいすごい\n奥の扉が開いたみたいですわ！\nへぇ～流石ですわ！お兄さん！"), lines);
		}
	}

	[Fact]
	public void Stage04TheCoatFromTheBoxOpensTheDoor()
	{
		using (var p = new Play("stage04_belbevik"))
		{
			var lines = p.Do("click SpeakFalse", "tap obj_box", "click SpeakFalse", "click aa.equip_2");
			Assert.Contains(Said("　\n[FFFF00]　　防寒着を手に入れた！\n[FFFFFF]　ぬくぬくあったか…むしろ暑い"), lines);
			// Wearing the coat opens the door at once and removes its collider.
			Assert.Contains("anim door door@open", lines);
			Assert.False(p.Obj("doorcol").activeSelf);
			Assert.Contains("active itemIcom[1] True", lines);
			Assert.Contains("active mk_02 True", lines);
			lines = p.Do("click ACTION", "wait 1.6");
			Assert.Contains("anim chara_belbevik chara_belbevik@byebye", lines);
			// The coat's action plays the byebye clip and its own sound within 1.6 s.
			Assert.Contains("play audioSource BGM[20]", lines);
		}
	}

	[Fact]
	public void Stage03EachRightOrderOnTheRegisterAsksForTheNext()
	{
		using (var p = new Play("stage03_belbevik"))
		{
			p.Do("click SpeakFalse", "tap RegiCube");
			Assert.True(p.Obj("passbord01").activeSelf);
			var lines = p.Do("type ward01 テレビ", "click passbord01.PASS", "click SpeakFalse", "tap RegiCube");
			// A wrong entry gets the order error message, and the next tap asks again for item 1.
			Assert.Contains(Said("\n[FFFF00]　発注ミスです\n　再入力を正確にお願いします"), lines);
			Assert.Contains(Said("\n[FFFF00]　発注品１の入力をお願いします"), lines);
			lines = p.Do("type ward01 ミニソファ", "click passbord01.PASS");
			// A right entry for item 1 closes the pass board, and the next tap asks for item 2.
			Assert.False(p.Obj("passbord01").activeSelf);
			Assert.True(p.Obj("flame").activeSelf);
			lines = p.Do("click SpeakFalse", "tap RegiCube");
			Assert.Contains(Said("\n[FFFF00]　発注品２の入力をお願いします"), lines);
		}
	}

	[Fact]
	public void Stage04TheRobotsChargeGivesTheWeatherWhoseCodeOpensTheShutter()
	{
		using (var p = new Play("stage04_belbevik"))
		{
			var lines = p.Do("click SpeakFalse", "tap BG_InteriorShop_radio");
			Assert.Contains(Said("レトロな外見なラジオだね\n[FFFD77]電源ははいってないみたい…"), lines);
			// After the 0.82 s wait, the robot's charge collider touches the radio and both TVs in
			// turn. This switches them on so that tapping them gives their broadcasts.
			p.Do("click SpeakFalse", "click aa.equip_1", "click ACTION", "wait 0.82", "touch BG_InteriorShop_radio robot_col",
				"touch BG_InteriorShop_tv robot_col", "touch BG_InteriorShop_tv02 robot_col", "wait 1.5");
			lines = p.Do("tap BG_InteriorShop_radio", "click SpeakFalse", "tap BG_InteriorShop_tv", "click SpeakFalse", "tap BG_InteriorShop_tv02");
			Assert.Contains(Said("[FFFD77]「19日の日曜日快晴となりましたね！\n今日から三日間は晴れるでしょう！」[FFFFFF]\nラジオのＤＪが生き生きと話してるよ"), lines);
			Assert.Contains(Said("[FFFD77]「今日はあいにくの雨となりましたが\n明日25日は雨は上がり曇りとなります」[FFFFFF]\nなんだ天気予報かー…\nつまらないけど大事だよね"), lines);
			Assert.Contains(Said("[FFFD77]「三日続いた晴れでしたが\n残念ながら今日は朝から雨となりました…\nしかし明日はまた晴れることでしょう」[FFFFFF]\n週間天気予報かな？断片的だけど…"), lines);
			p.Do("click SpeakFalse", "tap PassBoard", "click passbord01.TENKI04", "click passbord01.TENKI04",
				"click passbord01.TENKI06", "click passbord01.TENKI06", "click passbord01.TENKI07");
			// The weather buttons clicked above enter the code. After PASS and 3 s the door opens,
			// and a later tap on the board says the shutter is already open.
			lines = p.Do("click passbord01.PASS", "wait 3", "click SpeakFalse", "tap PassBoard");
			Assert.Contains(Said("\n[FFFF00]　　 　パスコード入力完了\n 　　ロックドアをオープンします"), lines);
			Assert.Contains(Said("パスコードは入力したから\nシャッターはもう開いてるよ…"), lines);
			Assert.False(p.Obj("passbord01").activeSelf);
			// Taking the box item and touching the heroine at the exit sets stage05taro.
			p.Do("click SpeakFalse", "tap obj_box", "click SpeakFalse", "touch Scene_Stage04taro chara_belbevik", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage05taro);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("stage01_belbevik", "equip_1", "chara_taromaru@china", "action_col[1]", "BGM[9]")]
	[InlineData("stage02_belbevik", "equip_1", "chara_belbevik@robot", "robot_col", "BGM[19]")]
	[InlineData("stage03_belbevik", "equip_2", "chara_miko@cat", "action_col[2]", "BGM[8]")]
	[InlineData("stage05_belbevik", "equip_1", "chara_belbevik@robot", "robot_col", "BGM[19]")]
	[InlineData("stage06_belbevik", "equip_3", "chara_miko@think", "kita_col", "BGM[8]")]
	[InlineData("stage07_belbevik", "equip_3", "chara_belbevik@magic", "magic_col", "BGM[18]")]
	public void ActionPlaysTheWornCostumeAndPulsesItsCollider(string level, string equip, string anim, string col, string sound)
	{
		using (var p = new Play(level))
		{
			var lines = p.Do("click SpeakFalse", "click aa." + equip, "click ACTION", "wait 0.3");
			Assert.Contains("anim chara_belbevik " + anim, lines);
			// clickstop is shown while the action plays, and it is hidden again once the action
			// has finished.
			Assert.True(p.Obj("clickstop").activeSelf);
			lines.AddRange(p.Do("wait 2"));
			int on = lines.IndexOf("active " + col + " True");
			// The collider must be switched on and later switched off, which means its on line
			// appears before its off line in the log.
			Assert.True(on >= 0 && lines.IndexOf("active " + col + " False") > on);
			Assert.Contains("play audioSource " + sound, lines);
			Assert.False(p.Obj("clickstop").activeSelf);
			Assert.DoesNotContain(lines, l => l.Contains("Exception"));
		}
	}

	[Fact]
	public void Stage06TheMagiciansFireMeltsTheIceForTheKeyThatOpensTheShutter()
	{
		using (var p = new Play("stage06_belbevik"))
		{
			var lines = p.Do("click SpeakFalse", "tap BG_passage2_shutterB02");
			Assert.Contains(Said("[FFFD77]あれ…？カギ穴…かな？\n開かないシャッターだけど\n逆にカギがあれば開くってことだよね"), lines);
			lines = p.Do("click SpeakFalse", "tap shine_seed", "click SpeakFalse", "click aa.equip_3", "click ACTION", "wait 0.85", "touch obj_ice magic_col", "wait 2");
			// Tapping the shine seed before the fire action hides it, and the fire then melts the
			// ice.
			Assert.Contains("active shine_seed False", lines);
			Assert.Contains("anim chara_belbevik chara_belbevik@magic", lines);
			Assert.Contains("play audioSource BGM[21]", lines);
			Assert.Contains("active magic_col True", lines);
			Assert.False(p.Obj("obj_ice").activeSelf);
			lines = p.Do("tap shine_key", "click SpeakFalse", "tap BG_passage2_shutterB02", "wait 2");
			Assert.Contains(Said("\n　　　[FFFD77]カギを手に入れた"), lines);
			// The key opens the shutter, which is logged as moved to its new place within 2 s.
			Assert.Contains("move shutter (18.5, 1.9, -15.8)", lines);
			p.Do("touch Scene_Stage06taro chara_belbevik", "wait 2.1");
			Assert.Equal(1, StageSaveFlag.stage07taro);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Theory]
	[InlineData("stage01_belbevik", "PuniCon_belbevik")]
	[InlineData("stage07_belbevik", "PuniCon_miko")]
	public void TheJoystickWalksTheHeroineOnlyOnceSpeakFalseGivesItBack(string level, string joystick)
	{
		using (var p = new Play(level))
		{
			var heroine = p.Obj("chara_belbevik").transform;
			p.Do("walk 30 20 0.5");
			// Before SpeakFalse the joystick does nothing, so the heroine stays at x 0.
			Assert.Equal(0f, heroine.position.x);
			var lines = p.Do("click SpeakFalse", "walk 30 20 0.5");
			Assert.Contains("anim chara_belbevik chara_miko@walk", lines);
			Assert.True(heroine.position.x > 0.4f && heroine.position.z > 0.3f, heroine.position.ToString());
			float x = heroine.position.x;
			// Opening HELP disables the joystick, so the same walk leaves x unchanged.
			p.Do("click HELP", "walk 30 20 0.5");
			Assert.False(((Behaviour)p.Obj("UIcamera2").GetComponent(joystick)).enabled);
			Assert.Equal(x, heroine.position.x);
		}
	}

	[Theory]
	[InlineData("stage01_belbevik")]
	[InlineData("stage02_belbevik")]
	[InlineData("stage03_belbevik")]
	[InlineData("stage04_belbevik")]
	[InlineData("stage05_belbevik")]
	[InlineData("stage06_belbevik")]
	[InlineData("stage07_belbevik")]
	public void GiveUpAsksThenLeavesWithoutAFlagOrGoesBackToPlay(string level)
	{
		using (var p = new Play(level))
		{
			p.Do("click SpeakFalse", "click GiveupSel");
			Assert.True(p.Obj("giveup").activeSelf);
			Assert.True(p.Obj("clickstop").activeSelf);
			var lines = p.Do("click GiveupNG");
			Assert.False(p.Obj("giveup").activeSelf);
			Assert.False(p.Obj("clickstop").activeSelf);
			// CamaraOut sets cameraPoint to 1, and CamaraIn later puts it back to 0. The help
			// panel is closed again by Back.
			lines.AddRange(p.Do("click HELP", "click Back", "click CamaraOut"));
			Assert.Equal(1, CharaMainCamera.cameraPoint);
			Assert.False(p.Obj("help").activeSelf);
			lines.AddRange(p.Do("click CamaraIn", "click SoundONOFF", "click TWT"));
			Assert.Equal(0, CharaMainCamera.cameraPoint);
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			// TWT logs a url line for sharing on Twitter, and the test matches its start.
			Assert.Contains(lines, l => l.StartsWith("url http://twitter.com/share"));
			Assert.DoesNotContain(lines, l => l.Contains("Exception"));
			// The flags are joined in field order with soundONOFF left blank, so the snapshot
			// ignores the sound toggle made just before. Comparing it after GiveupOK shows that
			// giving up changes no other flag.
			string before = string.Join(",", Array.ConvertAll(typeof(StageSaveFlag).GetFields(), f => f.Name == "soundONOFF" ? "" : f.GetValue(null)));
			p.Do("click GiveupSel", "click GiveupOK");
			Assert.Equal("Stage_select", p.Level);
			Assert.Equal(before, string.Join(",", Array.ConvertAll(typeof(StageSaveFlag).GetFields(), f => f.Name == "soundONOFF" ? "" : f.GetValue(null))));
		}
	}
}
