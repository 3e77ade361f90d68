// The host's level table: the objects of the joint stages Stage08 to Stage11 that carry game scripts.
// Each stage fetches Game_item_twin from `aa` and a joystick for each heroine: PuniCon_miko from
// UIcamera_miko / UIcamera2_miko, PuniCon_belbevik from UIcamera_belbevik / UIcamera2_belbevik. The
// scene holds each joystick under its heroine's set, which CHANGE shows and hides; the host has no
// parent objects, so the joystick sits on the set itself. Taromaru's object is named chara_belbevik
// (the name that taps and triggers check). Arrays are sized as the scene sizes them.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Joint1()
	{
		return new Dictionary<string, Hold[]>
		{
			{ "Stage08", Joint("Scene_Stage08") },
			// Stage09 and Stage10: each heroine's door moves her into her lift and shows her goal zone (INBox_movegoal);
			// the goal zones set flags 14 and 15, which the clear waits for with its latch, flag 7. Stage09: the
			// book, once taken, is set on its stand when Taromaru comes to it, and NGcol goes off (INBoxFlagOFF_book).
			{ "Stage09", Joint("Scene_Stage09").Concat(new[]
				{
					On("aa", null, "gameflag[7]=true"),
					On("goal01", "InBoxFlagON_twochara", "num=14", "chara=chara_miko", "obj=OKbox01"),
					On("goal02", "InBoxFlagON_twochara", "num=15", "chara=chara_belbevik", "obj=OKbox02"),
					On("door_miko", "INBox_movegoal", "Chara=chara_miko", "goal=goal01", "warp=EV_miko"),
					On("door_belbevik", "INBox_movegoal", "Chara=chara_belbevik", "goal=goal02", "warp=EV_belbevik"),
					On("Bookstand", "INBoxFlagOFF_book", "Chara=chara_belbevik"),
				}).ToArray() },
			{ "Stage10", Joint("Scene_Stage10").Concat(new[]
				{
					On("aa", null, "gameflag[7]=true"),
					On("goal01", "InBoxFlagON_twochara", "num=14", "chara=chara_miko", "obj=OKbox01"),
					On("goal02", "InBoxFlagON_twochara", "num=15", "chara=chara_belbevik", "obj=OKbox02"),
					On("door_miko", "INBox_movegoal", "Chara=chara_miko", "goal=goal01", "warp=EV_miko"),
					On("door_belbevik", "INBox_movegoal", "Chara=chara_belbevik", "goal=goal02", "warp=EV_belbevik"),
				}).ToArray() },
			{ "Stage11", Joint("Scene_Stage11", "stageclear2", "item_miko02", "item_belbevik02", "robot05", "maru_miko", "maru_belbevik", "dark_belbevik") },
		};
	}

	/// <summary>A joint stage: its script, the item manager, both joysticks, and the boxes it holds hidden.</summary>
	static Hold[] Joint(string script, params string[] hidden)
	{
		return new[]
		{
			On(script, null, "BGM=32", "action_col=14", "action_efe=14", "action_ins=14",
				"UIcamera_miko=miko_set", "UIcamera2_miko=miko_set", "UIcamera_belbevik=belbevik_set", "UIcamera2_belbevik=belbevik_set",
				"chara_taromaru=chara_belbevik", "mainchara=chara_miko", "efeectcol=chara_miko", "efeectcol2=chara_belbevik"),
			On("aa", "Game_item_twin", "gameflag=23"),
			On("miko_set", "PuniCon_miko", "mainChar=chara_miko"),
			On("belbevik_set", "PuniCon_belbevik", "mainChar=chara_belbevik"),
		}.Concat(new[] { "belbevik_set", "itemselect_belbevik", "clickstop_belbevik", "flame02", "flame03", "itempic", "charapic", "charapic_face",
			"memopic", "help", "giveup", "fadein", "stageclear", "anotheropen", "OKbox01", "OKbox02", "goal01", "goal02", "ZOOMINicon", "ZOOMOUTicon2" }
			.Concat(hidden).Select(Hidden)).ToArray();
	}
}
