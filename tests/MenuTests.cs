/*
 * Drives the menu levels Stage_select, Archives and Hints through Play. Flags are set on the
 * static StageSaveFlag before Go loads a level, and commands are sent with Do. Results are read
 * from object activity, sprite names, the current Level, and printed lines such as LoadLevel, url
 * and Quit. The sound tests read soundONOFF back from the same static class.
 */
using Xunit;

public class MenuTests
{
	/// <summary>
	/// Stage 8 has two Miko icons. With only stage08 set, the stopped one shows; with stage08taro
	/// also set, the plain one shows. stage02 unlocks icon 02 but not 03, and the stopped Taromaru
	/// icon stays hidden in both rows.
	/// </summary>
	[Theory]
	[InlineData(1, 0, "stageicon_08stop_miko", "stageicon_08")]
	[InlineData(1, 1, "stageicon_08", "stageicon_08stop_miko")]
	public void StageSelectShowsEachIconThatItsFlagsUnlock(int miko, int taro, string shown, string hidden)
	{
		using (var p = new Play())
		{
			StageSaveFlag.stage02 = 1;
			StageSaveFlag.stage08 = miko;
			StageSaveFlag.stage08taro = taro;
			p.Go("Stage_select");
			Assert.True(p.Obj("stageicon_02").activeSelf);
			Assert.False(p.Obj("stageicon_03").activeSelf);
			Assert.True(p.Obj(shown).activeSelf);
			Assert.False(p.Obj(hidden).activeSelf);
			Assert.False(p.Obj("stageicon_08stop_belbevik").activeSelf);
		}
	}

	/// <summary>
	/// Each row opens a preview, expects the message panel with text, then confirms. stage_SS loads
	/// the chapter's ss level, except for stage01_miko, where it loads the stage itself just as
	/// Select_OK does.
	/// </summary>
	[Theory]
	[InlineData("stage01_miko", "Select_OK", "stage01_miko")]
	[InlineData("Stage_EX01", "Select_OK", "stageEX")]
	[InlineData("ED05", "Select_OK", "stageED05")]
	[InlineData("stage03_miko", "stage_SS", "stage03ss_miko")]
	[InlineData("Stage_12", "stage_SS", "Stage12ss")]
	[InlineData("stage01_miko", "stage_SS", "stage01_miko")]
	public void APreviewThenOkLoadsItsLevelAndTheStoryButtonItsChapter(string preview, string ok, string level)
	{
		using (var p = new Play("Stage_select"))
		{
			p.Do("click " + preview);
			Assert.True(p.Obj("stagemessage").activeSelf);
			Assert.NotEqual("", p.Obj("stagetext").GetComponent<UILabel>().text);
			Assert.Contains("LoadLevel " + level, p.Do("click " + ok));
			Assert.Equal(level, p.Level);
		}
	}

	[Fact]
	public void TheStopPreviewAndTheQuitBoxCloseOrQuit()
	{
		using (var p = new Play("Stage_select"))
		{
			// Stage_stop's preview has no level, so Select_OK only closes the panel. The quit box
			// uses the same panel and confirm button: ShutNG closes it, while Select_OK prints
			// Quit.
			var said = p.Do("click Stage_stop", "click Select_OK");
			Assert.False(p.Obj("stagemessage").activeSelf);
			Assert.DoesNotContain(said, l => l.StartsWith("LoadLevel"));
			p.Do("click Shutdown", "click ShutNG");
			Assert.False(p.Obj("stagemessage").activeSelf);
			Assert.Contains("Quit", p.Do("click Shutdown", "click Select_OK"));
		}
	}

	[Theory]
	[InlineData("Stage_select")]
	[InlineData("Archives")]
	[InlineData("Hints")]
	public void SoundTogglesBothWays(string level)
	{
		using (var p = new Play(level))
		{
			// Turning sound off swaps the icon and hides BGMBASE. The second Play loads the level
			// with soundONOFF already 1 and expects the muted icon and a hidden BGMBOX from the
			// start.
			var icon = p.Obj("BGMicon_onoff").GetComponent<UISprite>();
			Assert.Equal("miniicon_sound", icon.spriteName);
			p.Do("click SoundONOFF");
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			Assert.Equal("miniicon_sound-", icon.spriteName);
			Assert.False(p.Obj("BGMBASE").activeSelf);
			p.Do("click SoundONOFF");
			Assert.Equal(0, StageSaveFlag.soundONOFF);
			Assert.Equal("miniicon_sound", icon.spriteName);
			Assert.True(p.Obj("BGMBASE").activeSelf);
		}
		using (var p = new Play())
		{
			StageSaveFlag.soundONOFF = 1;
			p.Go(level);
			Assert.Equal("miniicon_sound-", p.Obj("BGMicon_onoff").GetComponent<UISprite>().spriteName);
			Assert.False(p.Obj("BGMBOX").activeSelf);
		}
	}

	[Fact]
	public void TheShareButtonOpensTheEscapedUrl()
	{
		using (var p = new Play("Stage_select"))
		{
			// Exactly one url line is printed. Its text parameter is percent-escaped, so the raw
			// text never appears in it.
			string url = Assert.Single(p.Do("click TWT"), l => l.StartsWith("url "));
			Assert.Contains("&text=%e3%82%b3%e3%82%b9", url);
			Assert.DoesNotContain("コスプレ", url);
		}
	}

	[Fact]
	public void ArchivesShowTheUnlockedEntriesAndEachPage()
	{
		using (var p = new Play())
		{
			// stage02 opens character icon 1 and hides its placeholder, while character icon 2
			// stays hidden. archives12 shows miniIcon[11], one below its number.
			StageSaveFlag.stage02 = 1;
			StageSaveFlag.stage09 = 1;
			StageSaveFlag.archives12 = 1;
			p.Go("Archives");
			Assert.True(p.Obj("charaIcon[1]").activeSelf);
			Assert.False(p.Obj("arc_none[1]").activeSelf);
			Assert.False(p.Obj("charaIcon[2]").activeSelf);
			Assert.True(p.Obj("miniIcon[11]").activeSelf);

			// Once stage09 is set, the fifth archive opens its later page.
			p.Do("click Archive05");
			Assert.True(p.Obj("arc[16]").activeSelf);
			Assert.False(p.Obj("arc[5]").activeSelf);
			Assert.False(p.Obj("rogo").activeSelf);
			// Opening mini archive 11 and then Back hides every archive page and brings the logo
			// back.
			p.Do("click Archive_mini11", "click Back");
			Assert.False(p.Obj("arc[16]").activeSelf);
			Assert.False(p.Obj("arc_mini[11]").activeSelf);
			Assert.True(p.Obj("rogo").activeSelf);
		}
	}

	[Fact]
	public void HintsShowTheUnlockedHintsAndEachPage()
	{
		using (var p = new Play())
		{
			// stage12 alone keeps hint12 hidden. Once stage12minami is also set and Hints is
			// loaded again, hint12 shows.
			StageSaveFlag.stage12 = 1;
			p.Go("Hints");
			Assert.False(p.Obj("hint12").activeSelf);
			p.Go("Stage_select");
			StageSaveFlag.stage12minami = 1;
			p.Go("Hints");
			Assert.True(p.Obj("hint12").activeSelf);

			// The page for hint 12 replaces hint_set and shows the minami03 face sprite; Back
			// restores the list and hides the face.
			p.Do("click Archive12");
			Assert.True(p.Obj("hint_12").activeSelf);
			Assert.False(p.Obj("hint_set").activeSelf);
			Assert.Equal("chara_minami03", p.Obj("picturesprite_chara_face").GetComponent<UISprite>().spriteName);
			p.Do("click Back");
			Assert.False(p.Obj("hint_12").activeSelf);
			Assert.False(p.Obj("charapic_face").activeSelf);
			Assert.True(p.Obj("hint_set").activeSelf);
		}
	}

	[Fact]
	public void TheThreeScreensLeadToEachOther()
	{
		using (var p = new Play("Stage_select"))
		{
			p.Do("click Archive");
			Assert.Equal("Archives", p.Level);
			p.Do("click Hint");
			Assert.Equal("Hints", p.Level);
			p.Do("click Archive");
			Assert.Equal("Archives", p.Level);
			Assert.Contains("url http://studio.example/regebu_app.htm", p.Do("click HOME"));
			p.Do("click StageSelect");
			Assert.Equal("Stage_select", p.Level);
			p.Do("click Hint", "click StageSelect");
			Assert.Equal("Stage_select", p.Level);
		}
	}
}
