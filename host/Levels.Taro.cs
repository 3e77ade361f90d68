// The host's level table: the objects of the Taromaru stages (stage0N_belbevik) that carry game scripts.
// Each stage fetches a Game_item_miko from `aa` and reads the joystick on UIcamera2: PuniCon_belbevik,
// but PuniCon_miko in stage 07. The joystick walks chara_belbevik, the object that the exit trigger
// compares, which is also the stage's mainchara. The scenes hold more sound clips than the scripts'
// arrays start with (and stage 05 seven quiz answers). The boxes, stage 05's quiz and prize box, and
// the action colliders start hidden.
using System.Collections.Generic;
using System.Linq;

static partial class Levels
{
	static Dictionary<string, Hold[]> Taro()
	{
		var table = new Dictionary<string, Hold[]>();
		for (int n = 1; n <= 7; n++)
		{
			string stage = "Scene_Stage0" + n + "taro";
			var fields = typeof(Title).Assembly.GetType(stage).GetFields().Select(f => f.Name).ToList();
			var holds = new List<Hold>
			{
				On(stage, null, "mainchara=chara_belbevik", "BGM=" + new[] { 12, 20, 20, 21, 21, 22, 20 }[n - 1]),
				On("aa", "Game_item_miko"),
				On("UIcamera2", n == 7 ? "PuniCon_miko" : "PuniCon_belbevik", "mainChar=chara_belbevik"),
			};
			holds.AddRange(new[] { "giveup", "help", "stageclear", "fadein", "memopic", "itempic", "charapic", "charapic_face",
				"flame02", "flame03", "flame_tuto2", "flame_tuto3", "passbord01", "itempic_mini", "itempic_mini2" }
				.Concat(n == 5 ? new[] { "QUIZ", "box" } : new string[0]).Where(fields.Contains).Concat(Enumerable.Range(0, 6).Select(i => "action_col[" + i + "]")).Select(Hidden));
			// The boards that the stages show as passbord01: the orders of stage 03, the weather of
			// stage 04, and stage 07's lift, whose word the hint of this stage spells (Passward_EV01 is Miko's).
			// A board closes the frame that the stage opened with it (flame03) and gives back the stage's frame.
			if (n == 5) holds.Add(On(stage, null, "QUIZ_no=7"));
			if (n == 3) holds.Add(On("passbord01", "Passward1", "flame01=flame03", "flame02=flame"));
			if (n == 4) holds.Add(On("passbord01", "Passward_tenki", "passbord=passbord01", "flame01=flame03", "flame02=flame"));
			if (n == 7) holds.Add(On("passbord01", "Passward_EV02", "flame01=flame03", "flame02=flame"));
			table["stage0" + n + "_belbevik"] = holds.ToArray();
		}
		return table;
	}
}
