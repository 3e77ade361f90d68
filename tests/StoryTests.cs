/*
 * Tests that play the story chapters from start to end and check which save flag each one leaves
 * behind. Advance keeps clicking a speech button until the level changes. Ended then checks that
 * the log holds no exception, that the stage select was loaded and that only the named
 * StageSaveFlag field is 1. Other tests cover the opening's mid-chapter event, the name frame in
 * the Stage14 story, the sound toggle carrying over to the next chapter and the give-up box.
 */
using System.Collections.Generic;
using System.Linq;
using Xunit;

public class StoryTests
{
	/// <summary>Clicks BUTTON (then waits 0.1 s for the scene's coroutines) until the level changes.</summary>
	static List<string> Advance(Play p, string button)
	{
		var lines = new List<string>();
		string level = p.Level;
		// At most 300 clicks are made, so a chapter that never leaves fails instead of hanging.
		// The loop stops on the first click after which the level has changed.
		for (int i = 0; i < 300 && p.Level == level; i++) lines.AddRange(p.Do("click " + button, "wait 0.1"));
		return lines;
	}

	/// <summary>The chapter's flag set (if it has one), no other flag, no script error, and back at the stage select.</summary>
	static void Ended(Play p, List<string> lines, string flag)
	{
		Assert.DoesNotContain(lines, l => l.Contains("Exception"));
		Assert.Contains("LoadLevel Stage_select", lines);
		Assert.Equal("Stage_select", p.Level);
		// Reflection goes over every public static field of StageSaveFlag except soundONOFF, and
		// each value is cast to int. The expected flag must be 1 and every other field 0; when
		// flag is null, all of them must be 0.
		foreach (var f in typeof(StageSaveFlag).GetFields().Where(f => f.Name != "soundONOFF"))
			Assert.True((f.Name == flag ? 1 : 0) == (int)f.GetValue(null), f.Name);
	}

	[Theory]
	[InlineData("OP_minami", "stage01minami")]
	[InlineData("OP_nagara", "stage01nagara")]
	[InlineData("stage02ss_belbevik", null)]
	[InlineData("stage02ss_minami", null)]
	[InlineData("stage03ss_miko", null)]
	[InlineData("stage03ss_minami", null)]
	[InlineData("stage04ss_belbevik", null)]
	[InlineData("stage04ss_minami", null)]
	[InlineData("stage05ss_miko", null)]
	[InlineData("stage06ss_belbevik", null)]
	[InlineData("Stage08ss", null)]
	[InlineData("Stage12ss", null)]
	[InlineData("Stage14ss", null)]
	[InlineData("stageED01", "stage01EX")]
	[InlineData("stageED02", null)]
	[InlineData("stageED03", null)]
	[InlineData("stageED04", null)]
	[InlineData("stageED05", null)]
	[InlineData("stageED_EX", null)]
	public void ChapterPlaysFromItsLevelToTheStageSelect(string level, string flag)
	{
		using (var p = new Play(level))
		{
			// The log starts with the lines written when the level loaded, so anything the chapter
			// does on entry is checked too.
			var lines = p.Lines.ToList();
			lines.AddRange(Advance(p, "speaknext"));
			Ended(p, lines, flag);
			if (level == "stageED04") Assert.Contains("active EDpic True", lines);
			// The line just before the first line containing the given text must be the name label
			// update that comes with it.
			if (level == "stage04ss_minami")
				Assert.Equal("text nametext [ffff00]ミナミちゃん", lines[lines.FindIndex(l => l.Contains("どーしゅう")) - 1]);
		}
	}

	[Fact]
	public void Stage14StoryShowsTheNameFrameAgainAfterTheAnnouncement()
	{
		using (var p = new Play("Stage14ss"))
		{
			for (int i = 0; i < 8; i++) p.Do("click speaknext");
			// After 8 clicks the name frame is hidden. After 5 more it is shown again with the
			// name label filled in.
			Assert.False(p.Obj("nameflame").activeSelf);
			for (int i = 0; i < 5; i++) p.Do("click speaknext");
			Assert.Equal("[ffff00]ミナミちゃん", p.Obj("nametext").GetComponent<UILabel>().text);
			Assert.True(p.Obj("nameflame").activeSelf);
		}
	}

	[Theory]
	[InlineData("OP_miko", "stage01")]
	[InlineData("OP_belbevik", "stage01taro")]
	public void OpeningPlaysItsLinesThenItsEventThenTheLinesAfter(string level, string flag)
	{
		using (var p = new Play(level))
		{
			var lines = p.Lines.ToList();
			// The test clicks speaknext until flame01 appears, at most 50 times, and then clicks
			// COMEON to start the event. It next waits in 0.1 s steps, at most 100 of them, for
			// flame04; the rest of the chapter is driven by speaknext2.
			for (int i = 0; i < 50 && !p.Obj("flame01").activeSelf; i++) lines.AddRange(p.Do("click speaknext"));
			lines.AddRange(p.Do("click COMEON"));
			Assert.True(p.Obj("flame03").activeSelf);
			Assert.False(p.Obj("flame04").activeSelf);
			for (int i = 0; i < 100 && !p.Obj("flame04").activeSelf; i++) lines.AddRange(p.Do("wait 0.1"));
			Assert.True(p.Obj("cicon").activeSelf);
			lines.AddRange(Advance(p, "speaknext2"));
			Ended(p, lines, flag);
		}
	}

	[Fact]
	public void SoundToggleFlipsTheFlagAndTheNextChapterStartsSilent()
	{
		using (var p = new Play("stage03ss_miko"))
		{
			p.Do("click SoundONOFF");
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			Assert.Equal("miniicon_sound-", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			// The story levels hide BGMBASE when muted, and the test also checks BGMBOX after
			// going to the next level.
			Assert.False(p.Obj("BGMBASE").activeSelf);
			// Go moves to another chapter while soundONOFF is still 1, so stageED02 is expected to
			// start with its music box hidden and the minus icon.
			p.Go("stageED02");
			Assert.False(p.Obj("BGMBOX").activeSelf);
			Assert.Equal("miniicon_sound-", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			p.Do("click SoundONOFF");
			Assert.Equal(0, StageSaveFlag.soundONOFF);
			Assert.True(p.Obj("BGMBASE").activeSelf);
			Assert.Equal("miniicon_sound", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
		}
	}

	[Fact]
	public void GiveUpBoxClosesOnNoAndLeavesOnYesKeepingTheFlagSetAtStart()
	{
		using (var p = new Play("OP_miko"))
		{
			p.Do("click GiveupSel");
			Assert.True(p.Obj("giveup").activeSelf);
			var lines = p.Do("click GiveupNG");
			Assert.DoesNotContain(lines, l => l.Contains("Exception"));
			Assert.False(p.Obj("giveup").activeSelf);
			Assert.Equal("OP_miko", p.Level);
			Assert.Contains("LoadLevel Stage_select", p.Do("click GiveupSel", "click GiveupOK"));
			// The flag is 1 even though the chapter was abandoned, because the opening sets
			// stage01 as it starts.
			Assert.Equal(1, StageSaveFlag.stage01);
		}
	}
}
