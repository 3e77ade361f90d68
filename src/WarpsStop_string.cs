/*
 * When chara_miko, chara_belbevik or chara_minami enters the trigger, this shuts down that
 * character's stick control and plays a fade-and-warp scene that ends in a dialogue line, with no
 * item check. The coroutine records the character in charaval and calls CHARASTOP, which reads
 * charaval to pick the camera controller and idle pose. It then waits, moves and rotates the
 * character, reverses the fade and opens the speech box.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// トリガーにキャラが当たったら、ワープさせて、台詞を表示し、カメラにスティックが入ってこないようにする
/// </summary>
public class WarpsStop_string : MonoBehaviour
{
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
	
	public System.Collections.IEnumerator OnTriggerEnter(  Collider other )
		{
			//バクッと動いて、カメラをとめてしゃべりはじめる
			
			//みこ
			if (other.gameObject.name == "chara_miko")
			{
				// Values 0, 1 and 2 map in CHARASTOP to UIcamera, UIcamera2 and UIcamera3 and to
				// mainchara, mainchara2 and mainchara3.
				charaval = 0;
			
				ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
				// The fade starts before CHARASTOP, and the warp waits 0.5 s, so the character
				// moves only after the tween has run that long.
				ef2.Play(true);
				fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(.5f);
				mainchara.transform.position = warp;
				// turn holds Euler angles in degrees applied as an absolute rotation, so the
				// character faces the same way whatever its heading on entry.
				mainchara.transform.rotation = Quaternion.Euler(turn);
				yield return new WaitForSeconds(.1f);
				ef2.Play(false);

				
				yield return new WaitForSeconds(.5f);
				mainchara.animation.CrossFade("chara_miko@action01", 0.3f);
				fadein.SetActive(false);
				speak.SetActive(true);
				speaktext.text = serifu;
			}
			
			//たろ
			if (other.gameObject.name == "chara_belbevik")
			{
				// All three branches share one timeline: 0.5 s, warp, 0.1 s, reverse fade, 0.5 s,
				// then animation and text; only the target, animation and line differ.
				charaval = 1;
			
				ef2 = fadein.GetComponent(typeof(TweenAlpha)) as TweenAlpha;
				ef2.Play(true);
				fadein.SetActive(true);
				CHARASTOP();
				yield return new WaitForSeconds(.5f);
				mainchara2.transform.position = warp;
				mainchara2.transform.rotation = Quaternion.Euler(turn);
				yield return new WaitForSeconds(.1f);
				ef2.Play(false);

				
				yield return new WaitForSeconds(.5f);
				mainchara2.animation.CrossFade("chara_miko@think", 0.3f);
				fadein.SetActive(false);
				speak.SetActive(true);
				speaktext.text = serifu2;
			}
			
			//みなみ
			if (other.gameObject.name == "chara_minami")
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
				mainchara3.animation.CrossFade("chara_minami@panic", 0.3f);
				fadein.SetActive(false);
				speak.SetActive(true);
				speaktext.text = serifu3;
			}
		
    }
	
	/// <summary>
	/// Each charaval runs the same steps on its own camera: disable the controller, clear flg,
	/// destroy insObj and insObj2, hide iconset and itemselect, show clickstop. Value 2 uses
	/// puniCon_minami on UIcamera3.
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
			( UIcamera3.GetComponent(typeof(puniCon_minami)) as puniCon_minami ).enabled = false;
			( UIcamera3.GetComponent(typeof(puniCon_minami)) as puniCon_minami ).flg = false;
			Destroy( ( UIcamera3.GetComponent(typeof(puniCon_minami)) as puniCon_minami ).insObj );
			Destroy( ( UIcamera3.GetComponent(typeof(puniCon_minami)) as puniCon_minami ).insObj2 );
			iconset.SetActive(false);
        		clickstop.SetActive(true);
			itemselect.SetActive(false);
			
			//みなみを待機させる
			mainchara3.animation.CrossFade("chara_minami@idel", 0.3f);
		}
	}
}
