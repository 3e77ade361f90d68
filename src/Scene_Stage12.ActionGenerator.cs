/*
 * Plays the scripted action for each flagged equipped item as a timed sequence of WaitForSeconds
 * steps, which a caller drives one item at a time. The enumerator reads the owning scene's
 * change_val to pick one of two characters, then walks that character's equipitem slots in
 * ascending order. For each true slot it stops the characters, cross-fades an animation, may spawn
 * an effect and play a sound by index, briefly enables a collider, returns to idle and calls
 * SpeakFalse. All state lives on the owner and its js object, which the routine both reads and
 * writes.
 */
using System;
using System.Collections.Generic;
using Boo.Lang;
using UnityEngine;

public partial class Scene_Stage12 : MonoBehaviour
{
    /// <summary>
    /// Nested in the scene class and holding only a reference to it; every read and write in the
    /// enumerator goes through owner.
    /// </summary>
    [Serializable]
    internal sealed class EquipActionRoutine : GenericGenerator<WaitForSeconds>
    {
        /// <summary>
        /// Set by the constructor and must be non-null before enumeration starts, since the first
        /// step already dereferences owner.change_val.
        /// </summary>
        internal Scene_Stage12 owner;

        /// <summary>
        /// Stores the scene the routine will drive and does nothing else, so no action or timing
        /// starts until enumeration begins.
        /// </summary>
        public EquipActionRoutine(Scene_Stage12 self_) => owner = self_;

        /// <summary>
        /// Each call returns a fresh iterator, so the same routine object can be enumerated again
        /// to replay the actions; no code in the body runs until the first MoveNext.
        /// </summary>
        public override IEnumerator<WaitForSeconds> GetEnumerator()
        {
            // Zero selects the chara_miko set (slots 0 to 6, placed by maincharaX/Z); any other
            // value selects the chara_taromaru set (slots 7 to 13, placed by mainchara2X/Z). Slots
            // outside the chosen range are never checked in that pass.
            if (owner.change_val == 0)
            {
                // Slot 0 spawns no effect, only a collider pulse. Traced timing: 0.1 + 0.5 + 0.1 +
                // 0.3 + 0.3 = 1.3 seconds of waits from the stop to SpeakFalse.
                if (owner.js.equipitem[0])
                {
                    // Stopping the characters and then waiting 0.1 s gives the stop a step to take
                    // effect before the action animation is cross-faded in; every slot opens this
                    // way.
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@action01", 0.3f);
                    yield return new WaitForSeconds(0.5f);
                    // The collider is enabled for one 0.1 s step and then disabled, giving a short
                    // hit window; WakeUp makes the physics engine resume simulating the body in
                    // case it was asleep, so contacts can register inside that window.
                    owner.action_col[0].SetActive(true);
                    owner.action_col[0].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[0].SetActive(false);
                    yield return new WaitForSeconds(0.3f);
                    // Returning to idle with a 0.3 s fade, then waiting that same 0.3 s before
                    // SpeakFalse, lets the blend finish before the speech state is cleared.
                    owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // Each slot test is a separate if, not an else-if, so when several equipitem
                // entries are true their actions play one after another in slot order within one
                // enumeration.
                if (owner.js.equipitem[1])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@panch", 0.3f);
                    yield return new WaitForSeconds(0.7f);
                    // The sound plays as the effect spawns, 0.8 s after the stop (0.1 + 0.7).
                    owner.BGMplay(9);
                    // Effects are created at the character's current X and Z with a fixed per-slot
                    // height and a 145 degree yaw; the new object goes into action_ins at the same
                    // index as the slot, replacing whatever reference that entry held.
                    owner.action_ins[1] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[1],
                        new Vector3(owner.maincharaX, 0.6f, owner.maincharaZ),
                        Quaternion.Euler(0, 145, 0));
                    // SetActive(true) on the copy makes it show even if the action_efe entry is
                    // stored inactive, since Instantiate carries over the active state.
                    owner.action_ins[1].SetActive(true);
                    owner.action_col[1].SetActive(true);
                    owner.action_col[1].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[1].SetActive(false);
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // The effect appears 0.3 s after the stop (0.1 + 0.2) and the collider opens 0.2 s
                // later, so the hit lands 0.5 s after the stop.
                if (owner.js.equipitem[2])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@rappa", 0.3f);
                    yield return new WaitForSeconds(0.2f);
                    owner.action_ins[2] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[2],
                        new Vector3(owner.maincharaX, 1f, owner.maincharaZ),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[2].SetActive(true);
                    owner.BGMplay(16);
                    yield return new WaitForSeconds(0.2f);
                    owner.action_col[2].SetActive(true);
                    owner.action_col[2].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[2].SetActive(false);
                    yield return new WaitForSeconds(0.6f);
                    owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // Three sound calls are timed against the animation: 17 at 0.2 s, 17 again at 0.5
                // s alongside the effect, and 18 at 0.9 s together with the collider.
                if (owner.js.equipitem[3])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@nurse", 0.3f);
                    yield return new WaitForSeconds(0.1f);
                    owner.BGMplay(17);
                    yield return new WaitForSeconds(0.3f);
                    owner.BGMplay(17);
                    owner.action_ins[3] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[3],
                        new Vector3(owner.maincharaX, 0.4f, owner.maincharaZ),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[3].SetActive(true);
                    yield return new WaitForSeconds(0.4f);
                    owner.BGMplay(18);
                    owner.action_col[3].SetActive(true);
                    owner.action_col[3].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[3].SetActive(false);
                    yield return new WaitForSeconds(0.6f);
                    owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                    yield return new WaitForSeconds(0.1f);
                    owner.SpeakFalse();
                }

                // Slot 4 has three outcomes chosen by game flags rather than one fixed action, and
                // two of them change inventory state; gameflag[13] is checked first and takes
                // precedence over gameflag[8].
                if (owner.js.equipitem[4])
                {
                    // This branch plays an animation and a sound but enables no collider and
                    // touches no flags; its waits add up to 0.1 + 0.1 + 0.3 + 0.1 + 0.6 + 0.3 =
                    // 1.5 seconds.
                    if (owner.js.gameflag[13])
                    {
                        owner.CHARASTOP();
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.animation.CrossFade("chara_miko@yareyare", 0.3f);
                        yield return new WaitForSeconds(0.1f);
                        owner.BGMplay(8);
                        yield return new WaitForSeconds(0.3f);
                        yield return new WaitForSeconds(0.1f);
                        yield return new WaitForSeconds(0.6f);
                        owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                        yield return new WaitForSeconds(0.3f);
                        owner.SpeakFalse();
                    }
                    else if (owner.js.gameflag[8])
                    {
                        // Taken when gameflag[8] is set. The character is scaled up in 0.1 s steps
                        // from 0.7 to 1.0, then item entries 0, 1, 2, 4 and 5 are set true and
                        // gameflag[8] is cleared, so the next use falls through to the shrinking
                        // branch.
                        owner.CHARASTOP();
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.animation.CrossFade("chara_miko@jump", 0.3f);
                        yield return new WaitForSeconds(0.1f);
                        owner.BGMplay(26);
                        owner.chara_miko.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.transform.localScale = new Vector3(1f, 1f, 1f);
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                        yield return new WaitForSeconds(0.3f);
                        // These flags are written only after the whole animation and its waits. If
                        // enumeration stops before this point, the scale may already have changed
                        // while the item and flag state has not.
                        owner.js.item[0] = true;
                        owner.js.item[1] = true;
                        owner.js.item[2] = true;
                        owner.js.item[4] = true;
                        owner.js.item[5] = true;
                        owner.js.gameflag[8] = false;
                        owner.SpeakFalse();
                    }
                    else
                    {
                        // Taken when neither flag is set. It mirrors the branch above, shrinking
                        // from 0.9 to 0.6, then clearing the same five item entries and setting
                        // gameflag[8]. Neither branch touches item[3], and with gameflag[13] off,
                        // repeated uses alternate between shrinking and growing.
                        owner.CHARASTOP();
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.animation.CrossFade("chara_miko@jump", 0.3f);
                        yield return new WaitForSeconds(0.1f);
                        owner.BGMplay(26);
                        owner.chara_miko.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.transform.localScale = new Vector3(0.7f, 0.7f, 0.7f);
                        yield return new WaitForSeconds(0.1f);
                        // The final scale here is 0.6 while the growing branch starts at 0.7, so
                        // the first grow step jumps from 0.6 to 0.7 before counting up.
                        owner.chara_miko.transform.localScale = new Vector3(0.6f, 0.6f, 0.6f);
                        yield return new WaitForSeconds(0.1f);
                        owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                        yield return new WaitForSeconds(0.3f);
                        owner.js.item[0] = false;
                        owner.js.item[1] = false;
                        owner.js.item[2] = false;
                        owner.js.item[4] = false;
                        owner.js.item[5] = false;
                        owner.js.gameflag[8] = true;
                        owner.SpeakFalse();
                    }
                }

                // The effect is spawned in the same step as the swim cross-fade, with no wait
                // between them. The 1 s hold after the collider closes is the longest post-hit
                // wait in the chara_miko set.
                if (owner.js.equipitem[5])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@swim", 0.3f);
                    owner.action_ins[5] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[5],
                        new Vector3(owner.maincharaX, 0.5f, owner.maincharaZ),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[5].SetActive(true);
                    yield return new WaitForSeconds(0.2f);
                    owner.BGMplay(28);
                    owner.action_col[5].SetActive(true);
                    owner.action_col[5].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[5].SetActive(false);
                    yield return new WaitForSeconds(1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // This is the longest wind-up among the chara_miko slots: the effect comes 0.8 s
                // after the stop and the collider opens at 1.3 s.
                if (owner.js.equipitem[6])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_miko.animation.CrossFade("chara_miko@magic", 0.3f);
                    yield return new WaitForSeconds(0.7f);
                    owner.action_ins[6] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[6],
                        new Vector3(owner.maincharaX, 0.8f, owner.maincharaZ),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[6].SetActive(true);
                    owner.BGMplay(30);
                    yield return new WaitForSeconds(0.5f);
                    owner.action_col[6].SetActive(true);
                    owner.action_col[6].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[6].SetActive(false);
                    yield return new WaitForSeconds(0.5f);
                    owner.chara_miko.animation.CrossFade("chara_miko@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }
            }
            else
            {
                // The chara_taromaru actions keep the same order of stop, cross-fade, collider
                // pulse, idle and SpeakFalse, using action_col and action_efe entries 7 to 13.
                // Like slot 0, slot 7 spawns no effect.
                if (owner.js.equipitem[7])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_taromaru.animation.CrossFade("chara_miko@action01", 0.3f);
                    yield return new WaitForSeconds(0.5f);
                    owner.action_col[7].SetActive(true);
                    owner.action_col[7].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[7].SetActive(false);
                    yield return new WaitForSeconds(0.3f);
                    owner.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                if (owner.js.equipitem[8])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    // Two sounds bracket the wind-up: 19 at 0.4 s and 20 at 0.8 s after the stop,
                    // the second together with the effect and the collider.
                    owner.chara_taromaru.animation.CrossFade("chara_belbevik@robot", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.BGMplay(19);
                    yield return new WaitForSeconds(0.4f);
                    owner.BGMplay(20);
                    owner.action_ins[8] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[8],
                        new Vector3(owner.mainchara2X, 0.7f, owner.mainchara2Z),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[8].SetActive(true);
                    owner.action_col[8].SetActive(true);
                    owner.action_col[8].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[8].SetActive(false);
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // No effect is instantiated for this slot, only the sound and the collider pulse,
                // which opens 0.5 s after the stop.
                if (owner.js.equipitem[9])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_taromaru.animation.CrossFade("chara_belbevik@byebye", 0.3f);
                    yield return new WaitForSeconds(0.1f);
                    owner.BGMplay(21);
                    yield return new WaitForSeconds(0.3f);
                    owner.action_col[9].SetActive(true);
                    owner.action_col[9].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[9].SetActive(false);
                    yield return new WaitForSeconds(0.6f);
                    owner.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // The effect and the sound come 0.7 s after the stop, and the collider opens 0.1 s
                // later at 0.8 s.
                if (owner.js.equipitem[10])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_taromaru.animation.CrossFade("chara_belbevik@magic", 0.3f);
                    yield return new WaitForSeconds(0.6f);
                    owner.BGMplay(22);
                    owner.action_ins[10] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[10],
                        new Vector3(owner.mainchara2X, 0.5f, owner.mainchara2Z),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[10].SetActive(true);
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[10].SetActive(true);
                    owner.action_col[10].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[10].SetActive(false);
                    yield return new WaitForSeconds(0.6f);
                    owner.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // The effect, sound and collider all start in the same step, 0.4 s after the stop.
                if (owner.js.equipitem[11])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_taromaru.animation.CrossFade("chara_belbevik@JK", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.action_ins[11] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[11],
                        new Vector3(owner.mainchara2X, 0.6f, owner.mainchara2Z),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[11].SetActive(true);
                    owner.BGMplay(27);
                    owner.action_col[11].SetActive(true);
                    owner.action_col[11].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[11].SetActive(false);
                    yield return new WaitForSeconds(0.6f);
                    owner.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // The effect is placed at height 0 and the collider opens 1.2 s after the stop.
                // The idle cross-fade starts right after the collider closes, with no extra hold.
                if (owner.js.equipitem[12])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_taromaru.animation.CrossFade("chara_belbevik@onmyou", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.action_ins[12] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[12],
                        new Vector3(owner.mainchara2X, 0f, owner.mainchara2Z),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[12].SetActive(true);
                    owner.BGMplay(29);
                    yield return new WaitForSeconds(0.8f);
                    owner.action_col[12].SetActive(true);
                    owner.action_col[12].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[12].SetActive(false);
                    owner.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }

                // This is the latest hit of any slot: the effect appears at 0.9 s and the collider
                // opens at 1.6 s after the stop, with idle straight after.
                if (owner.js.equipitem[13])
                {
                    owner.CHARASTOP();
                    yield return new WaitForSeconds(0.1f);
                    owner.chara_taromaru.animation.CrossFade("chara_belbevik@angel", 0.3f);
                    yield return new WaitForSeconds(0.8f);
                    owner.action_ins[13] = (GameObject)UnityEngine.Object.Instantiate(owner.action_efe[13],
                        new Vector3(owner.mainchara2X, 1f, owner.mainchara2Z),
                        Quaternion.Euler(0, 145, 0));
                    owner.action_ins[13].SetActive(true);
                    owner.BGMplay(31);
                    yield return new WaitForSeconds(0.7f);
                    owner.action_col[13].SetActive(true);
                    owner.action_col[13].rigidbody.WakeUp();
                    yield return new WaitForSeconds(0.1f);
                    owner.action_col[13].SetActive(false);
                    owner.chara_taromaru.animation.CrossFade("chara_taromaru@idel", 0.3f);
                    yield return new WaitForSeconds(0.3f);
                    owner.SpeakFalse();
                }
            }

            // A final null item is yielded after the chosen routines, so the sequence always has
            // at least one element, even when the selected set's equipitem entries are all false.
            yield return null;
        }
    }
}
