/*
 * Drives the title screen. Start caps the frame rate at 60, and GAMESTART sends a returning player
 * to the stage select scene and a new one to the opening. The first-play path shows a confirmation
 * dialog before clearing a long list of saved progress flags and loading the opening. Each handler
 * plays a sound from BGM first.
 */
using UnityEngine;


[System.Serializable]
public class Title : MonoBehaviour
{
	public AudioClip[] BGM = new AudioClip[3];	// 効果音格納用 配列
	public AudioSource audioSource;				// AudioSource

	public GameObject firstmessage;
	public UILabel firsttext;

public virtual  void Start()
{
	Application.targetFrameRate = 60;
}

	public virtual void Update()
	{
	}

	public virtual void GAMESTART()
	{
		BGMplay(0);
		// Only stage01 decides where to go; 1 counts as a started game, and any other value loads
		// the opening.
		if(StageSaveFlag.stage01==1)
		{
			Application.LoadLevel ("Stage_select");
		}
		else
		{
			Application.LoadLevel ("OP_miko");
		}
	}
	
	public virtual void FARSTPLAY()
	{
		// Only shows the confirmation; nothing is reset until FARSTSelect_OK runs.
		firstmessage.SetActive(true);
		BGMplay(0);
	}
	
	/// <summary>
	/// Plays the tap sound, clears every progress flag and starts again from the opening.
	/// </summary>
	public virtual void FARSTSelect_OK()
	{
		BGMplay(0);
		StageSaveFlag.stage01=0;
		StageSaveFlag.stage02=0;
		StageSaveFlag.stage03=0;
		StageSaveFlag.stage04=0;
		StageSaveFlag.stage05=0;
		StageSaveFlag.stage06=0;
		StageSaveFlag.stage07=0;
		
		StageSaveFlag.stage01taro=0;
		StageSaveFlag.stage02taro=0;
		StageSaveFlag.stage03taro=0;
		StageSaveFlag.stage04taro=0;
		StageSaveFlag.stage05taro=0;
		StageSaveFlag.stage06taro=0;
		StageSaveFlag.stage07taro=0;
		StageSaveFlag.stage08taro=0;
		
		StageSaveFlag.stage08=0;
		StageSaveFlag.stage09=0;
		StageSaveFlag.stage10=0;
		StageSaveFlag.stage11=0;
		
		StageSaveFlag.stageOPminami=0;
		StageSaveFlag.stage01minami=0;
		StageSaveFlag.stage02minami=0;
		StageSaveFlag.stage03minami=0;
		StageSaveFlag.stage04minami=0;
		StageSaveFlag.stage05minami=0;
		StageSaveFlag.stage12minami=0;
		
		StageSaveFlag.stage12=0;
		StageSaveFlag.stage13=0;
		StageSaveFlag.stage14=0;
		
		StageSaveFlag.stageBAD01=0;
		StageSaveFlag.stageBAD02=0;
		StageSaveFlag.stageBAD03=0;
		
		StageSaveFlag.stageED01=0;
		StageSaveFlag.stageED02=0;
		StageSaveFlag.stageED03=0;
		StageSaveFlag.stageED04=0;
		
		StageSaveFlag.stageEDif=0;
		
		StageSaveFlag.stage01EX=0;
		StageSaveFlag.stage02EX=0;
		StageSaveFlag.stage03EX=0;
		
		StageSaveFlag.stageOPnagara=0;
		StageSaveFlag.stage01nagara=0;
		StageSaveFlag.stage02nagara=0;
		StageSaveFlag.stageEDnagara=0;
		
		StageSaveFlag.archives01=0;
		StageSaveFlag.archives02=0;
		StageSaveFlag.archives03=0;
		StageSaveFlag.archives04=0;
		StageSaveFlag.archives05=0;
		StageSaveFlag.archives06=0;
		StageSaveFlag.archives07=0;
		StageSaveFlag.archives08=0;
		StageSaveFlag.archives09=0;
		StageSaveFlag.archives10=0;
		StageSaveFlag.archives11=0;
		StageSaveFlag.archives12=0;
		// With stage01 now 0, GAMESTART will also choose the opening until that flag is set to 1
		// again.
		Application.LoadLevel ("OP_miko");
	}
	
	public virtual void FARSTSelect_NO()
	{
		// Plays the second clip rather than the tap sound, and hides the dialog without touching
		// any flags.
		BGMplay(1);
		firstmessage.SetActive(false);
	}

	public virtual void BGMplay(int BGMno)	// 効果音を再生
	{
		audioSource.clip = BGM[BGMno];				// 再生するAudioClipを指定
		audioSource.Play();						// 再生
	}

	public virtual void Main()
	{
	}
}
