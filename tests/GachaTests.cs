/*
 * Drives the gacha levels through the Play harness. A test loads a level with Go or the Play
 * constructor, sends input commands such as tap, click and wait through Do, then checks scene
 * objects by name, the static GacyaFlag and StageSaveFlag fields, the prefs file and the lines the
 * host printed. Money and character flags are static fields that a test sets directly before the
 * level acts on them. Saved reads back what the game wrote to the prefs file. The chapter tests
 * share PlayThrough, which advances the text until Gacya_story loads.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class GachaTests
{
	/// <summary>
	/// Reads a public static GacyaFlag field by name through reflection, so "G_" plus a two-digit
	/// number picks one character's flag, such as G_07.
	/// </summary>
	static int Flag(string name) { return (int)typeof(GacyaFlag).GetField(name).GetValue(null); }

	/// <summary>
	/// Finds the single prefs line that starts with the key and a tab, and parses the number after
	/// the tab; Single throws if the key is absent or written twice.
	/// </summary>
	static int Saved(Play p, string key)
	{
		string line = File.ReadAllLines(p.Prefs).Single(l => l.StartsWith(key + "\t"));
		return int.Parse(line.Split('\t')[1]);
	}

	/// <summary>
	/// Each row gives a tier, its price and the inclusive range of draw numbers B. For example,
	/// tier 2 costs 1000, leaves 4000 of the 5000 and must draw from 21 to 55.
	/// </summary>
	[Theory]
	[InlineData(1, 100, 1, 40)]
	[InlineData(2, 1000, 21, 55)]
	[InlineData(3, 3000, 21, 65)]
	public void APullOfEachTierPaysDrawsWithinTheTierAndKeepsTheCharacter(int tier, int cost, int first, int last)
	{
		using (var p = new Play())
		{
			GacyaFlag.money = 5000;
			p.Go("Gacya_game");
			Assert.Equal("5000", p.Obj("Moneytext").GetComponent<UILabel>().text);
			// This first tap comes before the tier is bought, so no draw happens and B must still
			// be 0.
			p.Do("tap button_0" + tier, "wait 1.5");
			Assert.Equal(0, p.Script<Gacya_gacya_buckup>().B);
			p.Do("click select0" + tier);
			Assert.True(p.Obj("buttun_ok" + tier).activeSelf);
			p.Do("click OK0" + tier);
			Assert.Equal(5000 - cost, GacyaFlag.money);
			Assert.Equal(5000 - cost, Saved(p, "「金」"));
			Assert.True(p.Obj("buttun_gacya" + tier).activeSelf);

			p.Do("tap button_0" + tier, "wait 1.5");
			int b = p.Script<Gacya_gacya_buckup>().B;
			Assert.InRange(b, first, last);
			// The "00" format pads the draw so it matches the flag, pref key and object names: B =
			// 7 gives "07", G_07 and chara_07.
			string n = b.ToString("00");
			Assert.Equal(1, Flag("G_" + n));
			Assert.Equal(1, Saved(p, "「ガチャ" + n + "」"));
			Assert.True(p.Obj("chara_" + n).activeSelf);
			Assert.Contains("NO." + b + " ", p.Obj("speaktext2").GetComponent<UILabel>().text);
			Assert.True(p.Obj("buttun_ok").activeSelf);

			p.Do("click SpeakFalse");
			Assert.False(p.Obj("chara_" + n).activeSelf);
			Assert.True(p.Obj("menu").activeSelf);
		}
	}

	/// <summary>
	/// Runs 300 top-tier rolls at 3000 each, which exactly uses up the 900000 set here. B is reset
	/// to 0 before each roll, so a roll that draws nothing would leave 0 and fail the range check.
	/// </summary>
	[Fact]
	public void TheTopTierDrawsACharacterOnEveryRoll()
	{
		using (var p = new Play("Gacya_game"))
		{
			GacyaFlag.money = 900000;
			for (int i = 0; i < 300; i++)
			{
				p.Script<Gacya_gacya_buckup>().B = 0;
				p.Do("click select03", "click OK03", "tap button_03", "wait 0.6", "click SpeakFalse");
				Assert.InRange(p.Script<Gacya_gacya_buckup>().B, 21, 65);
			}
		}
	}

	[Fact]
	public void TheBoxesCloseAndTheButtonsChangeLevel()
	{
		using (var p = new Play("Gacya_game"))
		{
			p.Do("click select02", "click NO");
			Assert.False(p.Obj("speak").activeSelf);
			Assert.True(p.Obj("menu").activeSelf);
			GacyaFlag.money = 700;
			p.Do("click Shutdown");
			Assert.True(p.Obj("lastmessage").activeSelf);
			Assert.Equal(700, Saved(p, "「金」"));
			p.Do("click Select_NO");
			Assert.False(p.Obj("lastmessage").activeSelf);
			Assert.Contains("Quit", p.Do("click Shutdown", "click Select_OK"));
			// Each entry is "button:level", split on the colon; Gacya_game is reloaded before
			// every click because a successful click leaves it.
			foreach (var go in new[] { "Go_home:Gacya_home", "Go_story:Gacya_story", "Go_archive:Gacya_archive", "Go_game:Gacya_game" })
			{
				p.Go("Gacya_game");
				p.Do("click " + go.Split(':')[0], "wait 0.3");
				Assert.Equal(go.Split(':')[1], p.Level);
			}
		}
	}

	/// <summary>
	/// Both levels use the same icon name; the first click appends "-" and sets soundONOFF to 1,
	/// and the second click restores both.
	/// </summary>
	[Theory]
	[InlineData("Gacya_game", "icon_sound")]
	[InlineData("Gacya_story_15", "icon_sound")]
	public void SoundTogglesBothWays(string level, string icon)
	{
		using (var p = new Play(level))
		{
			var sprite = p.Obj("BGMicon_onoff").GetComponent<UISprite>();
			Assert.Equal(icon, sprite.spriteName);
			p.Do("click SoundONOFF");
			Assert.Equal(1, StageSaveFlag.soundONOFF);
			Assert.Equal(icon + "-", sprite.spriteName);
			Assert.False(p.Obj("BGMBASE").activeSelf);
			p.Do("click SoundONOFF");
			Assert.Equal(0, StageSaveFlag.soundONOFF);
			Assert.Equal(icon, sprite.spriteName);
		}
	}

	/// <summary>Taps the text box until the chapter loads another level; each tap waits out its step.</summary>
	static void PlayThrough(Play p)
	{
		// Allows at most 100 rounds of a click and a 4-second wait; if Gacya_story has not loaded
		// by then, the assertion below fails.
		for (int i = 0; i < 100 && p.Level != "Gacya_story"; i++) p.Do("click speaknext", "wait 4");
		Assert.Equal("Gacya_story", p.Level);
		p.NoException();
	}

	[Theory]
	[InlineData("Gacya_story_15")]
	[InlineData("Gacya_story_16")]
	[InlineData("Gacya_story_17")]
	[InlineData("Gacya_story_18")]
	[InlineData("Gacya_story_19")]
	public void AChapterWonWithEnoughCharactersPlaysToItsEnd(string level)
	{
		using (var p = new Play())
		{
			// Gives every character flag except G_CLEAR the value 100 plus its number, so a flag's
			// value shows which character it belongs to. G_38 becomes 138, which is why Stage 17's
			// total is checked as 138 + 140 + 150 = 428 and Stage 18 shows 116.
			foreach (var f in typeof(GacyaFlag).GetFields().Where(f => f.Name.StartsWith("G_") && f.Name != "G_CLEAR"))
				f.SetValue(null, 100 + int.Parse(f.Name.Substring(2)));
			p.Go(level);
			PlayThrough(p);
			if (level == "Gacya_story_17") Assert.Contains("text numtext03 " + (138 + 140 + 150), p.Lines);
			if (level == "Gacya_story_18") Assert.Contains("text numtext01 116", p.Lines);
			Assert.Contains(p.Lines, l => l.StartsWith("play audioSource2 BGM2[2]"));
			Assert.DoesNotContain("active gameend True", p.Lines);
			Assert.Contains(level == "Gacya_story_19" ? "active ENDpic True" : "active gameclear True", p.Lines);
			if (level == "Gacya_story_19")
			{
				Assert.Equal(1, GacyaFlag.G_CLEAR);
				Assert.Equal(1, Saved(p, "「クリア」"));
			}
		}
	}

	/// <summary>
	/// No character flags are set here, so Stage 19 ends with gameend, G_CLEAR stays 0 and the
	/// BGM2[2] track never plays.
	/// </summary>
	[Fact]
	public void AChapterWithTooFewCharactersIsLost()
	{
		using (var p = new Play("Gacya_story_19"))
		{
			PlayThrough(p);
			Assert.Equal(0, GacyaFlag.G_CLEAR);
			Assert.Contains("active gameend True", p.Lines);
			Assert.DoesNotContain("active ENDpic True", p.Lines);
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("play audioSource2 BGM2[2]"));
		}
	}
}
