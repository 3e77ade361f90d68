/*
 * Spins this object about its local z axis at 10 degrees per second.
 */
using UnityEngine;

[System.Serializable]
public class Loop_rotate : MonoBehaviour {

	public virtual void Update (){
		transform.Rotate(0,0,10 * Time.deltaTime);
	}
	
	public virtual void Main (){
	}
}
