// The host's level table: the objects of the joint stages Stage13, Stage14 and stageEX that carry game scripts.
// Stage13: the monitor's Texchange_Flag1 reads the stage's script from its `aa`; here that `aa` is
// the object that holds Scene_Stage13. Stage14: both heroines, each with her own joystick on her
// set (miko_set, belbevik_set), which CHANGE shows and hides, as Stage08 to 11 have them: the
// fields UIcamera_X (read by CHANGE) and UIcamera2_X (read by CHARASTOP and SpeakFalse) name the
// set of heroine X. The goal zones set flags 5 (Miko on goal01) and 6 (Taromaru on goal02, where
// Miko tells him to wait); the scene holds set the exit's latch gameflag[7], which the ending check
// clears, and gameflag[9], the time limit that FixedUpdate counts down from Main's TimeGage. The
// arrays are as long as the scenes hold them (BGMplay(32), action_col[13], gameflag[22] ...), the costume
// colliders named as the scene scripts check them (JointColliders). Stage14's Kasumi is bound by the
// talisman obj_ofuda (her line that she can't move): her collider is held off until the onmyou costume
// takes it off (HitAction_ofuda_kasumi).
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Joint2()
	{
		Hold[] stage13 = new[]
		{
			On("Scene_Stage13", null, "BGM=14"),
			On("monitor", "Texchange_Flag1", "aa=Scene_Stage13"),
		}.Concat(new[] { "select[0]", "select[1]", "select[2]", "select[3]", "sel_OK", "sel_NG", "giveup", "gameend", "stageclear",
			"flame_none", "flame_gameover", "fadein", "nameflame", "charapic", "charapic_face" }.Select(Hidden)).ToArray();

		Hold[] stage14 = new[]
		{
			On("Scene_Stage14", null, new[] { "BGM=33", "action_col=14", "action_efe=14", "action_ins=14",
				"UIcamera_miko=miko_set", "UIcamera2_miko=miko_set", "UIcamera_belbevik=belbevik_set", "UIcamera2_belbevik=belbevik_set",
				"chara_taromaru=chara_belbevik", "efeectcol=chara_miko", "efeectcol2=chara_belbevik" }.Concat(Colliders(JointColliders(14))).ToArray()),
			On("aa", "Game_item_twin", "gameflag=23", "gameflag[7]=true", "gameflag[9]=true"),
			On("miko_set", "PuniCon_miko", "mainChar=chara_miko"),
			On("belbevik_set", "PuniCon_belbevik", "mainChar=chara_belbevik"),
			On("goal01", "InBoxFlagON_twochara", "num=5", "chara=chara_miko", "obj=OKbox01"),
			On("goal02", "InBoxFlagON_twochara", "num=6", "chara=chara_belbevik", "obj=OKbox02"),
			On("obj_ofuda", "HitAction_ofuda_kasumi", "kasumi=chara_kasumi", "Obj_off=obj_ofuda"),
			On("chara_kasumi", null, "CapsuleCollider.enabled=false"),
		}.Concat(new[] { "chara_father", "stageclear", "stageclear2", "stageend", "giveup", "help", "fadein", "fadein2",
			"flame02", "flame03", "down_col", "belbevik_set", "OKbox01", "OKbox02", "charapic", "charapic_face", "itempic", "memopic" }
			.Concat(JointColliders(14)).Select(Hidden)).ToArray();

		Hold[] stageEX = new[]
		{
			On("Scene_StageEX", null, new[] { "BGM=26", "action_col=7", "action_efe=7", "action_ins=7", "icon_chara=11",
				"mainchara=chara_miko", "efeectcol=chara_miko", "chara_taromaru=chara_belbevik", "chara_miko2=chara_mikoD" }.Concat(Colliders(JointColliders(7))).ToArray()),
			On("aa", "Game_item_miko", "gameflag=25"),
			On("UIcamera2", "PuniCon_miko", "mainChar=chara_miko"),
			// Taromaru's collider is held off until tarobox is opened (the tap on tarobox enables it).
			On("chara_belbevik", null, "CapsuleCollider.enabled=false"),
		}.Concat(new[] { "stageclear", "stageclear2", "anotheropen", "giveup", "help", "fadein", "mikomiko", "warp01",
			"charapic", "charapic_face", "itempic", "memopic" }
			.Concat(JointColliders(7)).Select(Hidden)).ToArray();

		return new Dictionary<string, Hold[]>
		{
			{ "Stage13", stage13 }, { "Stage14", stage14 }, { "stageEX", stageEX },
		};
	}
}
