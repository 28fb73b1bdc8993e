/*
 * Scene tests for the game's buttons, popups, slides and item spawners. Each test builds its
 * objects in code, drives them with SendMessage and Engine.Run, and checks transforms, active
 * flags, PlayerPrefs and the loaded level name. Run plays frames of 1/60 s, and tweens and Invoke
 * timers move on that same clock, so each number of seconds passed to it is picked to land on or
 * just past a tween's end or a timer's due time. Prefab fields are filled in before cloning,
 * because Instantiate copies public fields into each clone before the clone's Awake runs.
 */
using System.Linq;
using Holoville.HOTween;
using UnityEngine;
using Xunit;

public class ButtonTests : SceneTest
{
	[Fact]
	public void ButtonPress_TweensClicksAndCallsBackOnceUnlessPaused()
	{
		Sound sound = Bg();
		GameObject help = new GameObject("Help");
		GameObject button = new GameObject("BtChar1");
		button.AddComponent<SelectChar>();
		TweenPress press = button.AddComponent<TweenPress>();
		press.EnableCallback = true;
		press.OJCallback = button;
		press.MessageCallback = "Char2";
		press.timeEff = 0.1f;
		press.PlaySoundClick = true;
		press.myHelp = help;

		// While the game is paused, the press must leave the help showing.
		Time.timeScale = 0f;
		button.SendMessage("OnMouseUpAsButton");
		Assert.True(help.activeSelf);
		Time.timeScale = 1f;

		button.SendMessage("OnMouseUpAsButton");
		Assert.True(sound.audioClick.isPlaying);
		Assert.False(help.activeSelf);
		// timeEff 0.1 is 6 frames. The first press ends at scale 0.8 with no level loaded, so the
		// callback has not run yet.
		Engine.Run(0.1f);
		Assert.Equal(new Vector3(0.8f, 0.8f, 1f), button.transform.localScale);
		Assert.Equal(string.Empty, Application.loadedLevelName);

		button.SendMessage("OnMouseUpAsButton");
		Engine.Run(0.1f);
		// The second press runs the Char2 callback, which saves 1 and loads SelectLevel, and the
		// scale is back at 1.
		Assert.Equal("SelectLevel", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Mauda_Character"));
		Assert.Equal(new Vector3(1f, 1f, 1f), button.transform.localScale);
	}

	[Fact]
	public void CharacterSelect_SavesTheCharacterAndLoadsSelectLevel()
	{
		for (int i = 0; i < 3; i++)
		{
			// Each load takes the old scene away; the select screen is built again.
			Application.loadedLevelName = string.Empty;
			new GameObject("SelectChar").AddComponent<SelectChar>().gameObject.SendMessage("Char" + (i + 1));
			// For i = 0 the message is Char1 and the saved value is 0, so the index is one below
			// the number in the message.
			Assert.Equal(i, PlayerPrefs.GetInt("Mauda_Character"));
			Assert.Equal("SelectLevel", Application.loadedLevelName);
		}
	}

	[Fact]
	public void VoicePopup_SpeaksBothClipsThenHandsOn()
	{
		GameObject mouth = Hidden("Mouth");
		GameObject receiver = Hidden("SelectChar");
		receiver.AddComponent<SelectChar>();
		ShowPopup popup = new GameObject("Popup").AddComponent<ShowPopup>();
		popup.timeDelayPlaySound = 1;
		popup.audio_popup = Clip("voice1", 2f);
		popup.audio_popup2 = Clip("voice2", 2f);
		popup.time = 2f;
		popup.time2 = 1.5f;
		popup.MouthSpeak = mouth;
		popup.OJReceiveMess = receiver;
		popup.mess = "Char3";

		// The checks fall at 1 s (voice1, after the delay), at 3 s (voice2, after time 2) and at
		// 4.5 s (closed, after time2 1.5).
		Engine.Run(1f);
		Assert.True(mouth.activeSelf);
		Assert.True(Plays(popup.audio, "voice1"));
		Engine.Run(2f);
		Assert.True(Plays(popup.audio, "voice2"));
		Engine.Run(1.5f);
		Assert.False(mouth.activeSelf);
		// At 4.5 s, a voice2 started at 3 s would still run until 5 s, so this check expects the
		// source to have been stopped.
		Assert.False(popup.audio.isPlaying);
		Assert.True(receiver.activeSelf);
		// 2 can only be saved if Char3 reached SelectChar, and Send delivers only to objects
		// active in the hierarchy, so the receiver has to be shown first.
		Assert.Equal(2, PlayerPrefs.GetInt("Mauda_Character"));
	}

	[Fact]
	public void SlideMoves_ToNewPositionBackAndDestroyed()
	{
		GameObject group = new GameObject("Gr");
		group.transform.position = new Vector3(1f, 0f, 0f);
		TweenManager slide = group.AddComponent<TweenManager>();
		slide.posNew = new Vector3(-5f, 0f, 0f);
		slide.TimeMove = 0.5f;
		slide.easeType = EaseType.Linear;
		slide.PlaySoundMoveTo = true;
		slide.audio_moveto = Clip("to");
		slide.PlaySoundMoveBack = true;
		slide.audio_moveback = Clip("back");

		slide.MoveToNewPosition(false);
		Assert.True(Plays(slide.audio, "to"));
		Engine.Run(0.25f);
		// The move is linear from x 1 to -5 over 0.5 s, so after 0.25 s x is 1 + (-5 - 1) × 0.5 =
		// -2, checked to 3 decimals.
		Assert.Equal(-2f, group.transform.localPosition.x, 3);
		Engine.Run(0.25f);
		Assert.Equal(slide.posNew, group.transform.localPosition);

		slide.MoveBackPositionDefault(true);
		Assert.True(Plays(slide.audio, "back"));
		Engine.Run(0.5f);
		Assert.True(Gone(group));

		// Under an offset parent, SetPositionDefault puts the slide back at its start spot.
		GameObject icons = new GameObject("Icons");
		icons.transform.parent = new GameObject("Bar").transform;
		icons.transform.parent.position = new Vector3(10f, 0f, 0f);
		// With Bar at x 10, local 1 is world 11, so the check below tells a local restore apart
		// from a world one.
		icons.transform.localPosition = new Vector3(1f, 0f, 0f);
		TweenManager bar = icons.AddComponent<TweenManager>();
		bar.posNew = new Vector3(-5f, 0f, 0f);
		bar.TimeMove = 0.5f;
		bar.MoveToNewPosition(false);
		Engine.Run(0.5f);
		bar.SetPositionDefault();
		Assert.Equal(new Vector3(1f, 0f, 0f), icons.transform.localPosition);

		Transform target = new GameObject("Target").transform;
		target.position = new Vector3(2f, 3f, 0f);
		GameObject scroll = Hidden("Scroll");
		TweenScrollEff eff = scroll.AddComponent<TweenScrollEff>();
		eff.Target = target;
		eff.TimeSroll = 0.5f;
		scroll.SetActive(true);
		// 36 frames, past the 30 that TimeSroll 0.5 takes. The fields were set while Scroll was
		// hidden, so its Awake and OnEnable see them on SetActive(true).
		Engine.Run(0.6f);
		Assert.Equal(target.position, scroll.transform.position);
	}

	[Fact]
	public void EffectLayer_SortedAndDestroyedAfterItsLife()
	{
		GameObject eff = Prefab("Eff");
		eff.AddComponent<SpriteRenderer>();
		SortingLayer sorting = eff.AddComponent<SortingLayer>();
		sorting.IsSortLayer = true;
		sorting.layer = 5;
		sorting.layerName = string.Empty;
		sorting.IsDestroy = true;
		sorting.timeLife = 1f;

		// The checks come before any frame, so the sorting must already be applied when the clone
		// wakes inside Instantiate. An empty layerName comes out as Particle.
		GameObject clone = (GameObject)UnityEngine.Object.Instantiate(eff, new Vector3(1f, 1f, 0f), Quaternion.identity);
		Assert.Equal(5, clone.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Equal("Particle", clone.GetComponent<SpriteRenderer>().sortingLayerName);
		sorting.layerName = "Top";
		GameObject top = (GameObject)UnityEngine.Object.Instantiate(eff, new Vector3(1f, 1f, 0f), Quaternion.identity);
		Assert.Equal("Top", top.GetComponent<SpriteRenderer>().sortingLayerName);
		Engine.Run(0.9f);
		Assert.False(Gone(clone));
		// 54 frames leave the clone alive; 6 more reach 60 frames, which is the 1 s timeLife.
		Engine.Run(0.1f);
		Assert.True(Gone(clone));
	}

	[Fact]
	public void MakeUpPanels_ExactlyOneShownAndBackShowsIcons()
	{
		GameObject controller = Hidden("ControlShow4");
		ControlShow4 show = controller.AddComponent<ControlShow4>();
		show.BTShow = new GameObject("BTShow");
		show.Canvas = new GameObject("Canvas");
		show.Gr_Icon = new GameObject("Gr_Icon");
		string[] names = { "Mat", "Mimat", "Phanma", "Sonmoi", "Phanmat", "Longmay" };
		GameObject[] panels = names.Select(n => new GameObject("Panel_" + n)).ToArray();
		show.Panel_Mat = panels[0];
		show.Panel_Mimat = panels[1];
		show.Panel_Phanma = panels[2];
		show.Panel_Sonmoi = panels[3];
		show.Panel_Phanmat = panels[4];
		show.Panel_Longmay = panels[5];
		// The controller is shown only after every field is set, because Awake and OnEnable run on
		// its first activation and messages don't reach it while it is hidden.
		controller.SetActive(true);

		for (int i = 0; i < names.Length; i++)
		{
			controller.SendMessage("ShowPanel_" + names[i]);
			// Where keeps only the shown panels, so equality with a one-element array means
			// exactly panels[i] is shown.
			Assert.Equal(new[] { panels[i] }, panels.Where(p => p.activeSelf));
			Assert.True(show.BTShow.activeSelf && show.Canvas.activeSelf);
			Assert.False(show.Gr_Icon.activeSelf);
		}
		show.ShowGrIcon();
		Assert.DoesNotContain(panels, p => p.activeSelf);
		Assert.True(show.Gr_Icon.activeSelf);
		Assert.False(show.BTShow.activeSelf);
	}

	[Fact]
	public void PickClothes_CloneAtTheButtonWithItsSpriteAndIndex()
	{
		GameObject ao = Prefab("Ao");
		ao.SetActive(false);
		ao.AddComponent<SpriteRenderer>();
		ao.AddComponent<Quanao>();
		GameObject button = new GameObject("BtAo");
		button.transform.position = new Vector3(2f, 3f, 0f);
		CreatAoPrefab creat = button.AddComponent<CreatAoPrefab>();
		creat.Prefab = ao;
		creat.Image = Img();
		creat.index = 4;

		button.SendMessage("CreatClone");
		// The prefab is inactive and Instantiate copies that state, while Find skips inactive
		// objects, so the clone is found only if CreatClone shows it.
		GameObject clone = GameObject.Find("Ao(Clone)");
		Assert.Equal(button.transform.position, clone.transform.position);
		Assert.Same(creat.Image, clone.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(4, clone.GetComponent<Quanao>().indexChange);
	}

	[Fact]
	public void Feeding_OneFoodAtATimeWaterKeepsItsSprite()
	{
		ControlEat eat = new GameObject("ControlEat").AddComponent<ControlEat>();
		GameObject food = Prefab("Food");
		food.tag = "Food";
		food.SetActive(false);
		Sprite water = Img();
		food.AddComponent<SpriteRenderer>().sprite = water;
		GameObject apple = new GameObject("Apple");
		CreatHoaqua creat = apple.AddComponent<CreatHoaqua>();
		creat.HoaquaPrefab = food;
		creat.Image = Img();
		creat.ControlEat = eat;

		apple.SendMessage("CreatHoaquaClone");
		apple.SendMessage("CreatHoaquaClone");
		GameObject[] clones = GameObject.FindGameObjectsWithTag("Food");
		Assert.Single(clones);
		Assert.Same(creat.Image, clones[0].GetComponent<SpriteRenderer>().sprite);

		eat.IsEatting = false;
		creat.IsWater = true;
		// Destroy acts at once, so the old food is out of the scene before the next call.
		UnityEngine.Object.Destroy(clones[0]);
		apple.SendMessage("CreatHoaquaClone");
		Assert.Same(water, GameObject.FindGameObjectWithTag("Food").GetComponent<SpriteRenderer>().sprite);
	}
}
