/*
 * Checks the splash's background sound object, the touch sparkle, the sound toggle button and the
 * step sounds, and that a saved IsSound of 1 mutes all of them without stopping the flow. Timings
 * follow the clips Bg and Screen make: a 3 s intro, and 1 s for every other clip.
 */
using UnityEngine;
using Xunit;

public class SoundTests : SceneTest
{
	[Fact]
	public void Splash_PlaysIntroThenMusicAndLoadsHomeKeepingBG()
	{
		Sound sound = Bg();
		GameObject splash = new GameObject("Splash");
		// At 1 s the intro plays with no music; by 5 s Home is loaded, music plays, and BG
		// survives while Splash is destroyed.
		Engine.Run(1f);
		Assert.True(Plays(sound.audio_NPT, "intro"));
		Assert.False(sound.audioBG.isPlaying);
		Engine.Run(4f);
		Assert.Equal("Home", Application.loadedLevelName);
		Assert.True(sound.audioBG.isPlaying);
		Assert.Same(sound.gameObject, GameObject.Find("BG"));
		Assert.True(Gone(splash));
	}

	[Fact]
	public void TouchSparkle_ClonedAtPressedPointButNotWhilePaused()
	{
		Camera();
		Sound sound = Bg();
		sound.particlesTouch = Prefab("Sparkle");
		// The clone lands at the pressed point with z set to 0; while paused, no clone is made.
		Engine.MouseDown(new Vector3(3f, 4f, -10f));
		Engine.Run(Frame);
		GameObject sparkle = GameObject.Find("Sparkle(Clone)");
		Assert.Equal(new Vector3(3f, 4f, 0f), sparkle.transform.position);

		UnityEngine.Object.Destroy(sparkle);
		Time.timeScale = 0f;
		Engine.MouseDown(new Vector3(1f, 1f, 0f));
		Engine.Run(Frame);
		Assert.Null(GameObject.Find("Sparkle(Clone)"));
	}

	[Fact]
	public void SoundButton_TogglesIsSoundIconAndMusic()
	{
		Sound sound = Bg();
		sound.audioBG.Play();
		Sprite on = Img(), off = Img();
		GameObject button = new GameObject("BtSound");
		SpriteRenderer icon = button.AddComponent<SpriteRenderer>();
		SoundSetting setting = button.AddComponent<SoundSetting>();
		setting.sprite_music = on;
		setting.sprite_nomusic = off;
		TweenPress press = button.AddComponent<TweenPress>();
		press.EnableCallback = true;
		press.OJCallback = button;
		press.MessageCallback = "Setting";
		press.timeEff = 0.1f;
		Engine.Run(Frame);
		Assert.Same(on, icon.sprite);

		// TweenPress calls Setting after its 0.1 s press effect; IsSound 1 means muted, so the off
		// icon shows and music stops.
		button.SendMessage("OnMouseUpAsButton");
		Engine.Run(0.3f);
		Assert.Equal(1, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(off, icon.sprite);
		Assert.False(sound.audioBG.isPlaying);

		button.SendMessage("OnMouseUpAsButton");
		Engine.Run(0.3f);
		Assert.Equal(0, PlayerPrefs.GetInt("IsSound"));
		Assert.Same(on, icon.sprite);
		Assert.True(sound.audioBG.isPlaying);

		// Start shows the saved state.
		PlayerPrefs.SetInt("IsSound", 1);
		GameObject other = new GameObject("BtSound2");
		SpriteRenderer otherIcon = other.AddComponent<SpriteRenderer>();
		other.AddComponent<SoundSetting>().sprite_nomusic = off;
		Engine.Run(Frame);
		Assert.Same(off, otherIcon.sprite);
	}

	[Fact]
	public void SharedSounds_SwitchMusicAndPlayClicks()
	{
		Sound sound = Bg();
		sound.SetMusicBG(1);
		Assert.True(Plays(sound.audioBG, "music1"));
		sound.PlayAudioClick();
		Assert.True(sound.audioClick.isPlaying);
		sound.PlayAudioBeautyful();
		Assert.True(sound.audio_beatuful.isPlaying);
	}

	[Fact]
	public void StepSounds_StartDoneLoopAndStop()
	{
		SoundEffect se = Screen();
		se.audio_start = Clip("start");
		se.audio_drink = Clip("drink");
		Engine.Run(Frame);
		Assert.True(Plays(se.audio, "start"));
		// A done request while start still plays is ignored; after start's 1 s clip it plays done.
		se.PlayAudioFinishAction();
		Assert.True(Plays(se.audio, "start"));

		Engine.Run(1f);
		se.PlayAudioFinishAction();
		Assert.True(Plays(se.audio, "done"));

		se.PlayAudioDrink();
		// Drink still plays 5 s later, well past its 1 s clip.
		Engine.Run(5f);
		Assert.True(Plays(se.audio, "drink"));
		se.StopAudioEffect();
		Assert.False(se.audio.isPlaying);
	}

	[Fact]
	public void SoundOff_NothingPlaysButTheStepsGoOn()
	{
		PlayerPrefs.SetInt("IsSound", 1);
		Sound sound = Bg();
		SoundEffect se = Screen();
		se.audio_start = Clip("start");
		GameObject popup = new GameObject("Popup");
		ShowPopup voice = popup.AddComponent<ShowPopup>();
		voice.audio_popup = Clip("voice");
		voice.OJReceiveMess = Hidden("Next");
		// With sound off the popup still activates OJReceiveMess and the splash still loads Home.
		Engine.Run(1f);
		Assert.False(sound.audio_NPT.isPlaying || se.audio.isPlaying || voice.audio.isPlaying);
		Assert.True(voice.OJReceiveMess.activeSelf);
		Engine.Run(4f);
		Assert.Equal("Home", Application.loadedLevelName);
		Assert.False(sound.audioBG.isPlaying);

		sound.SetMusicBG(1);
		sound.PlayAudioClick();
		sound.PlayAudioBeautyful();
		// While muted, SetMusicBG still swaps the clip but nothing plays.
		Assert.Same(sound.soundBG[1], sound.audioBG.clip);
		Assert.False(sound.audioBG.isPlaying || sound.audioClick.isPlaying || sound.audio_beatuful.isPlaying);
	}
}
