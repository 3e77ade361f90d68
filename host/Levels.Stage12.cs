// The host's level table: the objects of Stage12, the seating puzzle that carry game scripts.
// The item manager sits on aa (the win check reads its gameflag[7], which no script of the stage
// sets: the scene holds it set, and the check clears it once the closing lines start); the
// joysticks on UIcamera2_miko and UIcamera2_belbevik (Taromaru's, hidden until CHANGE), which
// CHANGE reaches through its UIcamera_miko and UIcamera_belbevik fields; Taromaru is the object
// chara_belbevik that a tap names; the sound switch (BGMONOFF, BGMBASE) is the music that Start
// plays (audioSource2, BGMBOX); BGM as long as the clips played (BGMplay(32)), the action arrays
// as long as the costumes (0 to 13), the costume colliders named as the scene scripts check them. The
// picker, the seated characters, the action colliders and the boxes start hidden.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Stage12()
	{
		var stage12 = new List<Hold>
		{
			On("Scene_Stage12", null, new[] { "BGM=33", "action_col=14", "action_efe=14", "action_ins=14",
				"UIcamera_miko=UIcamera2_miko", "UIcamera_belbevik=UIcamera2_belbevik", "chara_taromaru=chara_belbevik",
				"mainchara=chara_miko", "BGMONOFF=audioSource2", "BGMBASE=BGMBOX" }.Concat(Colliders(JointColliders(14))).ToArray()),
			On("aa", "Game_item_twin", "gameflag[7]=true"),
			On("UIcamera2_miko", "PuniCon_miko", "mainChar=chara_miko"),
			On("UIcamera2_belbevik", "PuniCon_belbevik", "mainChar=chara_belbevik"),
		};
		stage12.AddRange(new[] { "dornemex", "runaru", "takuto", "lcium", "bucyo", "kasumi", "minami", "miwa", "homare", "kaicyo" }
			.Select(c => Hidden("chara_" + c + "2")));
		stage12.AddRange(new[] { "chara_sel", "giveup", "stageclear", "fadein", "help", "charapic", "charapic_face", "memopic", "itempic",
			"flame02", "flame03", "flame04", "belbevik_set", "itemselect_belbevik", "clickstop_belbevik", "UIcamera2_belbevik" }.Select(Hidden));
		stage12.AddRange(JointColliders(14).Select(Hidden));
		return new Dictionary<string, Hold[]>
		{
			{ "Stage12", stage12.ToArray() },
		};
	}
}
