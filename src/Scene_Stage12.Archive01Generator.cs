/*
 * Runs a timed, three-step scene change as a Boo generator state machine that Unity's coroutine
 * runner advances. The first step clears gameflag[10], starts track 32 and a fade tween, then
 * waits 0.7 s. The second toggles "dornemex" in the ten-slot desk_chara list for the desk given by
 * desk_val, swaps paired character objects and moves chara_dornemex2, then reverses the tween and
 * waits 0.5 s. The third hides the fade object, restores several UI objects and sets gameflag[10]
 * again. Every field it touches lives on the scene reached through akv, and the hc generator hands
 * each enumeration a fresh hd holding its scene reference.
 */
using UnityEngine;
using System.Collections;

public partial class Scene_Stage12 : MonoBehaviour
{
	internal sealed partial class Archive01Generator : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		internal sealed partial class Archive01Enumerator : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// Each call resumes at the step stored in _state, going from the initial state
			/// (handled by default) to 2, then 3, then 1. Yield records the next state and the
			/// WaitForSeconds the runner waits on, and returns true so the coroutine continues;
			/// returning false ends it. Because WaitForSeconds counts scaled game time, the whole
			/// sequence takes about 0.7 + 0.5 = 1.2 s of that time.
			/// </summary>
			public override bool MoveNext()
			{
				switch (_state)
				{
					// Any state without its own case starts the sequence, including the first
					// call. gameflag[10] stays false from here until the closing step sets it
					// back, so for the whole change, about 1.2 s, any code that reads it sees it
					// cleared.
					default:
					{
						akv.js.gameflag[10] = false;
						akv.BGMplay(32);
						// chara_sel is hidden here, and none of the later steps in this sequence
						// show it again.
						akv.chara_sel.SetActive(false);
						// The tween is stored in ef2 so that the second step can play the same
						// tween in reverse. ef2 is a scene field, so if anything reassigns it
						// during the 0.7 s wait, the second step reverses that other tween
						// instead.
						akv.ef2 = (TweenAlpha) akv.fadein.GetComponent(typeof(TweenAlpha));
						// Play(true) runs the alpha tween forward, and the second step undoes this
						// with Play(false).
						akv.ef2.Play(true);
						// fadein is switched on after the tween starts, and the closing step
						// switches it off only after the reverse tween has had 0.5 s.
						akv.fadein.SetActive(true);
						// The sequence pauses 0.7 s in state 2, so the seating change below
						// happens only after the fade has run that long.
						return Yield(2, new WaitForSeconds(0.7f));
					}
					// This step runs once the 0.7 s wait ends. It is the only step that reads
					// desk_val or changes desk_chara.
					case 2:
					{
						// By default the standing chara_dornemex2 is shown and the seated chara_dornemex is
						// hidden. The checks below reverse this only when the chosen desk already
						// held "dornemex" before the toggle. The result is that pressing an occupied
						// desk makes dornemex stand up.
						akv.chara_dornemex.SetActive(false);
						akv.chara_dornemex2.SetActive(true);
						// Only one block can run because desk_val is compared against 0 to 9. Any
						// other value skips all of them. Then the seating list is left unchanged,
						// and chara_dornemex stays hidden while chara_dornemex2 stays visible where it last
						// stood.
						if (akv.desk_val == 0)
						{
							// These checks must run before the toggle further down, because they
							// read the value the desk had before the change. If a different
							// character sat here, that character's seated object is shown and its
							// "2" object hidden. Nothing here hides them again, because the toggle
							// puts "dornemex" in that seat.
							if (akv.desk_chara[0] == "dornemex")
							{
								// Worked case: if desk_val is 0 and desk_chara[0] is "dornemex",
								// chara_dornemex is shown and chara_dornemex2 hidden. The toggle
								// below then empties slot 0, and since the clearing pass leaves no
								// other slot with the name, no slot holds "dornemex" afterwards.
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							// The ten name checks compare one slot against ten different literals,
							// so at most one of them matches. An empty, null or unknown entry
							// matches none, and then only the dornemex objects set just above
							// change.
							if (akv.desk_chara[0] == "runaru")
							{
								// Worked case: if slot 0 holds "runaru", chara_runaru is shown and
								// chara_runaru2 hidden. The toggle later overwrites slot 0 with
								// "dornemex", and chara_dornemex2 stays visible from the reset at
								// the top of this step.
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[0] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[0] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[0] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[0] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[0] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[0] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[0] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[0] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							// Remove "dornemex" from every other desk first so the name is held by at
							// most one slot. These lines never touch the chosen slot, so their
							// order among themselves does not matter.
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							// Toggle the chosen desk. If it holds "dornemex" it becomes empty
							// (string.Empty marks a free desk). Otherwise it becomes "dornemex" and
							// replaces whoever sat there. desk_chara must have at least 10
							// entries, or the indexing above throws.
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty; else akv.desk_chara[0] = "dornemex";
							// The standing position is set even when dornemex sits down and chara_dornemex2
							// is hidden. It is where chara_dornemex2 appears the next time it is shown
							// beside this desk.
							akv.chara_dornemex2.transform.position = new Vector3(-2.826f,-0.06f,15.045f);
							// Desks 0 to 4 all give chara_dornemex2 a 55 degree turn about the
							// vertical axis. Desks 5 to 9 use -135 instead, which differs by
							// exactly 180 degrees, so the two groups face opposite ways.
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
						}
						// Desk 1 follows the same steps as desk 0, with slot 1 as the chosen slot.
						// Here the clearing pass covers slot 0 and slots 2 to 9.
						if (akv.desk_val == 1)
						{
							if (akv.desk_chara[1] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[1] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							// Worked case for another slot: if slot 1 holds "takuto" and slot 4
							// holds "dornemex" while desk_val is 1, chara_takuto shows and
							// chara_takuto2 hides. Slot 4 is then cleared and slot 1 becomes
							// "dornemex", which moves the name from desk 4 to desk 1.
							if (akv.desk_chara[1] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[1] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[1] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[1] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[1] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[1] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[1] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							// The clearing pass starts at slot 0 because slot 1 is the one being
							// toggled. Leaving the chosen slot out is what lets the toggle still
							// see whether "dornemex" was already there; clearing it first would
							// make every press set the name.
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							// After this line "dornemex" is in slot 1 alone, or in no slot if dornemex stood
							// up from desk 1.
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty; else akv.desk_chara[1] = "dornemex";
							// Worked step from desk 0 to desk 1: x rises by 0.606 (from -2.826 to
							// -2.22) and z falls by 0.793 (from 15.045 to 14.252). Desks 2 to 4
							// continue along roughly the same line, and y stays at -0.06 for all
							// ten desks.
							akv.chara_dornemex2.transform.position = new Vector3(-2.22f,-0.06f,14.252f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
						}
						// Desk 2 follows the same steps. In each later block, the chosen desk's
						// index is the one missing from the clearing pass, and slot 0 is listed in
						// its place.
						if (akv.desk_val == 2)
						{
							if (akv.desk_chara[2] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[2] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[2] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[2] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[2] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[2] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[2] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[2] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[2] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[2] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							// Worked case: with desk_chara[2] empty and desk_chara[7] set to
							// "dornemex", slot 7 is cleared above and slot 2 becomes "dornemex".
							// No name check matches in this case, so chara_dornemex2 stays visible
							// and is moved to desk 2's spot.
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty; else akv.desk_chara[2] = "dornemex";
							akv.chara_dornemex2.transform.position = new Vector3(-1.675f,-0.06f,13.434f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
						}
						// Desk 3 differs from desk 2 only in the slot index and the standing
						// position.
						if (akv.desk_val == 3)
						{
							if (akv.desk_chara[3] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[3] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[3] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[3] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[3] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[3] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[3] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[3] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[3] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[3] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty; else akv.desk_chara[3] = "dornemex";
							// Desk 3's spot lies 0.574 further along x and 0.726 lower in z than
							// desk 2's spot (from -1.675 and 13.434).
							akv.chara_dornemex2.transform.position = new Vector3(-1.101f,-0.06f,12.708f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
						}
						// Desk 4 is the last desk whose spot uses the 55 degree turn. Its z of
						// 11.893 is the lowest standing z of all ten desks.
						if (akv.desk_val == 4)
						{
							if (akv.desk_chara[4] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[4] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[4] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[4] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[4] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[4] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[4] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[4] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[4] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[4] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty; else akv.desk_chara[4] = "dornemex";
							akv.chara_dornemex2.transform.position = new Vector3(-0.567f,-0.06f,11.893f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,55,0));
						}
						// Desks 5 to 9 use a second line of spots. It starts at x 0.947 and z
						// 17.566, and each of these desks turns chara_dornemex2 by -135 degrees.
						if (akv.desk_val == 5)
						{
							if (akv.desk_chara[5] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[5] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[5] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[5] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[5] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[5] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[5] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[5] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[5] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[5] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty; else akv.desk_chara[5] = "dornemex";
							akv.chara_dornemex2.transform.position = new Vector3(0.947f,-0.06f,17.566f);
							// -135 is 55 minus 180, so beside desks 5 to 9 chara_dornemex2 faces
							// the opposite way from desks 0 to 4.
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
						}
						// Desk 6 repeats the same steps for slot 6.
						if (akv.desk_val == 6)
						{
							if (akv.desk_chara[6] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[6] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[6] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[6] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[6] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[6] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[6] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[6] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[6] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[6] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty; else akv.desk_chara[6] = "dornemex";
							// Desk 6's spot, measured from desk 5: x rises by 0.593 (from 0.947 to
							// 1.54) and z falls by 0.766 (from 17.566 to 16.8).
							akv.chara_dornemex2.transform.position = new Vector3(1.54f,-0.06f,16.8f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
						}
						// Like every block, the desk 7 block reads desk_chara[7] before changing
						// it, so the name checks see the character that held the desk before this
						// press.
						if (akv.desk_val == 7)
						{
							if (akv.desk_chara[7] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[7] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[7] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[7] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[7] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[7] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[7] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[7] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[7] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[7] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty; else akv.desk_chara[7] = "dornemex";
							// Desk 7's spot continues the second line at x 2.03 and z 16.014,
							// about 0.49 along x and 0.79 down z from desk 6.
							akv.chara_dornemex2.transform.position = new Vector3(2.03f,-0.06f,16.014f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
						}
						// Desk 8 repeats the pattern, with slot 8 left out of the clearing pass
						// and slot 0 cleared in its place.
						if (akv.desk_val == 8)
						{
							if (akv.desk_chara[8] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[8] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[8] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[8] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[8] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[8] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[8] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[8] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[8] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[8] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty; else akv.desk_chara[8] = "dornemex";
							akv.chara_dornemex2.transform.position = new Vector3(2.592f,-0.06f,15.246f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
						}
						// Desk 9 uses desk_chara[9], the highest index any block reads or writes.
						// This is why ten entries are enough for this step.
						if (akv.desk_val == 9)
						{
							if (akv.desk_chara[9] == "dornemex")
							{
								akv.chara_dornemex.SetActive(true);
								akv.chara_dornemex2.SetActive(false);
							}
							if (akv.desk_chara[9] == "runaru")
							{
								akv.chara_runaru.SetActive(true);
								akv.chara_runaru2.SetActive(false);
							}
							if (akv.desk_chara[9] == "takuto")
							{
								akv.chara_takuto.SetActive(true);
								akv.chara_takuto2.SetActive(false);
							}
							if (akv.desk_chara[9] == "lcium")
							{
								akv.chara_lcium.SetActive(true);
								akv.chara_lcium2.SetActive(false);
							}
							if (akv.desk_chara[9] == "bucyo")
							{
								akv.chara_bucyo.SetActive(true);
								akv.chara_bucyo2.SetActive(false);
							}
							if (akv.desk_chara[9] == "kasumi")
							{
								akv.chara_kasumi.SetActive(true);
								akv.chara_kasumi2.SetActive(false);
							}
							if (akv.desk_chara[9] == "minami")
							{
								akv.chara_minami.SetActive(true);
								akv.chara_minami2.SetActive(false);
							}
							if (akv.desk_chara[9] == "miwa")
							{
								akv.chara_miwa.SetActive(true);
								akv.chara_miwa2.SetActive(false);
							}
							if (akv.desk_chara[9] == "homare")
							{
								akv.chara_homare.SetActive(true);
								akv.chara_homare2.SetActive(false);
							}
							if (akv.desk_chara[9] == "kaicyo")
							{
								akv.chara_kaicyo.SetActive(true);
								akv.chara_kaicyo2.SetActive(false);
							}
							if (akv.desk_chara[1] == "dornemex") akv.desk_chara[1] = string.Empty;
							if (akv.desk_chara[2] == "dornemex") akv.desk_chara[2] = string.Empty;
							if (akv.desk_chara[3] == "dornemex") akv.desk_chara[3] = string.Empty;
							if (akv.desk_chara[4] == "dornemex") akv.desk_chara[4] = string.Empty;
							if (akv.desk_chara[5] == "dornemex") akv.desk_chara[5] = string.Empty;
							if (akv.desk_chara[6] == "dornemex") akv.desk_chara[6] = string.Empty;
							if (akv.desk_chara[7] == "dornemex") akv.desk_chara[7] = string.Empty;
							if (akv.desk_chara[8] == "dornemex") akv.desk_chara[8] = string.Empty;
							if (akv.desk_chara[0] == "dornemex") akv.desk_chara[0] = string.Empty;
							// Slot 9 is checked and toggled last, after slot 0 has been cleared.
							// The result is the same as in the other blocks: "dornemex" ends up in
							// slot 9 alone, or in no slot at all.
							if (akv.desk_chara[9] == "dornemex") akv.desk_chara[9] = string.Empty; else akv.desk_chara[9] = "dornemex";
							// Desk 9's spot at x 3.14 and z 14.51 ends the second line, which runs
							// from desk 5 toward higher x and lower z.
							akv.chara_dornemex2.transform.position = new Vector3(3.14f,-0.06f,14.51f);
							akv.chara_dornemex2.transform.rotation = Quaternion.Euler(new Vector3(0,-135,0));
						}
						// This reverses the tween stored in ef2 at the first step, whatever
						// desk_val was. It also runs when desk_val matched no block, so the fade
						// always closes.
						akv.ef2.Play(false);
						// State 3 makes the next call run the closing step. The 0.5 s wait gives
						// the reverse tween time to run before fadein is switched off.
						return Yield(3, new WaitForSeconds(0.5f));
					}
					// The closing step runs after the 0.5 s wait. The flag is set last, after
					// every object change and the SpeakFalse call, so it stays false until all of
					// this sequence's scene edits are done.
					case 3:
					{
						akv.fadein.SetActive(false);
						akv.cicon.SetActive(true);
						akv.flame.SetActive(true);
						akv.flame04.SetActive(false);
						akv.SpeakFalse();
						akv.js.gameflag[10] = true;
						// YieldDefault records state 1, so any later MoveNext lands on case 1.
						// Returning false ends the coroutine here without yielding another wait.
						YieldDefault(1);
						return false;
					}
					// This is the terminal state: every further call returns false and changes
					// nothing.
					case 1:
					{
						return false;
					}
				}
			}
		}
	}
	
	[System.Serializable]
	internal sealed partial class hc : Boo.Lang.GenericGenerator<WaitForSeconds>
	{
		/// <summary>
		/// This holds the scene reference that is passed on to each enumerator this generator
		/// creates.
		/// </summary>
		internal Scene_Stage12 akw;
		
		/// <summary>
		/// The constructor keeps the caller's scene so that GetEnumerator can hand it to each hd.
		/// </summary>
		public hc(Scene_Stage12 self_)
		{
			akw = self_;
		}
		
		/// <summary>
		/// Each call builds a new hd from the stored scene. Separate enumerations therefore get
		/// separate enumerator objects, but all of them act on the same scene object.
		/// </summary>
		public override System.Collections.Generic.IEnumerator<WaitForSeconds> GetEnumerator()
		{
			return new hd(akw);
		}
		
		[System.Serializable]
		internal sealed partial class hd : Boo.Lang.GenericGeneratorEnumerator<WaitForSeconds>, System.Collections.IEnumerator
		{
			/// <summary>
			/// This is the scene the enumerator works on. Only the constructor below sets it.
			/// </summary>
			internal Scene_Stage12 akx;
			
			public hd(Scene_Stage12 self_)
			{
				akx = self_;
			}
			
		}
		
	}
	
}
