/*
 * Tests the scripts that sit on scene objects by building each one on the empty level EX03 through
 * Play, whose host takes command strings such as add, touch, wait, click, type and walk. Each test
 * then checks the manager's gameflag array, whether objects are active, their positions and the
 * lines the host printed. On adds the item manager to aa before the listed scripts. Set and Get
 * reach fields by name on any component, so one theory covers script types that share field names.
 * Every Play is disposed, which deletes its prefs file.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts that sit on a scene's objects, put on an empty level as a scene would (the item
// manager on aa) and touched, tapped, typed into or clicked.
public class SceneScriptTests
{
	/// <summary>
	/// Each script string is "object ScriptType" and goes after "add ", in the order given.
	/// </summary>
	static Play On(string manager, params string[] scripts)
	{
		var p = new Play("EX03");
		// An empty manager adds no item manager, for scripts tested without one.
		if (manager != "") p.Do("add aa " + manager);
		foreach (string s in scripts) p.Do("add " + s);
		return p;
	}

	/// <summary>
	/// GetField finds only public fields by exact name; for a name it does not find, it returns
	/// null and the call on it throws.
	/// </summary>
	static void Set(Component c, string field, object value) { c.GetType().GetField(field).SetValue(c, value); }
	static object Get(Component c, string field) { return c.GetType().GetField(field).GetValue(c); }
	/// <summary>
	/// Takes the first MonoBehaviour on the object, so each test puts one script on each object it
	/// reads this way.
	/// </summary>
	static Component Script(Play p, string obj) { return p.Obj(obj).GetComponent<MonoBehaviour>(); }
	/// <summary>
	/// Returns the manager's live array, so writing an entry changes the flags the scripts see.
	/// </summary>
	static bool[] Flags(Play p) { return (bool[])Get(Script(p, "aa"), "gameflag"); }
	/// <summary>
	/// Unity's Vector3 == allows a tiny tolerance, which rotations read back from Euler angles
	/// need.
	/// </summary>
	static void Near(Vector3 want, Vector3 got) { Assert.True(want == got, want + " != " + got); }

	// Each trigger, touched by its costume, sets FlagInt (5 here) on the item manager and shows or
	// hides what it names.
	[Theory]
	[InlineData("HitAction_nurseopen", "Game_item_miko", "tatiset_col", 0.1, "", true, true)]
	[InlineData("HitAction_rappa", "Game_item_miko", "tatiset_col", 1.1, "obj", true, true)]
	[InlineData("HitAction_magictaro", "Game_item_twin", "witch_col", 1.3, "belbevik", false, true)]
	[InlineData("HitAction_texchange_once", "Game_item_miko", "player_col", 10.1, "", true, true)]
	[InlineData("HitAction_texchange", "Game_item_miko", "player_col", 10.1, "", true, false)]
	public void ATriggerTouchedByItsCostumeSetsItsFlagAndShowsOrHidesItsObject(string script, string manager, string costume, double seconds, string obj, bool shown, bool? flag)
	{
		using (var p = On(manager, "hit " + script))
		{
			// Each flag starts opposite to its expected end value, so only the script can make the
			// assert pass; the texchange row expects false, so its flag starts true.
			if (flag != null) { Set(Script(p, "hit"), "FlagInt", 5); Flags(p)[5] = !flag.Value; }
			// The object also starts opposite to its expected state.
			if (obj != "") p.Obj(obj).SetActive(!shown);
			// A wrong collider and half a second must leave the flag alone, which shows the
			// trigger checks which collider touched it.
			p.Do("touch hit wrong_col", "wait 0.5");
			if (flag != null) Assert.Equal(!flag.Value, Flags(p)[5]);
			// Waits each script's own delay, for example 10.1 seconds for the texchange rows.
			p.Do("touch hit " + costume, "wait " + seconds);
			if (flag != null) Assert.Equal(flag.Value, Flags(p)[5]);
			if (obj != "") Assert.Equal(shown, p.Obj(obj).activeSelf);
			// Only magictaro is also expected to leave fadein hidden.
			if (script == "HitAction_magictaro") Assert.False(p.Obj("fadein").activeSelf);
			p.NoException();
		}
	}

	[Fact]
	public void TheNurseCostumeMovesMikoAndTheRappaSetsFlag50()
	{
		using (var p = On("Game_item_miko", "door HitAction_nurseopen", "horn HitAction_rappa"))
		{
			var js = p.Script<Game_item_miko>();
			// Flags 2 and 37 are set before the touches; the asserts below expect 37 to be
			// cleared.
			js.gameflag[2] = true;
			js.gameflag[37] = true;
			p.Do("touch door tatiset_col", "touch horn tatiset_col", "wait 1");
			Assert.Equal(new Vector3(25f, 0f, 0f), js.character.transform.position);
			// rota is compared to three decimal places.
			Assert.Equal(270f, js.rota, 3);
			Assert.False(js.gameflag[37]);
			Assert.False(p.Obj("FalseObj").activeSelf);
			// The rappa sets flag 50 even though its FlagInt is never set here.
			Assert.True(js.gameflag[50]);
		}
	}

	[Fact]
	public void DowntaroKnocksTaroDownBehindTheFadeThenSetsItsFlag()
	{
		using (var p = On("Game_item_twin", "taro HitAction_downtaro"))
		{
			var hit = p.Script<HitAction_downtaro>();
			hit.FlagInt = 6;
			// A collider that is not the one it checks for, plus the wait, leaves belbevik shown.
			p.Do("touch taro robot_col", "wait 1.5");
			Assert.True(p.Obj("belbevik").activeSelf);
			var lines = p.Do("touch taro fighter_col");
			// The four lines must come in exactly this order.
			Assert.Equal(new[] { "tween fadein forward", "play audioSource BGM[0]", "anim taro chara_miko@down01", "active belbevik False" }, lines);
			// The collider stays off while the fade runs and comes back once it ends.
			Assert.False(p.Obj("taro").GetComponent<CapsuleCollider>().enabled);
			Assert.False(p.Script<Game_item_twin>().gameflag[6]);
			// At 0.75 seconds the fade turns back, and 0.5 seconds later fadein is hidden and flag
			// 6 is finally set.
			Assert.Contains("tween fadein back", p.Do("wait 0.75"));
			Assert.Contains("active fadein False", p.Do("wait 0.5"));
			Assert.True(p.Script<Game_item_twin>().gameflag[6]);
			Assert.True(p.Obj("taro").GetComponent<CapsuleCollider>().enabled);
			Assert.False(hit.enabled);
		}
	}

	[Fact]
	public void MinamistageMovesMinamiBehindTheFadeSwapsTheDoorsAndTheFlags()
	{
		using (var p = On("Game_item_miko", "gate HitAction_minamistage"))
		{
			var hit = p.Script<HitAction_minamistage>();
			var js = p.Script<Game_item_miko>();
			hit.FlagIntON = 4;
			hit.FlagIntOFF = 3;
			js.gameflag[3] = true;
			js.character.transform.position = new Vector3(1f, 0f, 1f);
			p.Obj("DoorObj2").SetActive(false);
			// Miko touching the gate changes nothing; only minami starts the sequence.
			p.Do("touch gate chara_miko", "wait 1.5");
			Assert.Equal(new Vector3(1f, 0f, 1f), js.character.transform.position);
			Assert.Contains("tween fadein forward", p.Do("touch gate chara_minami"));
			// The move waits for the fade: the position is unchanged right after the touch.
			Assert.Equal(new Vector3(1f, 0f, 1f), js.character.transform.position);
			Assert.Contains("tween fadein back", p.Do("wait 0.75"));
			// At 0.75 seconds the character and the manager's posi both move to (25,0,0), the
			// doors swap, flag 4 is set and flag 3 is cleared.
			Assert.Equal(new Vector3(25f, 0f, 0f), js.character.transform.position);
			Assert.Equal(new Vector3(25f, 0f, 0f), js.posi);
			Assert.False(p.Obj("DoorObj").activeSelf);
			Assert.True(p.Obj("DoorObj2").activeSelf);
			Assert.True(js.gameflag[4]);
			Assert.False(js.gameflag[3]);
			Assert.False(p.Obj("gate").GetComponent<CapsuleCollider>().enabled);
			Assert.Contains("active fadein False", p.Do("wait 0.5"));
			Assert.True(p.Obj("gate").GetComponent<CapsuleCollider>().enabled);
		}
	}

	[Theory]
	[InlineData("HitAction_rolling", "Game_item_miko", 0f, 0f, 90f)]
	[InlineData("HitAction_rolling2", "Game_item_twin", 0f, 90f, 0f)]
	public void TheDialTurnsAQuarterATouchAndHoldsItsFlagOnlyAtItsMark(string script, string manager, float x, float y, float z)
	{
		using (var p = On(manager, "dial " + script))
		{
			Set(Script(p, "dial"), "FlagInt", 5);
			// With rollInt 1 the mark is one quarter turn from the start, so the flag is off at
			// first.
			Set(Script(p, "dial"), "rollInt", 1);
			p.Do("wait 0.1");
			Assert.False(Flags(p)[5]);
			p.Do("touch dial marching_col", "wait 0.5");
			Assert.True(Flags(p)[5]);
			// One touch turns rollobj 90 degrees about its axis, z for rolling and y for rolling2.
			Near(new Vector3(x, y, z), p.Obj("rollobj").transform.localEulerAngles);
			// A second touch passes the mark, to 180 degrees, and the flag clears.
			p.Do("touch dial marching_col", "wait 0.5");
			Assert.False(Flags(p)[5]);
		}
	}

	// The in-box triggers: a character (or costume) entering shows or hides objects and sets a flag.
	[Theory]
	[InlineData("INBoxFlagOFF_cat", "", "chara_miko", "offobj", false, -1)]
	[InlineData("InBoxFlagONOFF_buttun", "Game_item_twin", "chara_miko", "", true, 4)]
	[InlineData("InBoxFlagON_twochara", "Game_item_twin", "chara_miko", "obj", true, 4)]
	[InlineData("INBox_darkroom", "Game_item_twin", "angel_col chara_belbevik", "black03_belbevik", true, 18)]
	public void ACharacterInTheBoxShowsOrHidesItsObjectsAndSetsTheFlag(string script, string manager, string who, string obj, bool shown, int flag)
	{
		using (var p = On(manager, "box " + script))
		{
			Component box = Script(p, "box");
			// Every public string field is set to chara_miko, whatever name the script compares
			// against.
			foreach (var f in box.GetType().GetFields().Where(f => f.FieldType == typeof(string))) f.SetValue(box, "chara_miko");
			// Only scripts that have a num field get the flag index; the cat row has -1 and skips
			// the flag check.
			if (box.GetType().GetField("num") != null) Set(box, "num", flag);
			if (obj != "") p.Obj(obj).SetActive(!shown);
			// A row can list several colliders, touched in order; darkroom touches angel_col and
			// then chara_belbevik.
			foreach (string w in who.Split(' ')) p.Do("touch box " + w);
			if (obj != "") Assert.Equal(shown, p.Obj(obj).activeSelf);
			if (flag >= 0) Assert.True(Flags(p)[flag]);
			p.NoException();
		}
	}

	// Each warp moves the character whose collider entered: belbevik's is chara1.
	[Theory]
	[InlineData("Warp", "")]
	[InlineData("Warp_flag", "Game_item_twin")]
	[InlineData("Warp_if_flag", "Game_item_miko")]
	[InlineData("Warp_obj_onoff", "Game_item_twin")]
	[InlineData("Warp_obj_onoff2", "Game_item_twin")]
	public void AWarpMovesTheCharacterThatEntersIt(string script, string manager)
	{
		using (var p = On(manager, "warp " + script))
		{
			Component w = Script(p, "warp");
			Set(w, "warp", new Vector3(3f, 1f, -2f));
			bool flags = w.GetType().GetField("flag_on") != null;
			// flag_off starts true, so clearing it can be seen; flag_on must end set.
			if (flags) { Set(w, "flag_on", 6); Set(w, "flag_off", 5); Flags(p)[5] = true; }
			p.Do("touch warp chara_belbevik");
			// belbevik's collider moves chara1, while chara stays at the origin.
			Assert.Equal(new Vector3(3f, 1f, -2f), p.Obj("chara1").transform.position);
			Assert.Equal(new Vector3(0f, 0f, 0f), p.Obj("chara").transform.position);
			if (flags) Assert.True(Flags(p)[6] && !Flags(p)[5]);
			p.NoException();
		}
	}

	[Fact]
	public void WarpIfFlagMovesMinamiOnOrSendsTheStageBackToItsStart()
	{
		using (var p = On("Game_item_miko", "warp Warp_if_flag"))
		{
			var w = p.Script<Warp_if_flag>();
			var js = p.Script<Game_item_miko>();
			// flag_if 2 is clear on the first touch, so the else branch is taken.
			w.flag_if = 2; w.flag_on = 3; w.flag_off = 2;
			w.warp = new Vector3(0f, 0f, 4f);
			js.gameflag[1] = js.gameflag[4] = true;
			p.Do("touch warp chara_minami");
			Assert.Equal(new Vector3(0f, 0f, 4f), p.Obj("chara3").transform.position);
			// Even without flag 2, minami's chara3 is moved; flag 0 is set, flags 1, 3 and 4 are
			// cleared and obj1 and obj4 are hidden.
			Assert.True(js.gameflag[0]);
			Assert.False(js.gameflag[1] || js.gameflag[3] || js.gameflag[4]);
			Assert.False(p.Obj("obj1").activeSelf || p.Obj("obj4").activeSelf);
			js.gameflag[2] = true;
			// With flag 2 set, flag_on 3 is set, flag_off 2 is cleared and obj1 is shown.
			p.Do("touch warp chara_minami");
			Assert.True(js.gameflag[3] && !js.gameflag[2]);
			Assert.True(p.Obj("obj1").activeSelf);
		}
	}

	// The stop warps: the joystick stops, the character is warped behind the fade and says its line.
	[Theory]
	[InlineData("WarpsStop_fire", "Game_item_miko", "chara_belbevik", "UIcamera2 PuniCon_belbevik", "mainchara2", "serifu2")]
	[InlineData("WarpsStop_string", "", "chara_miko", "UIcamera PuniCon_miko", "mainchara", "serifu")]
	[InlineData("WarpsStop_string", "", "chara_minami", "UIcamera3 puniCon_minami", "mainchara3", "serifu3")]
	public void AStopWarpHaltsTheJoystickWarpsTheCharacterAndShowsItsLine(string script, string manager, string who, string joystick, string chara, string line)
	{
		// joystick is "cameraObject JoystickScript", so the script goes on the camera object named
		// first.
		using (var p = On(manager, joystick, "fire " + script))
		{
			Component w = Script(p, "fire");
			Set(w, "warp", new Vector3(2f, 0f, 2f));
			// line names the field for that character's speech (serifu, serifu2 or serifu3).
			Set(w, line, "熱い！");
			// equipInt 3 is set only when a manager exists; nothing is equipped, so the stop is
			// not skipped.
			if (manager != "") Set(w, "equipInt", 3);
			p.Obj("speak").SetActive(false);
			p.Do("touch fire " + who);
			// Right on touch the joystick is disabled, clickstop is shown and iconset is hidden.
			Assert.False(((Behaviour)Script(p, joystick.Split(' ')[0])).enabled);
			Assert.True(p.Obj("clickstop").activeSelf);
			Assert.False(p.Obj("iconset").activeSelf);
			// After 1.7 seconds the character is warped, the speech shows the line and fadein is
			// hidden.
			p.Do("wait 1.7");
			Assert.Equal(new Vector3(2f, 0f, 2f), p.Obj(chara).transform.position);
			Assert.True(p.Obj("speak").activeSelf);
			Assert.Equal("熱い！", p.Obj("speaktext").GetComponent<UILabel>().text);
			Assert.False(p.Obj("fadein").activeSelf);
			p.NoException();
		}
	}

	[Fact]
	public void TheFireLetsTheCharacterThroughWithTheRemoteEquipped()
	{
		using (var p = On("Game_item_miko", "UIcamera PuniCon_miko", "fire WarpsStop_fire"))
		{
			p.Script<WarpsStop_fire>().equipInt = 2;
			p.Script<WarpsStop_fire>().warp = new Vector3(2f, 0f, 2f);
			// Equipping costume 2 matches equipInt 2, so the joystick stays on and mainchara is
			// not moved.
			p.Do("click aa.equip_2", "touch fire chara_miko", "wait 1.5");
			Assert.True(p.Script<PuniCon_miko>().enabled);
			Assert.Equal(new Vector3(0f, 0f, 0f), p.Obj("mainchara").transform.position);
		}
	}

	// The typed boards accept their answers in order; the last sets the flag and moves the door.
	[Theory]
	[InlineData("Passward1", "ミニソファ テレビ ロッカー", 3, "shutter")]
	[InlineData("Passward_EV01", "こんがん", 7, "EV")]
	[InlineData("Passward_EV02", "むいしき", 7, "EV")]
	public void APasswordBoardAcceptsItsAnswersInOrder(string script, string answers, int flag, string door)
	{
		using (var p = On("Game_item_miko", "board " + script))
		{
			foreach (string a in answers.Split(' '))
			{
				Assert.False(Flags(p)[flag]);
				// After each answer the input is emptied and the board closed; the test reopens it
				// for the next one.
				p.Do("type ward01 " + a, "click board.PASS");
				Assert.Equal("", p.Obj("ward01").GetComponent<UIInput>().value);
				Assert.False(p.Obj("passbord01").activeSelf);
				p.Obj("passbord01").SetActive(true);
			}
			// Only the last answer sets the flag and prints a "move door" line.
			Assert.True(Flags(p)[flag]);
			Assert.Contains(p.Lines, l => l.StartsWith("move " + door + " "));
			p.NoException();
		}
	}

	[Fact]
	public void APasswordBoardRefusesAWrongOrOutOfOrderAnswer()
	{
		using (var p = On("Game_item_miko", "board Passward1", "lift Passward_EV01"))
		{
			var js = p.Script<Game_item_miko>();
			// An answer out of order plays BGM[1] and shows the error text.
			Assert.Contains("play audioSource BGM[1]", p.Do("type ward01 テレビ", "click board.PASS"));
			Assert.Contains("発注ミス", p.Obj("speaktext").GetComponent<UILabel>().text);
			Assert.False(js.gameflag[1] || js.gameflag[2]);
			// The right first answer sets flag 1, but skipping the second answer fails again and
			// leaves flags 2 and 3 clear.
			p.Do("type ward01 ミニソファ", "click board.PASS", "type ward01 ロッカー", "click board.PASS");
			Assert.True(js.gameflag[1]);
			Assert.False(js.gameflag[2] || js.gameflag[3]);
			Assert.Contains("発注ミス", p.Obj("speaktext").GetComponent<UILabel>().text);
			// The lift board refuses the other board's answer.
			p.Do("type ward01 むいしき", "click lift.PASS");
			Assert.False(js.gameflag[7]);
			Assert.Contains("パスワードが違います", p.Obj("speaktext").GetComponent<UILabel>().text);
			Assert.DoesNotContain(p.Lines, l => l.StartsWith("move"));
			p.NoException();
		}
	}

	// The weather boards: each button turns its icon sun → cloud → rain; the right pattern opens the door.
	[Theory]
	[InlineData("Passward_tenki", "Game_item_miko", "TENKI04 TENKI04 TENKI06 TENKI06 TENKI07", 8)]
	[InlineData("Passward_tenki02", "Game_item_twin", "TENKI03 TENKI03 TENKI04 TENKI04 TENKI05 TENKI06 TENKI07 TENKI07", 11)]
	public void AWeatherBoardOpensOnlyOnItsPattern(string script, string manager, string buttons, int flag)
	{
		using (var p = On(manager, "board " + script))
		{
			// PASS after a single change fails with the error text.
			p.Do("click board.TENKI01", "click board.PASS");
			Assert.Contains("パスコードエラー", p.Obj("speaktext").GetComponent<UILabel>().text);
			Assert.False(Flags(p)[flag]);
			// Three clicks in all bring TENKI01 back to tenki_sun, so each icon cycles through
			// three states.
			p.Do("click board.TENKI01", "click board.TENKI01");
			Assert.Equal("tenki_sun", p.Obj("picturesprite_tenki01").GetComponent<UISprite>().spriteName);
			foreach (string b in buttons.Split(' ')) p.Do("click board." + b);
			// Two clicks on TENKI04 show tenki_rain.
			Assert.Equal("tenki_rain", p.Obj("picturesprite_tenki04").GetComponent<UISprite>().spriteName);
			p.Do("click board.PASS");
			Assert.True(Flags(p)[flag]);
			Assert.Contains("パスコード入力完了", p.Obj("speaktext").GetComponent<UILabel>().text);
			Assert.Contains(p.Lines, l => l.StartsWith("move obj"));
			p.NoException();
		}
	}

	// An item manager's equip_N marks costume N alone (within its group) and shows its marker;
	// an owned item shows its icon; stageselect goes back to the stage select.
	[Theory]
	[InlineData("Game_item", 10, 10)]
	[InlineData("Game_item_belbevik", 6, 6)]
	[InlineData("Game_item_dornemex", 6, 6)]
	[InlineData("Game_item_miko", 7, 7)]
	[InlineData("Game_item_twin", 14, 7)]
	public void AnItemManagersEquipMarksOneCostumeAndShowsItsMarker(string manager, int costumes, int group)
	{
		using (var p = On(manager))
		{
			Component js = Script(p, "aa");
			// Equips from the highest costume down, so each click must also clear the slot marked
			// just before it in its group.
			for (int n = costumes - 1; n >= 0; n--)
			{
				p.Do("click aa.equip_" + n);
				var equip = (bool[])Get(js, "equipitem");
				// The first slot of n's group: for the twin, with group 7 and n = 9, it is 7, and
				// slots 7 to 13 are checked.
				int from = n / group * group;
				for (int i = from; i < from + group; i++)
				{
					Assert.True(equip[i] == (i == n), manager + ".equip_" + n + " slot " + i);
					Assert.True(p.Obj("mk_" + i.ToString("00")).activeSelf == (i == n), manager + ".equip_" + n + " mk_" + i);
				}
			}
			// The twin has two groups: after the loop, mk_07 from the upper group stays on beside
			// mk_00.
			if (group < costumes) Assert.True(p.Obj("mk_07").activeSelf && p.Obj("mk_00").activeSelf);
			((bool[])Get(js, "item"))[2] = true;
			// A frame is needed for item[2] to show its icon; item[1] stays hidden.
			p.Do("wait 0.1");
			Assert.True(p.Obj("itemIcom[2]").activeSelf);
			Assert.False(p.Obj("itemIcom[1]").activeSelf);
			Assert.Contains("LoadLevel stageselect", p.Do("click aa.stageselect"));
			p.NoException();
		}
	}

	[Theory]
	[InlineData("PuniCon_miko", "chara_miko@idel")]
	[InlineData("PuniCon_belbevik", "chara_taromaru@idel")]
	public void TheJoystickWalksItsHeroineWhereItIsDragged(string joystick, string idle)
	{
		using (var p = On("", "UIcamera " + joystick))
		{
			// Expects x = 0.03 × 30 = 0.9 and z = -0.04 × 30 = -1.2 for both joysticks.
			var lines = p.Do("walk 30 -100 0.5");
			Vector3 at = p.Obj("mainChar").transform.position;
			Assert.Equal(0.03f * 30, at.x, 2);
			Assert.Equal(-0.04f * 30, at.z, 2);
			Assert.Contains("anim mainChar chara_miko@walk", lines);
			// Both play the walk clip, then end on their own idle clip.
			Assert.Equal("anim mainChar " + idle, lines.Last());
			// After the drag ends the position holds.
			p.Do("wait 0.5");
			Assert.Equal(at, p.Obj("mainChar").transform.position);
		}
	}

	[Fact]
	public void TheCameraFollowsItsPointFromAboveAndBehind()
	{
		using (var p = On("", "cam CharaMainCamera"))
		{
			p.Obj("chaPnt").transform.position = new Vector3(1f, 0f, 2f);
			p.Do("wait 0.1");
			// For point 0 the camera sits 3.5 up and 6.7 behind chaPnt.
			Near(new Vector3(1f, 3.5f, -4.7f), p.Obj("cam").transform.position);
			// cameraPoint is static, so it is set on the type; point 1 is 5.8 up and 8.3 behind,
			// pitched 35 degrees.
			CharaMainCamera.cameraPoint = 1;
			p.Do("wait 0.1");
			Near(new Vector3(1f, 5.8f, -6.3f), p.Obj("cam").transform.position);
			Assert.Equal(35f, p.Obj("cam").transform.localEulerAngles.x, 3);
		}
	}

	[Fact]
	public void TheClockAndTheTurningObjectsRunOnTheirOwn()
	{
		using (var p = On("", "tp TimePoint", "wheel Loop_rotate", "stone HitAction_magicstone", "pillar HitAction_pillar"))
		{

			// After 5.5 seconds TimeGage reads 99, and the wheel and stone have turned about 55
			// degrees, about 10 degrees a second.
			p.Do("wait 5.5");
			Assert.Equal(99f, p.Script<TimePoint>().TimeGage);
			Assert.InRange(p.Obj("wheel").transform.localEulerAngles.z, 54f, 56f);
			Assert.InRange(p.Obj("stone").transform.localEulerAngles.z, 54f, 56f);
			// After witch_col touches the stone, it stays within 57 degrees a second later.
			p.Do("touch stone witch_col", "wait 1");
			Assert.InRange(p.Obj("stone").transform.localEulerAngles.z, 54f, 57f);
			p.Script<HitAction_pillar>().zzz = 1f;
			// With zzz 1, the wrong collider does nothing, and magic_col turns the pillar 27 to 30
			// degrees in 0.6 seconds.
			p.Do("touch pillar wrong_col", "touch pillar magic_col", "wait 0.6");
			Assert.InRange(p.Obj("pillar").transform.localEulerAngles.y, 27f, 30f);
		}
	}

	[Fact]
	public void TheTextureSwapsFollowTheCostumeAndTheFlags()
	{
		using (var p = On("Game_item_twin", "tv Texchange_Flag", "mirror Texchange_mir"))
		{
			// The mirror's texture is printed while the level loads.
			Assert.Contains("texture mirror playerTexture1", p.Lines);
			Assert.Contains("texture tv playerTexture[2]", p.Do("click aa.equip_2"));
			p.Script<Game_item_twin>().gameflag[1] = true;
			// With flag 1, the tv shows texture index equip − 1: equip_13 gives [12] and equip_9
			// gives [8].
			Assert.Contains("texture tv playerTexture[12]", p.Do("click aa.equip_13"));
			Assert.Contains("texture tv playerTexture[8]", p.Do("click aa.equip_9"));
			p.NoException();
		}
		using (var p = On("Game_item_miko", "robo HitAction_robot_stagechange"))
		{
			p.Script<Game_item_miko>().gameflag[3] = true;
			Assert.Contains("texture robo playerTexture3", p.Do("wait 0.1"));
			Assert.True(p.Obj("obj[2]").activeSelf);
			Assert.False(p.Obj("obj[3]").activeSelf);
			p.Script<Game_item_miko>().gameflag[1] = true;
			// With flags 1 and 3 both set, flag 1's texture and obj[0] win.
			Assert.Contains("texture robo playerTexture1", p.Do("wait 0.1"));
			Assert.True(p.Obj("obj[0]").activeSelf);
			Assert.False(p.Obj("obj[2]").activeSelf);
			p.NoException();
		}
		// Scene_Stage13 goes on aa itself and holds the gameflag that Texchange_Flag1 reads.
		using (var p = On("", "aa Scene_Stage13", "tv Texchange_Flag1"))
		{
			p.Script<Scene_Stage13>().gameflag[2] = true;
			Assert.Contains("texture tv playerTexture[2]", p.Do("wait 0.1"));
			p.NoException();
		}
	}
}
