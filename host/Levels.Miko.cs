// The host's level table: the objects of the Miko stages (stage0N_miko) that carry game scripts.
// Each stage holds the item manager on `aa` and the joystick on UIcamera2, both pointing at the
// heroine chara_miko (the object that the stage animates and that its exit trigger waits for); its
// sound list is as long as the stage plays, and its sound switch is the music that Start plays;
// boxes, pictures and the action colliders start hidden. The colliders of the costumes that these
// stages hand out carry the names that the scene scripts check: the training wear's punch fighter_col,
// the trumpet's marching_col, the nurse's nurse_col.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Miko()
	{
		return new Dictionary<string, Hold[]>
		{
			// The punch (fighter_col) opens the knock shutter: gameflag[1].
			{ "stage01_miko", MikoStage("Scene_Stage01miko", 12, "flame_tuto2", "flame_tuto3")
				.Append(On("BG_passage_shutterB03", "HitAction_shutter", "MoveObj=BG_passage_shutterB03", "FlagInt=1")).ToArray() },
			{ "stage02_miko", MikoStage("Scene_Stage02miko", 14, "miniitem1", "miniitem2") },
			// The exit door: three dials that the trumpet turns (marching_col, as Runaru's trumpet line hints)
			// set gameflag 0 to 2 while each rests at its turn, the punch on the clouded mirror sets 3, the
			// displays set 4 and 5, and the door's one-shot latch 7 is held set. The stage names neither
			// the dials nor what the mirror's punch moves: rolling01 to 03, each at its mark a quarter turn
			// on (as Stage11's dials), and MoveObj.
			{ "stage04_miko", MikoStage("Scene_Stage04miko", 17)
				.Concat(Enumerable.Range(1, 3).Select(i => On("rolling0" + i, "HitAction_rolling", "rollobj=rolling0" + i, "FlagInt=" + (i - 1), "rollInt=1")))
				.Append(On("BG_ClothStore_mirror_B2", "HitAction_shutter", "FlagInt=3"))
				.Append(On("aa", null, "gameflag[7]=true")).ToArray() },
			// The punch drops the book (gameflag[0]); the cube that the book puzzle shows sets 5 when
			// the heroine steps in, and the locker's one-shot latch 7 is held set; the box it shows is obj_box.
			{ "stage05_miko", MikoStage("Scene_Stage05miko", 17, "flame02", "obj_box", "rappacube")
				.Append(On("obj_book", "HitAction_shutter", "MoveObj=obj_book", "FlagInt=0"))
				.Append(On("rappacube", "HitAction_rappa", "FlagInt=5"))
				.Append(On("Scene_Stage05miko", null, "box=obj_box"))
				.Append(On("aa", null, "gameflag[7]=true")).ToArray() },
			// The endless corridor's four warps take the heroine.
			{ "stage06_miko", MikoStage("Scene_Stage06miko", 19, "flame02")
				.Concat(new[] { "warp1_nomal", "warp1_roop", "warp2_roop", "warp2_true" }.Select(w => On(w, "Warp", "chara=chara_miko"))).ToArray() },
			// The lift board closes its frame (flame03) and gives back the stage's (flame), as stage07_belbevik's.
			{ "stage07_miko", MikoStage("Scene_Stage07miko", 20, "flame02", "flame03")
				.Append(On("passbord01", "Passward_EV01", "flame01=flame03", "flame02=flame")).Append(Hidden("passbord01")).ToArray() },
		};
	}

	static Hold[] MikoStage(string script, int sounds, params string[] hidden)
	{
		string[] shut = { "giveup", "help", "stageclear", "fadein", "memopic", "itempic", "charapic", "charapic_face" };
		string[] cols = { "action_col[0]", "fighter_col", "marching_col", "nurse_col", "action_col[4]", "action_col[5]" };
		return new[]
		{
			On(script, null, new[] { "BGM=" + sounds, "mainchara=chara_miko", "BGMONOFF=audioSource2", "BGMBASE=BGMBOX" }.Concat(Colliders(cols)).ToArray()),
			On("aa", "Game_item_miko", "character=chara_miko"),
			On("UIcamera2", "PuniCon_miko", "mainChar=chara_miko"),
		}.Concat(shut.Concat(hidden).Concat(cols).Select(Hidden)).ToArray();
	}
}
