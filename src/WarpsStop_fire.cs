/*
 * When a character enters the trigger while equipitem slot equipInt of the Game_item_miko on aa is
 * false, this runs a scripted stop. The coroutine shuts down that character's stick control
 * through CHARASTOP and starts a TweenAlpha fade. It then moves the character to warp, turns it to
 * turn, reverses the fade and opens the dialogue box with that character's line. charaval must be
 * set before CHARASTOP runs, because that method switches on it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// トリガーにキャラが当たったら、ワープさせて、台詞を表示し、カメラにスティックが入ってこないようにする
/// </summary>
public class WarpsStop_fire : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	public GameObject aa;
	public Game_item_miko js;
	public UILabel speaktext;
	public GameObject UIcamera;
	public GameObject UIcamera2;
	public GameObject UIcamera3;
	public GameObject mainchara;
	public GameObject mainchara2;
	public GameObject mainchara3;
	public GameObject speak;
	public GameObject clickstop;
	public Vector3 warp = new Vector3(0,0,0);
	public Vector3 turn = new Vector3(0,0,0);
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject itemselect;
	public GameObject iconset;
	public string serifu;
	public string serifu2;
	public string serifu3;
	public int charaval;
	public int equipInt;
	public void Start()
	{
		js = aa.GetComponent(typeof(Game_item_miko)) as Game_item_miko;
	}
	
	public System.Collections.IEnumerator OnTriggerEnter(  Collider other )
	{
		// This check runs before any name test, so an equipped item skips every character branch.
		if (js.equipitem[equipInt] == true)
		//リモートを持っているので、スティックは動くままにしておく
		{
		}
		else
		{
	
			//バクッと動いて、カメラをとめてしゃべりはじめる
			
			//みこ
			if (other.gameObject.name == "chara_miko")
			{
				// charaval is written first because CHARASTOP reads this field instead of taking
				// an argument.
				charaval = 0;
			
				ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
				// Play(true) runs the alpha tween forward and Play(false) below runs it in
				// reverse; the warp happens between the two.
				ef2.Play(true);
				fadein.SetActive(true);
				CHARASTOP();
				// Timing for this branch: 0.5 s of fade, the warp, 0.1 s, the reverse fade, then
				// 0.5 s before the animation and dialogue, about 1.1 s in all.
				yield return new WaitForSeconds(.5f);
				mainchara.transform.position = warp;
				mainchara.transform.rotation = Quaternion.Euler(turn);
				yield return new WaitForSeconds(.1f);
				ef2.Play(false);

				
				yield return new WaitForSeconds(.5f);
				mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
				fadein.SetActive(false);
				speak.SetActive(true);
				// The dialogue box stays open after the coroutine ends; nothing in this class
				// closes it or re-enables the controller.
				speaktext.text = serifu;
			}
			
			//たろ
			if (other.gameObject.name == "chara_belbevik")
			{
				// Belbevik stops at once and plays clip 0 with the damage animation before the fade,
				// so the fade starts only after 0.5 s.
				charaval = 1;
				CHARASTOP();
				BGMplay(0);
                                mainchara2.animation.CrossFade("chara_belbevik@damage", 0.3f);
                                yield return new WaitForSeconds(.5f);
				ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
				ef2.Play(true);
				fadein.SetActive(true);
                                yield return new WaitForSeconds(.4f);
				// Timeline here: 0.5 s, fade forward, 0.4 s, warp, 0.2 s, reverse fade, 0.5 s,
				// dialogue, so the text appears about 1.6 s after entry.
				mainchara2.transform.position = warp;
				mainchara2.transform.rotation = Quaternion.Euler(turn);
				mainchara2.animation.CrossFade("chara_miko@down01", 0.1f);
				yield return new WaitForSeconds(.2f);

				ef2.Play(false);
				yield return new WaitForSeconds(.5f);
				fadein.SetActive(false);
				speak.SetActive(true);
				speaktext.text = serifu2;
			}
			
			//ねお
			if (other.gameObject.name == "chara_neo")
			{
				charaval = 2;
			
				ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
				ef2.Play(true);
				fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(.5f);
				mainchara3.transform.position = warp;
				mainchara3.transform.rotation = Quaternion.Euler(turn);
				yield return new WaitForSeconds(.1f);
				ef2.Play(false);

				
				yield return new WaitForSeconds(.5f);
				mainchara3.animation.CrossFade("chara_miko@yareyare", 0.3f);
				fadein.SetActive(false);
				speak.SetActive(true);
				speaktext.text = serifu3;
			}
		}
    }
	
	/// <summary>
	/// Disables the matching UI camera's controller component, clears its flg and destroys the
	/// objects held in its insObj and insObj2. It then hides iconset and itemselect, shows
	/// clickstop and cross-fades the character to idle; a charaval outside 0 to 2 changes nothing.
	/// </summary>
	public void CHARASTOP()
	{
		//みこ
		if(charaval == 0)
		{
			//カメラを消す
			( UIcamera.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko ).enabled = false;
			( UIcamera.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko ).flg = false;
			Destroy( ( UIcamera.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko ).insObj );
			Destroy( ( UIcamera.GetComponent(typeof(PuniCon_miko)) as PuniCon_miko ).insObj2 );
			iconset.SetActive(false);
        		clickstop.SetActive(true);
			itemselect.SetActive(false);
			
			//みこを待機させる
			mainchara.animation.CrossFade("chara_miko@idel", 0.3f);
		}
		else if(charaval == 1)
		{
			//カメラを消す
			( UIcamera2.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).enabled = false;
			( UIcamera2.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).flg = false;
			Destroy( ( UIcamera2.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).insObj );
			Destroy( ( UIcamera2.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).insObj2 );
			iconset.SetActive(false);
        		clickstop.SetActive(true);
			itemselect.SetActive(false);
			
			//たろを待機させる
			mainchara2.animation.CrossFade("chara_taromaru@idel", 0.3f);
		}
		else if(charaval == 2)
		{
			//カメラを消す
			( UIcamera3.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).enabled = false;
			( UIcamera3.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).flg = false;
			// Neo's branch reads a PuniCon_belbevik component from UIcamera3, so that object must
			// carry it.
			Destroy( ( UIcamera3.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).insObj );
			Destroy( ( UIcamera3.GetComponent(typeof(PuniCon_belbevik)) as PuniCon_belbevik ).insObj2 );
			iconset.SetActive(false);
        		clickstop.SetActive(true);
			itemselect.SetActive(false);
			
			//ねおを待機させる
			mainchara3.animation.CrossFade("chara_neo@idel", 0.3f);
		}
	}
	
	public void BGMplay( int BGMno )
	{
		// Only index 0 is passed within this class.
		audioSource.clip = BGM[BGMno];
		audioSource.Play();
	}
}
