// The host's level table: the objects of the Miko stages (stage0N_miko) that carry game scripts.
// Each stage holds the item manager on `aa` and the joystick on UIcamera2, both pointing at the
// heroine chara_miko (the object that the stage animates and that its exit trigger waits for); its
// sound list is as long as the stage plays, and its sound switch is the music that Start plays;
// boxes, pictures and the action colliders start hidden.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Miko()
	{
		return new Dictionary<string, Hold[]>
		{
			{ "stage01_miko", MikoStage("Scene_Stage01miko", 12, "flame_tuto2", "flame_tuto3") },
			{ "stage02_miko", MikoStage("Scene_Stage02miko", 14, "miniitem1", "miniitem2") },
			{ "stage04_miko", MikoStage("Scene_Stage04miko", 17) },
			{ "stage05_miko", MikoStage("Scene_Stage05miko", 17, "flame02", "box", "rappacube") },
			{ "stage06_miko", MikoStage("Scene_Stage06miko", 19, "flame02") },
			{ "stage07_miko", MikoStage("Scene_Stage07miko", 20, "flame02", "flame03")
				.Append(On("passbord01", "Passward_EV01")).Append(Hidden("passbord01")).ToArray() },
		};
	}

	static Hold[] MikoStage(string script, int sounds, params string[] hidden)
	{
		string[] shut = { "giveup", "help", "stageclear", "fadein", "memopic", "itempic", "charapic", "charapic_face" };
		return new[]
		{
			On(script, null, "BGM=" + sounds, "mainchara=chara_miko", "BGMONOFF=audioSource2", "BGMBASE=BGMBOX"),
			On("aa", "Game_item_miko", "character=chara_miko"),
			On("UIcamera2", "PuniCon_miko", "mainChar=chara_miko"),
		}.Concat(shut.Concat(hidden).Concat(Enumerable.Range(0, 6).Select(i => "action_col[" + i + "]")).Select(Hidden)).ToArray();
	}
}
