/*
 * Provides an on-screen virtual stick for mainChar. Every frame Update runs CheckTouch. A press
 * creates two pad objects at the press point. While held, the pointer's pixel offset from that
 * point becomes a clamped step that turns and moves the character and shifts the second pad
 * object. A release or a second finger returns the idle animation and destroys the pads, with flg
 * carrying the held state across frames.
 */
using UnityEngine;


[System.Serializable] public class PuniCon_miko : MonoBehaviour {

	public bool flg;


	public GameObject mainChar;


	public GameObject puniCon;


	public GameObject puniCon2;


	/// <summary>
	/// Pixel position where the current press began; later offsets are measured from here.
	/// </summary>
	public float stX;


	public float stY;


	public GameObject insObj;


	public GameObject insChar;


	public GameObject insObj2;


	public Vector3 centerPt;


	public Transform aa;


	public Vector3 bb;





	public virtual void  Start (){
	}


	public virtual void  CheckTouch (){
		float ballHDir;
		float ballVDir;

		//マルチタッチ検出
		if (Input.touchCount > 1) {
			//アニメーションをアイドルに戻す
			mainChar.animation.CrossFade ("chara_miko@idel");
			flg = false;

			//バーチャルパッド削除
			Destroy (insObj);
			Destroy (insObj2);

		} else {
			// Touch handling takes priority; the mouse path below runs only when touchCount is
			// zero.
			if (Input.touchCount >= 1) {
				Touch touch = Input.GetTouch (0);
				//タッチ検出
				if (touch.phase == TouchPhase.Began) {
					flg = true;
					// The offset calculation below also reads Input.mousePosition, so the start
					// and the current point come from the same source.
					stX = Input.mousePosition.x;	
					stY = Input.mousePosition.y;

					//バーチャルパッド表示
					insObj = (GameObject)Instantiate (puniCon,
					                      camera.ScreenToWorldPoint (new Vector3 (stX,								//マウスが押された場所を中心に描画
                        stY,
                        0)),
                        Quaternion.identity                                                       //回転指定
					);
				
				
					insObj2 = (GameObject)Instantiate (puniCon2,
					                       camera.ScreenToWorldPoint (new Vector3 (stX,								//マウスが押された場所を中心に描画
                        stY,
                        0)),
                        Quaternion.identity                                                       //回転指定
					);
				}
				if (touch.phase == TouchPhase.Ended) {
				
					//アニメーションをアイドルに戻す
					mainChar.animation.CrossFade ("chara_miko@idel");
					flg = false;

					//バーチャルパッド削除
					Destroy (insObj);
					Destroy (insObj2);


					
				}
			
			} else {
				if (Input.GetMouseButtonDown (0)) {
					flg = true;
					stX = Input.mousePosition.x;	
					stY = Input.mousePosition.y;
					
					insObj = (GameObject)Instantiate (puniCon,
					                      camera.ScreenToWorldPoint (new Vector3 (stX,								//マウスが押された場所を中心に描画
									stY,
									0)),									//　回転指定
                        Quaternion.identity
					);
					
					insObj2 = (GameObject)Instantiate (puniCon2,
					                       camera.ScreenToWorldPoint (new Vector3 (stX,								//マウスが押された場所を中心に描画
									stY,
									0)),									//　回転指定
                        Quaternion.identity
					);
					
					
				}
				
				if (Input.GetMouseButtonUp (0)) {
				
					//アニメーションをアイドルに戻す
					mainChar.animation.CrossFade ("chara_miko@idel");
					flg = false;
					
					//バーチャルパッド削除
					Destroy (insObj);
					Destroy (insObj2);
				
				}
			}
			
			if (flg) {
				// Example: a drag of 50 px left and 20 px up gives -0.05 and 0.02, and the clamp
				// turns the first into -0.04, so the character moves (-0.04, 0, 0.02) this frame.
				ballHDir = (Input.mousePosition.x - stX) * 0.001f;
				ballVDir = (Input.mousePosition.y - stY) * 0.001f;
				
				if (ballHDir > 0.04f)
					ballHDir = 0.04f;
				if (ballVDir > 0.04f)
					ballVDir = 0.04f;
				if (ballHDir < -0.04f)
					ballHDir = -0.04f;
				if (ballVDir < -0.04f)
					ballVDir = -0.04f;
				
				// Screen vertical becomes world Z, so the character faces along the drag on the
				// ground plane before stepping.
				mainChar.transform.LookAt (mainChar.transform.position + new Vector3 (ballHDir,
                                                                          0,
                                                                          ballVDir)
				);
				
				
				mainChar.animation.CrossFade ("chara_miko@walk");
				//　移動
				mainChar.GetComponent (typeof(Transform)).transform.position = mainChar.GetComponent (typeof(Transform)).transform.position + new Vector3 (ballHDir,
                                                                                                         0,
                                                                                                         ballVDir
				);
				
				//バーチャルパッドの先端位置変更
				aa = insObj2.GetComponent (typeof(Transform)).transform;
				bb = new Vector3 (ballHDir,
                                  ballVDir,
                                  0);
				centerPt = camera.ScreenToWorldPoint (new Vector3 (stX,
				                                  stY,
				                                  0));
				// Each component is at most 0.04, so the limit of 1 never trims the knob offset,
				// which tracks the step taken.
				aa.position = centerPt + Vector3.ClampMagnitude (bb, 1f);
			
			}
		}
	}
	
	
	
	
	public virtual void  Update (){
		CheckTouch ();
	}
	
	public virtual void  Main (){
	}
}
