/*
 * Each frame this moves the camera to a fixed offset from chaPnt and sets a fixed pitch, picking
 * one of two offset and pitch pairs by the static cameraPoint. The value 1 gives the higher,
 * steeper view, and any other value gives the default view.
 */
using System;
using UnityEngine;

[Serializable]
public class CharaMainCamera : MonoBehaviour
{
	[NonSerialized]
	public static int cameraPoint;

	public GameObject chaPnt;

	public Vector3 cameraPnt;

	public Vector3 cameraTurn;

	public CharaMainCamera()
	{
		cameraPnt = new Vector3(0f, 3.5f, -6.7f);
		cameraTurn = new Vector3(25f, 0f, 0f);
	}

	static CharaMainCamera()
	{
		cameraPoint = 0;
	}

	public virtual void Start()
	{
	}

	public virtual void Update()
	{
		if (cameraPoint == 1)
		{
			// For example, with chaPnt at (0,0,0) the camera goes to (0,5.8,-8.3), turned 35
			// degrees about X.
			gameObject.transform.position = chaPnt.transform.position + new Vector3(0f, 5.8f, -8.3f);
			gameObject.transform.rotation = Quaternion.Euler(35f, 0f, 0f);
		}
		else
		{
			gameObject.transform.position = chaPnt.transform.position + new Vector3(0f, 3.5f, -6.7f);
			gameObject.transform.rotation = Quaternion.Euler(25f, 0f, 0f);
		}
	}

	public virtual void Main()
	{
	}
}
