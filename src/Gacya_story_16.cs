/*
 * Runs a tap-driven cutscene in which each call to speaknext advances the step counter val and
 * applies that step's dialogue, character animations, effects and music. The story branches once:
 * at step 18 the summed GacyaFlag counts for both characters are compared with 150, sending play
 * to a failure sequence (21 to 25) or a success sequence (31 to 45), each ending by loading the
 * Gacya_story scene. Start and SoundONOFF read and write the shared static
 * StageSaveFlag.soundONOFF, and Update mirrors it into the sound icon every frame along with the
 * GacyaFlag.money label. Shutdown, Select_OK and Select_NO drive an exit confirmation panel.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class Gacya_story_16 : MonoBehaviour
{
	/// <summary>
	/// Clips played on audioSource by BGMplay, which indexes this array directly; this class
	/// requests indices 0, 1 and 6 to 9.
	/// </summary>
	public AudioClip[] BGM = new AudioClip[6];
	public AudioSource audioSource;
	/// <summary>
	/// Clips for audioSource2, chosen by BGM2play: index 0 at step 5, 2 at step 31 and 1 at step
	/// 35.
	/// </summary>
	public AudioClip[] BGM2 = new AudioClip[3];
	public AudioSource audioSource2;
	public GameObject BGMBOX;
	public GameObject lastmessage;
	public UISprite BGMicon_onoff;
	public AudioSource BGMONOFF;
	public GameObject BGMBASE;
	public GameObject ENDicon_on;
	public GameObject ENDicon_off;
	public UILabel Moneytext;
	public GameObject nameflame;
	public UILabel nametext;
	public UILabel speaktext;
	public GameObject speak;
	public GameObject BOMB;
	public GameObject num01;
	public GameObject num02;
	public GameObject num03;
	public GameObject num04;
	public UILabel numtext01;
	public UILabel numtext02;
	public UILabel numtext03;
	public UILabel numtext04;
	public GameObject efe01;
	public GameObject efe02;
	public GameObject efe03;
	public GameObject efe04;
	public GameObject bucyo;
	public GameObject minami;
	public GameObject devil;
	public GameObject smoke;
	/// <summary>
	/// Current cutscene step; speaknext increments it before choosing what to show, so 0 means only
	/// the opening narration is up, and steps 19 and 20 are skipped by the branch at 18.
	/// </summary>
	public int val;
	public UISprite picturesprite_item;
	public UISprite picturesprite_chara;
	public GameObject itempic;
	public GameObject charapic;
	public GameObject gameclear;
	public GameObject gameend;
	public GameObject fadein;
	public TweenAlpha ef2;
	public GameObject fadein2;
	public TweenAlpha ef3;
	
	public void Start()
	{
		// Flag 0 means sound on and 1 means off; when off, audioSource2 stays muted, so later
		// BGM2play calls start clips silently.
		if(StageSaveFlag.soundONOFF==0)
		{
			BGMBOX.SetActive(true);
			audioSource2.mute = false;
			audioSource2.Play();
		}
		if(StageSaveFlag.soundONOFF==1)
		{
			audioSource2.mute = true;
			audioSource2.Stop();
			BGMBOX.SetActive(false);
		}
		// Plays BGM[0] on the first source whatever the sound flag is.
		BGMplay(0);
		
		
		speak.SetActive(true);
		speaktext.text="気が付いたら見覚えのない空間\nよからぬ気配漂うその場所に\n二人は招かれていた…。";
	}

public void Update()
{
	// Re-applied every frame, so the icon follows the flag even when it changes elsewhere; values
	// other than 0 or 1 leave the sprite as it was.
	if(StageSaveFlag.soundONOFF==0) BGMicon_onoff.spriteName="icon_sound";
	if(StageSaveFlag.soundONOFF==1) BGMicon_onoff.spriteName="icon_sound-";
	
	Moneytext.text=GacyaFlag.money.ToString();
}

public IEnumerator speaknext()
{
	// Returns before val changes, so a tap with two or more fingers does not advance the cutscene.
	if(Input.touchCount>1)yield break;
	
		// The step blocks below are separate ifs, not else-ifs, so a block that reassigns val (5,
		// 18, 23, 34) lets the block for the new value run in this same call.
		val+=1;
		print(val+1);
		// BGM[0] plays on every accepted advance, before the step's own sounds.
		BGMplay(0);
	if(val==1)
	{
		nameflame.SetActive(true);
		//キャラクター表示
		bucyo.animation.CrossFade("chara_taromaru@action01",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="うおっ！？\nな…なんやこれは！？\n終わったんやなかったんかー！";
	}
	
	if(val==2)
	{
		//キャラクター表示
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		minami.animation.CrossFade("chara_minami@speak",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="サギヤマ部長さんじゃないっすか！\nどもどもっすー";
	}
	if(val==3)
	{
		//キャラクター表示
		bucyo.animation.CrossFade("chara_bucyo@speak",0.3f);
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="お！ミナミちゃんやないか\n…ん？君だけか？\nミカズは一緒やないんか？";
	}
	if(val==4)
	{
		smoke.SetActive(true);
		//キャラクター表示
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		minami.animation.CrossFade("chara_minami@speak",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="あたしだけっすよー\nミワ先輩は…なんというか…\nなんだろう…すぐそこまで\n来ているような気もするっす";
	}
	
	// Step 5 has no dialogue: it starts BGM2[0] and jumps to 6, so one tap covers both.
	if(val==5)
	{
		BGM2play(0);
		val=6;
	}
	
	if(val==6)
	{
		//動く
		iTween.MoveTo(devil,new Vector3(0.15f, -0.8f,0.73f),2f);
		//キャラクター表示
		bucyo.animation.CrossFade("chara_taromaru@action01",0.3f);
		minami.animation.CrossFade("chara_minami@panic",0.3f);
		nametext.text="[ffff00]ミワさん？";
		speaktext.text="はぁ～…どうせ私には何もないんです\nオカルト好きなくせに特殊能力が\n無いどころか閉所暗所恐怖症で…\nもう別にいいですけど…ふひひ";
	}
	if(val==7)
	{
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="ミカズ！？…なんか？\nそれともよう似た化け物か？\nミナミちゃん何かわからんかー！？";
	}
	if(val==8)
	{
		//キャラクター表示
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		minami.animation.CrossFade("chara_miko@think",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="あれはミワ先輩の潜在意識の\n弱い部分を映しだして魔性化した\nようなものっすね…たぶん";
	}
	if(val==9)
	{
		//キャラクター表示
		bucyo.animation.CrossFade("chara_bucyo@think",0.3f);
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="ようわからんなー\nんでどうすればいいんや？\nそれに仮にあれを倒しちゃっても\n本物のミカズは大丈夫なんか？";
	}
	
	if(val==10)
	{
		//キャラクター表示
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		minami.animation.CrossFade("chara_minami@smile",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="優しいっすねぇサギヤマ部長は\n大丈夫っすよーむしろ倒さなきゃ\n本体は解放されないと思うっす\n倒し方は…念じることっすかねぇ";
	}
	if(val==11)
	{
		//キャラクター表示
		bucyo.animation.CrossFade("chara_bucyo@speak",0.3f);
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="そ…そーなんか？\nよっしゃ！わかったわ！";
	}
	if(val==12)
	{
		//キャラクター表示
		minami.animation.CrossFade("chara_miko@fight",0.3f);
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="それにしてもミワ先輩…\n自分で負い目を感じてたんすね\nでもそのままでいいと思ってるのは\nよくないっすよー";
	}
	if(val==13)
	{
		//キャラクター表示
		bucyo.animation.CrossFade("chara_miko@fight",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="せやで！\nお前にはお前のええとこあるで！";
	}
	
	
	if(val==14)
	{
		nameflame.SetActive(false);
		nametext.text=string.Empty;
		speaktext.text="チーム参加者の合計所持キャラ数が\n力となる…魔の力を打ち破れ！\n\n　[ffff00]-クリアポイント　150Ｐ-";
	}
	
	
	
	if(val==15)
	{
		BGMplay(8);
		
		//キャラクター表示
		bucyo.animation.CrossFade("chara_homare@action01",0.3f);
		num02.SetActive(true);
		efe02.SetActive(true);
		// Sagiyama's total is the sum of five GacyaFlag counts, shown both on the number badge and
		// in the text.
		numtext02.text=(GacyaFlag.G_04
			+GacyaFlag.G_12
			+GacyaFlag.G_24
			+GacyaFlag.G_32
			+GacyaFlag.G_44).ToString();		
		speaktext.text="　サギヤマのトータルポイント\n\n　　　　　　　　[ffff00]"
			+(GacyaFlag.G_04
			+GacyaFlag.G_12
			+GacyaFlag.G_24
			+GacyaFlag.G_32
			+GacyaFlag.G_44).ToString();
	}
	if(val==16)
	{
		BGMplay(8);
		
		num03.SetActive(true);
		efe03.SetActive(true);
		// Minami's total uses a different set of five counts.
		numtext03.text=(GacyaFlag.G_37
			+GacyaFlag.G_39
			+GacyaFlag.G_49
			+GacyaFlag.G_58
			+GacyaFlag.G_63).ToString();
		//キャラクター表示
		minami.animation.CrossFade("chara_miko@god",0.3f);
		speaktext.text="　ミナミのトータルポイント\n\n　　　　　　　　[ffff00]"
			+(GacyaFlag.G_37
			+GacyaFlag.G_39
			+GacyaFlag.G_49
			+GacyaFlag.G_58
			+GacyaFlag.G_63).ToString();
	}
	
	// Team total adds all ten counts from steps 15 and 16; for example 80 and 70 give 150.
	if(val==17)
	speaktext.text="　全員のトータルポイント\n\n　　　　　　　　[ffff00]"
		+(GacyaFlag.G_04
		+GacyaFlag.G_12
		+GacyaFlag.G_24
		+GacyaFlag.G_32
		+GacyaFlag.G_44
		+GacyaFlag.G_37
		+GacyaFlag.G_39
		+GacyaFlag.G_49
		+GacyaFlag.G_58
		+GacyaFlag.G_63).ToString();
	
	
	// The else pairs with the inner if, so it applies only at step 18: a total of 150 or more goes
	// to 31, 149 or less to 21, and that block runs in this same call.
	if(val==18)
	if(
		GacyaFlag.G_04
		+GacyaFlag.G_12
		+GacyaFlag.G_24
		+GacyaFlag.G_32
		+GacyaFlag.G_44
		+GacyaFlag.G_37
		+GacyaFlag.G_39
		+GacyaFlag.G_49
		+GacyaFlag.G_58
		+GacyaFlag.G_63>=150
	)val=31;
	else val=21;
	
	
	// Failure result: hides all four number badges and shows the shortfall message.
	if(val==21)
	{
		num01.SetActive(false);
		num02.SetActive(false);
		num03.SetActive(false);
		num04.SetActive(false);
		
		//キャラクター表示
		bucyo.animation.CrossFade("chara_taromaru@action01",0.3f);
		minami.animation.CrossFade("chara_taromaru@action01",0.3f);
		speaktext.text="\n[ffff00]　　　クリアポイント不足…\n　　　　　　　撃破失敗！！";
	}
	
	if(val==22)
	{
		nameflame.SetActive(true);
		//キャラクター表示
		devil.animation.CrossFade("chara_miwa@action01",0.3f);
		nametext.text="[ffff00]ミワさん？";
		speaktext.text="ふひひひひひ…\nあまりめんどうかけないでくださいよ\nきひひひひ…";
	}
	
	
	// The dialogue box stays hidden through the 0.8 s wind-up and 1.0 s pause; val is set to 24
	// only after both waits, so step 24 appears 1.8 s after the tap without another one.
	if(val==23)
	{
		speak.SetActive(false);
		devil.animation.CrossFade("chara_devil@attack",0.3f);
		yield return new WaitForSeconds(0.8f);
		BOMB.SetActive(true);
		BGMplay(7);
		bucyo.animation.CrossFade("chara_miko@down02",0.3f);
		minami.animation.CrossFade("chara_miko@down02",0.3f);
		
		yield return new WaitForSeconds(1.0f);
		val=24;
	}
	
	if(val==24)
	{
		speak.SetActive(true);
		//キャラクター表示
		devil.animation.CrossFade("chara_miwa@action01",0.3f);
		nametext.text="[ffff00]ミワさん？";
		speaktext.text="ふふふ…\nああ……楽して私も力が欲しい…\n労せず楽しいことに出会いたいです\n…ふひひひひひぃ";
	}
	
	
	
	// Failure ending: the fadein tween is started, then gameend and BGM[9] follow 0.8 s later, and
	// Gacya_story loads after a further 2.5 s.
	if(val==25)
	{
		speak.SetActive(false);
		
		
		ef2=(TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		yield return new WaitForSeconds(0.8f);
		
		
		gameend.SetActive(true);
		BGMplay(9);
		yield return new WaitForSeconds(2.5f);
		Application.LoadLevel("Gacya_story");
	}

	
	
	
	// Success result: BGM2[2] replaces the second source's clip and all number badges are hidden.
	if(val==31)
	{
		BGM2play(2);
		num01.SetActive(false);
		num02.SetActive(false);
		num03.SetActive(false);
		num04.SetActive(false);
		speaktext.text="\n[ffff00]　　　クリアポイント達成！\n　　　　　　　撃破成功！！";
	}
	// Flash: fadein2 is shown and tweened forward for 0.4 s, then its tween is played in reverse
	// and the object hidden at once before the dialogue returns.
	if(val==32)
	{
		speak.SetActive(false);
		
		
		fadein2.SetActive(true);
		ef3=(TweenAlpha)fadein2.GetComponent(typeof(TweenAlpha));
		ef3.Play(true);
		yield return new WaitForSeconds(0.4f);
		ef3.Play(false);
		fadein2.SetActive(false);
		
		speak.SetActive(true);
		nameflame.SetActive(true);
		iTween.MoveTo(devil,new Vector3(0.15f,-1,1f),2f);
		devil.animation.CrossFade("chara_miko@down01",0.3f);
		nametext.text="[ffff00]ミワさん？";
		speaktext.text="ほひっ！？\nや～ら～れ～る～";
	}
	
	
	if(val==33)
	{
		nametext.text="[ffff00]ミワさん？";
		speaktext.text="……ぬふふふふふ\nわかってるんですよ\n持たない人間には努力が必要\n…そんなことくらい……";
	}
	
	// Devil and smoke are moved over 2 s by iTween; BGM[7] starts after 0.5 s and val becomes 35
	// after a further 2 s, so step 35 follows without a tap.
	if(val==34)
	{
		speak.SetActive(false);
		
		devil.animation.CrossFade("chara_miko@down02",0.3f);
		iTween.MoveTo(devil,new Vector3(0.15f,-1.8f,2.8f),2f);
		iTween.MoveTo(smoke,new Vector3(0.15f,-3,2.8f),2f);
		yield return new WaitForSeconds(0.5f);
		
		BGMplay(7);
		bucyo.animation.CrossFade("chara_taromaru@action01",0.3f);
		minami.animation.CrossFade("chara_taromaru@action01",0.3f);
		
		yield return new WaitForSeconds(2.0f);
		val=35;
	}
	
	if(val==35)
	{
		speak.SetActive(true);
		
		// Switches the second source to BGM2[1] and hides the smoke shown since step 4.
		BGM2play(1);
		smoke.SetActive(false);
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="ミカズ…\n難儀なやっちゃなぁ…";
	}
	if(val==36)
	{
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="ミワ先輩はオカ研の\n部長してくれたり\n熱心に部活に打ち込んだりと\n色々努力家だと思うんすけど…";
	}
	if(val==37)
	{
		bucyo.animation.CrossFade("chara_bucyo@speak",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="せやなー小さい頃からミカズは\n自分で色々調べとるし\n自分の目で確かめるために\nよう出かけるしな";
	}
	if(val==38)
	{
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		minami.animation.CrossFade("chara_miko@think",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="おそらくは成果を出せない自分に\n負い目というか努力不足…\n情けなさや焦りを感じてた\n…そんなところだと思うっす";
	}
	if(val==39)
	{
		bucyo.animation.CrossFade("chara_bucyo@think",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="あー…君らの活動って\n成果出にくいもんなぁ\n…不憫やなぁ";
	}
	if(val==40)
	{
		bucyo.animation.CrossFade("chara_bucyo@idel",0.3f);
		minami.animation.CrossFade("chara_minami@speak",0.3f);
		nametext.text="[ffff00]ミナミちゃん";
		speaktext.text="サギヤマ部長さん\nこれからもミワ先輩を\nよろしくお願いするっす";
	}
	if(val==41)
	{
		bucyo.animation.CrossFade("chara_bucyo@speak",0.3f);
		minami.animation.CrossFade("chara_minami@idel",0.3f);
		nametext.text="[ffff00]サギヤマ部長";
		speaktext.text="ミナミちゃんもな\nミカズとよろしくしたってや";
	}
	
	
	
	// Starts the fadein fade but keeps the dialogue box up for the closing narration of steps 42
	// to 44.
	if(val==42)
	{
		nametext.text=string.Empty;
		nameflame.SetActive(false);
		ef2=(TweenAlpha)fadein.GetComponent(typeof(TweenAlpha));
		ef2.Play(true);
		fadein.SetActive(true);
		speaktext.text="ミワの中にあった怠惰の心を\n映しだした存在を倒した…。\n彼らは元の世界へと帰れるだろう…。";
	}
	if(val==43)
	speaktext.text="自分の自分に対する価値観\n不満や焦燥感などからくる\n私は今のままでいいのだろうか…？\nもっと頑張れるのではないか…？";
	
	if(val==44)
	speaktext.text="そういう弱さは自分で解決しにくい…\nそんな時に救ってくれるのは\nまわりの人間なのだろう…。";
	
	// Clear ending: gameclear and BGM[6], then Gacya_story loads after 3 s.
	if(val==45)
	{
		speak.SetActive(false);
		gameclear.SetActive(true);
		BGMplay(6);
		
		yield return new WaitForSeconds(3.0f);
		Application.LoadLevel("Gacya_story");
	}
	
}//ここまで


//サウンドオンオフ
public void SoundONOFF()
{
	//シーンのBGM再生、停止処理
	if(StageSaveFlag.soundONOFF==0)
	{
		// The shared flag is written first so Update and Start read 1; mute plus Stop keeps
		// BGMONOFF silent even if its clip is started again.
		StageSaveFlag.soundONOFF=1;
		BGMONOFF.mute = true;
		BGMONOFF.Stop();
		BGMBASE.SetActive(false);
		BGMicon_onoff.spriteName="icon_sound-";
		print("off");
	}
	else
	{
		// Switching on reverses each of those steps, and Play restarts BGMONOFF after the earlier
		// Stop.
		BGMBASE.SetActive(true);
		StageSaveFlag.soundONOFF=0;
		BGMONOFF.mute = false;
		BGMONOFF.Play();
		BGMicon_onoff.spriteName="icon_sound";
		print("on");
	}

}


/// <summary>
/// Stores GacyaFlag.money in PlayerPrefs under the key shown as soon as the panel opens, so the
/// amount is written whether the player then confirms or cancels.
/// </summary>
public void Shutdown()
{
	lastmessage.SetActive(true);
	PlayerPrefs.SetInt("「金」",GacyaFlag.money);
	BGMplay(0);
}

/// <summary>
/// Confirming leaves the cutscene for Gacya_story without touching val.
/// </summary>
public void Select_OK()
{
	Application.LoadLevel("Gacya_story");
}
/// <summary>
/// Cancelling plays BGM[1] and hides the panel; the cutscene step is unchanged.
/// </summary>
public void Select_NO()
{
	BGMplay(1);
	lastmessage.SetActive(false);
}


/// <summary>
/// Assigning a new clip replaces whatever audioSource was playing, so sounds on this source cut
/// each other off; an index outside BGM throws IndexOutOfRangeException.
/// </summary>
public void BGMplay(int BGMno)
{
	audioSource.clip = BGM[BGMno];
	audioSource.Play();
}
/// <summary>
/// Same as BGMplay but on audioSource2 with the BGM2 array, so story music there is not cut off by
/// the per-tap sound.
/// </summary>
public void BGM2play(int BGMno)
{
	audioSource2.clip = BGM2[BGMno];
	audioSource2.Play();
}


/// <summary>
/// Resets the step counter so the next speaknext call shows step 1 again; objects and animations
/// changed by earlier steps are left as they are.
/// </summary>
public void Main(){val=0;}
}
