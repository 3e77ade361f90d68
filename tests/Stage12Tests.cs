/*
 * Tests that play the Stage12 seating puzzle through the Play harness, which runs commands against
 * the level and returns the lines they log. Each test starts from Level(), which clicks past the
 * opening message. Seat() then taps a desk to open the character picker and clicks a character's
 * button. The tests read the seating back from Scene_Stage12.desk_chara and check the standing
 * sprites, the closing lines and the stage13 save flag. They also cover the action and costume
 * change, give-up and the sound button.
 */
using System.Linq;
using Xunit;

public class Stage12Tests
{
	// The picker's button of each character, and the right seat of each on desks 0 to 9.
	static readonly string[] Right = { "Archive11", "Archive08", "Archive10", "Archive09", "Archive05", "Archive03", "Archive02", "Archive07", "Archive06", "Archive01" };
	/// <summary>
	/// The expected closing line writes its line breaks as a backslash followed by n, because that
	/// is how the logged lines show them.
	/// </summary>
	const string Closing = "\\n[FFFD77]正しい組み合わせで着席しました\\n　　これより最終議論を始めます";

	/// <summary>
	/// Every test starts here, so the SpeakFalse click that clears the opening message has already
	/// happened before any desk is tapped.
	/// </summary>
	static Play Level()
	{
		var p = new Play("Stage12");
		p.Do("click SpeakFalse");
		return p;
	}

	static void Seat(Play p, int desk, string button)
	{
		// The desk number is appended as one digit after "desk01_cls0", so only desks 0 to 9 can
		// be reached. The 1.3 s wait lets the seating settle before the next tap.
		p.Do("tap desk01_cls0" + desk, "click " + button, "wait 1.3");
	}

	static bool Stands(Play p, string chara)
	{
		// A character counts as standing when its plain object is shown and its "2" object is
		// hidden.
		return p.Obj("chara_" + chara).activeSelf && !p.Obj("chara_" + chara + "2").activeSelf;
	}

	[Fact]
	public void TheRightSeatingStartsTheClosingLinesAndTheClearUnlocksStage13()
	{
		using (var p = Level())
		{
			// Seating the Right buttons in desk order gives the desk_chara order checked on the
			// next line. For example, desk 4 gets Archive05, which is lcium.
			for (int d = 0; d < 10; d++) Seat(p, d, Right[d]);
			Assert.Equal(new[] { "kaicyo", "minami", "homare", "miwa", "lcium", "takuto", "runaru", "kasumi", "bucyo", "dornemex" }, p.Script<Scene_Stage12>().desk_chara);
			Assert.Contains("text speaktext " + Closing, p.Lines);
			Assert.True(p.Obj("flame02").activeSelf);
			p.Do("click speaknext", "click speaknext");
			// The two speaknext clicks before this still leave stage13 at 0. The clear is only
			// recorded by the third click, the one that leads to the stage select.
			Assert.Equal(0, StageSaveFlag.stage13);
			Assert.Contains("LoadLevel Stage_select", p.Do("click speaknext", "wait 2.1"));
			Assert.Equal(1, StageSaveFlag.stage13);
			Assert.Equal("Stage_select", p.Level);
			p.NoException();
		}
	}

	[Fact]
	public void ADeskTapOpensThePickerAndACharacterButtonSeatsOrUnseatsThere()
	{
		using (var p = Level())
		{
			var s = p.Script<Scene_Stage12>();
			p.Do("tap desk01_cls04");
			// Tapping desk 4 stores 4 in desk_val, and the picker button clicked next seats a
			// character on that desk.
			Assert.Equal(4, s.desk_val);
			Assert.True(p.Obj("chara_sel").activeSelf);
			p.Do("click ArchiveOFF");
			Assert.False(p.Obj("chara_sel").activeSelf);
			// ArchiveOFF closes the picker without seating anyone. A desk that has never been used
			// stays null, while a desk that has been emptied holds "", as checked below.
			Assert.Null(s.desk_chara[4]);

			Seat(p, 4, "Archive02");
			Assert.Equal("runaru", s.desk_chara[4]);
			Assert.False(p.Obj("chara_sel").activeSelf);
			Assert.False(Stands(p, "runaru"));
			// Another sits there: the one who sat there stands again.
			Seat(p, 4, "Archive01");
			Assert.Equal("dornemex", s.desk_chara[4]);
			Assert.True(Stands(p, "runaru"));
			Assert.False(Stands(p, "dornemex"));
			// Moved to another desk: the first is left empty.
			Seat(p, 7, "Archive01");
			Assert.Equal(new[] { "", "dornemex" }, new[] { s.desk_chara[4], s.desk_chara[7] });
			// The same character again: unseated, standing.
			Seat(p, 7, "Archive01");
			Assert.Equal("", s.desk_chara[7]);
			Assert.True(Stands(p, "dornemex"));
			// After the last character is unseated, slot 10 of the Game_item_twin flags is
			// expected to be set.
			Assert.True(p.Script<Game_item_twin>().gameflag[10]);
		}
	}

	[Fact]
	public void AWrongSeatingDoesNotClearUntilItIsPutRight()
	{
		using (var p = Level())
		{
			// kaicyo and minami swapped on desks 0 and 1.
			Seat(p, 0, Right[1]);
			Seat(p, 1, Right[0]);
			for (int d = 2; d < 10; d++) Seat(p, d, Right[d]);
			// The extra second of waiting gives any delayed clear check time to run before the
			// test asserts that nothing happened.
			p.Do("wait 1");
			Assert.DoesNotContain("text speaktext " + Closing, p.Lines);
			Assert.Equal("Stage12", p.Level);
			// kaicyo moves to desk 0 (minami stands, desk 1 empties), then minami sits on desk 1.
			Seat(p, 0, Right[0]);
			Assert.True(Stands(p, "minami"));
			Assert.DoesNotContain("text speaktext " + Closing, p.Lines);
			Seat(p, 1, Right[1]);
			Assert.Contains("text speaktext " + Closing, p.Lines);
		}
	}

	[Theory]
	[InlineData(false, "chara_miko", "chara_miko@idel", "action_col[0]")]
	[InlineData(true, "chara_belbevik", "chara_taromaru@idel", "action_col[7]")]
	public void ActionPlaysTheHeroinesCostumeAndGivesControlBack(bool taromaru, string heroine, string idle, string collider)
	{
		using (var p = Level())
		{
			var s = p.Script<Scene_Stage12>();
			if (taromaru)
			{
				// CHANGE switches change_val from 0 to 1 and swaps miko_set for belbevik_set. Both
				// cases then play the same action01 clip on their own heroine object.
				p.Do("click CHANGE");
				Assert.Equal(1, s.change_val);
				Assert.True(p.Script<Game_item_twin>().gameflag[1]);
				Assert.True(p.Obj("belbevik_set").activeSelf);
				Assert.False(p.Obj("miko_set").activeSelf);
			}
			var lines = p.Do("click ACTION", "wait 1.5");
			Assert.Contains("anim " + heroine + " chara_miko@action01", lines);
			Assert.Contains("active " + collider + " True", lines);
			// The collider is logged as switched on during the action, and by the end of the 1.5 s
			// wait it is off again.
			Assert.False(p.Obj(collider).activeSelf);
			// The heroine's last animation must be her idle clip, which shows the action has
			// finished.
			Assert.Equal("anim " + heroine + " " + idle, lines.Last(l => l.StartsWith("anim " + heroine)));
			Assert.False(p.Obj(taromaru ? "clickstop_belbevik" : "clickstop_miko").activeSelf);
			p.NoException();
			if (taromaru)
			{
				// A second CHANGE puts change_val back to 0 and shows miko_set again.
				p.Do("click CHANGE");
				Assert.Equal(0, s.change_val);
				Assert.True(p.Obj("miko_set").activeSelf);
			}
		}
	}

	[Fact]
	public void GiveUpAsksThenGoesBackOrLeavesWithoutTheClear()
	{
		using (var p = Level())
		{
			p.Do("click GiveupSel");
			Assert.True(p.Obj("giveup").activeSelf);
			// While the give-up box is open, clickstop_miko is shown, and closing the box with
			// GiveupNG hides it again.
			Assert.True(p.Obj("clickstop_miko").activeSelf);
			p.Do("click GiveupNG");
			Assert.False(p.Obj("giveup").activeSelf);
			Assert.False(p.Obj("clickstop_miko").activeSelf);
			Assert.Equal("Stage12", p.Level);
			p.Do("click GiveupSel", "click GiveupOK");
			Assert.Equal("Stage_select", p.Level);
			// Leaving through GiveupOK reaches the stage select but leaves stage13 at 0.
			Assert.Equal(0, StageSaveFlag.stage13);
		}
	}

	[Fact]
	public void TheSoundButtonMutesAndRestoresTheMusicThatStartPlays()
	{
		using (var p = Level())
		{
			// The first click mutes: soundONOFF becomes 1, BGMBOX is hidden, audioSource2 is muted
			// and the icon shows the minus sprite. The second click reverses the flag, the box and
			// the icon.
			p.Do("click SoundONOFF");
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			Assert.False(p.Obj("BGMBOX").activeSelf);
			Assert.True(p.Obj("audioSource2").GetComponent<UnityEngine.AudioSource>().mute);
			Assert.Equal("miniicon_sound-", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			p.Do("click SoundONOFF");
			Assert.Equal(0, StageSaveFlag.soundONOFF);
			Assert.True(p.Obj("BGMBOX").activeSelf);
			Assert.Equal("miniicon_sound", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
		}
	}
}
