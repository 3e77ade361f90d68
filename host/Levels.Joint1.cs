// The host's level table: the objects of the joint stages Stage08 to Stage11 that carry game scripts.
// Each stage fetches Game_item_twin from `aa` and a joystick for each heroine: PuniCon_miko from
// UIcamera_miko / UIcamera2_miko, PuniCon_belbevik from UIcamera_belbevik / UIcamera2_belbevik. The
// scene holds each joystick under its heroine's set, which CHANGE shows and hides; the host has no
// parent objects, so the joystick sits on the set itself. Taromaru's object is named chara_belbevik
// (the name that taps and triggers check). Arrays are sized as the scene sizes them; the costume
// colliders carry the names that the scene scripts check (JointColliders) and show while ACTION runs.
// The goal zones (InBoxFlagON_twochara) set a flag and show their OK box while their heroine stands
// in them: Stage08's goal01 (Miko, the red team that OKbox01 follows) flag 14, goal02 (Taromaru,
// blue, OKbox02) flag 15, and so in Stage09 and 10; Stage11's goal01/goal02 the same for stage12 and
// goal03/goal04 flags 21/22 for ED04, always shown (nothing in Stage11 shows them). The scene holds
// set the one-shot latches that the checks clear: Stage08 to 11 gameflag[7], Stage11 [0] (the robot
// puzzle) and [20].
// Stage11: the maid torsos torso01 to torso04 are HitAction_rolling2 dials (flags 1 to 4) that the
// trumpet's marching_col turns (Runaru's hint), each at its mark a quarter turn on (the robot
// poster's arrows are a picture); the robot (robot_B, flag 5, robot_col) and the cat (flag 16,
// nurse_col) show their gifts Item_angel and Item_witch, hidden until then. Taromaru's line on the
// talisman obj_ofuda calls for the onmyou costume (HitAction_ofuda, on a flag that Stage11 reads
// nowhere, 19); Miko's and Bucyo's on the crystal obj_crystal for the witch's magic (HitAction_magicstone);
// Takuto's for the schoolgirl, whose warp warp_belbevik shows Taromaru's marker maru_belbevik (Warp_obj_onoff2).
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Joint1()
	{
		Hold[] goals =
		{
			On("aa", null, "gameflag[7]=true"),
			On("goal01", "InBoxFlagON_twochara", "num=14", "chara=chara_miko", "obj=OKbox01"),
			On("goal02", "InBoxFlagON_twochara", "num=15", "chara=chara_belbevik", "obj=OKbox02"),
		};
		Hold[] doors =
		{
			On("door_miko", "INBox_movegoal", "Chara=chara_miko", "goal=goal01", "warp=EV_miko"),
			On("door_belbevik", "INBox_movegoal", "Chara=chara_belbevik", "goal=goal02", "warp=EV_belbevik"),
		};
		return new Dictionary<string, Hold[]>
		{
			{ "Stage08", Joint("Scene_Stage08").Concat(goals).ToArray() },
			// Stage09 and Stage10: each heroine's door moves her into her lift and shows her goal zone (INBox_movegoal).
			// Stage09: the book, once taken, is set on its stand when Taromaru comes to it, and NGcol goes off (INBoxFlagOFF_book).
			{ "Stage09", Joint("Scene_Stage09").Concat(goals).Concat(doors).Append(On("Bookstand", "INBoxFlagOFF_book", "Chara=chara_belbevik")).ToArray() },
			{ "Stage10", Joint("Scene_Stage10").Concat(goals).Concat(doors).ToArray() },
			{ "Stage11", Joint("Scene_Stage11", "stageclear2", "item_miko02", "item_belbevik02", "robot05", "maru_miko", "maru_belbevik", "dark_belbevik",
				"OKbox03", "OKbox04", "Item_witch", "Item_angel").Where(h => !h.Inactive || !h.Object.StartsWith("goal")).Concat(goals).Concat(new[]
			{
				On("aa", null, "gameflag[0]=true", "gameflag[20]=true"),
				On("goal03", "InBoxFlagON_twochara", "num=21", "chara=chara_miko", "obj=OKbox03"),
				On("goal04", "InBoxFlagON_twochara", "num=22", "chara=chara_belbevik", "obj=OKbox04"),
				On("robot_B", "HitAction_robotchage", "FlagInt=5", "MoveObj=chara_robot", "trueObj=Item_angel"),
				On("chara_cat", "HitAction_nurseheal", "FlagInt=16", "MoveObj=chara_cat", "trueObj=Item_witch"),
				On("obj_ofuda", "HitAction_ofuda", "Obj_off=obj_ofuda", "FlagInt=19"),
				On("obj_crystal", "HitAction_magicstone"),
				On("warp_belbevik", "Warp_obj_onoff2", "maru=maru_belbevik", "chara=chara_miko", "chara1=chara_belbevik"),
			}).Concat(Enumerable.Range(1, 4).Select(i => On("torso0" + i, "HitAction_rolling2", "FlagInt=" + i, "rollInt=1", "rollobj=torso0" + i))).ToArray() },
		};
	}

	/// <summary>A joint stage: its script, the item manager, both joysticks, and the boxes and costume colliders it holds hidden.</summary>
	static Hold[] Joint(string script, params string[] hidden)
	{
		return new[]
		{
			On(script, null, new[] { "BGM=32", "action_col=14", "action_efe=14", "action_ins=14",
				"UIcamera_miko=miko_set", "UIcamera2_miko=miko_set", "UIcamera_belbevik=belbevik_set", "UIcamera2_belbevik=belbevik_set",
				"chara_taromaru=chara_belbevik", "mainchara=chara_miko", "efeectcol=chara_miko", "efeectcol2=chara_belbevik" }
				.Concat(Colliders(JointColliders(14))).ToArray()),
			On("aa", "Game_item_twin", "gameflag=23"),
			On("miko_set", "PuniCon_miko", "mainChar=chara_miko"),
			On("belbevik_set", "PuniCon_belbevik", "mainChar=chara_belbevik"),
		}.Concat(new[] { "belbevik_set", "itemselect_belbevik", "clickstop_belbevik", "flame02", "flame03", "itempic", "charapic", "charapic_face",
			"memopic", "help", "giveup", "fadein", "stageclear", "anotheropen", "OKbox01", "OKbox02", "goal01", "goal02", "ZOOMINicon", "ZOOMOUTicon2" }
			.Concat(hidden).Concat(JointColliders(14)).Select(Hidden)).ToArray();
	}
}
