/*
 * Tests the title screen: where GAMESTART leads with and without stage01 set, how the FARSTPLAY
 * reset box clears every save flag, and how progress saved at the stage select is read back by a
 * second run of the host program.
 */
using System.Diagnostics;
using System.IO;
using Xunit;

public class TitleTests
{
	[Fact]
	public void GameStartOpensTheStoryOnAFirstGameAndTheStageSelectOnceStage01IsSet()
	{
		using (var p = new Play("Title"))
		{
			// With stage01 not set, GAMESTART loads the opening story.
			Assert.Contains("LoadLevel OP_miko", p.Do("click GAMESTART"));
			Assert.Equal("OP_miko", p.Level);
		}
		using (var p = new Play("Title"))
		{
			// Setting stage01 after the title has loaded is enough, because it is read when
			// GAMESTART is clicked.
			StageSaveFlag.stage01 = 1;
			p.Do("click GAMESTART");
			Assert.Equal("Stage_select", p.Level);
		}
	}

	[Fact]
	public void FirstPlayAsksThenClearsEveryFlagOrClosesTheBox()
	{
		using (var p = new Play("Title"))
		{
			p.Do("click FARSTPLAY");
			Assert.True(p.Obj("firstmessage").activeSelf);
			p.Do("click FARSTSelect_NO");
			Assert.False(p.Obj("firstmessage").activeSelf);
			Assert.Equal("Title", p.Level);

			// All flags are set to 1, soundONOFF included, so the reset can be seen. OK must log
			// the first music track and then the opening load as its first two lines.
			foreach (var f in typeof(StageSaveFlag).GetFields()) f.SetValue(null, 1);
			p.Do("click FARSTPLAY");
			Assert.Equal(new[] { "play audioSource BGM[0]", "LoadLevel OP_miko" }, p.Do("click FARSTSelect_OK").GetRange(0, 2));
			Assert.Equal("OP_miko", p.Level);
			// The opening sets stage01 as it starts; every other flag stays cleared.
			foreach (var f in typeof(StageSaveFlag).GetFields())
				if (f.Name != "soundONOFF" && f.Name != "stage01") Assert.True(0 == (int)f.GetValue(null), f.Name);
		}
	}

	[Fact]
	public void ProgressStoredByTheStageSelectComesBackInTheNextRun()
	{
		using (var p = new Play())
		{
			StageSaveFlag.stage01 = 1;
			StageSaveFlag.stage02 = 1;
			StageSaveFlag.archives03 = 1;
			// Entering the stage select with these flags set is what stores them in the prefs file
			// that the second run reads.
			p.Go("Stage_select");

			string host = typeof(Player).Assembly.Location;
			// The second run starts the host assembly with dotnet on Stage_select and points the
			// PLAYERPREFS variable at this run's prefs.
			var run = new ProcessStartInfo("dotnet", "\"" + host + "\" Stage_select") { RedirectStandardInput = true, RedirectStandardOutput = true };
			run.Environment["PLAYERPREFS"] = p.Prefs;
			using (Process next = Process.Start(run))
			{
				// "quit" is sent before reading, because ReadToEnd returns only once the child
				// process closes its output.
				next.StandardInput.WriteLine("quit");
				string said = next.StandardOutput.ReadToEnd();
				next.WaitForExit();
				// With stage01 and stage02 stored, stage icon 02 is shown and icon 03 is not.
				Assert.Contains("active stageicon_02 True", said);
				Assert.DoesNotContain("active stageicon_03 True", said);
			}
		}
	}
}
