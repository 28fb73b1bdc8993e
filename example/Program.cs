// The host's part for the game's first scene: builds the splash objects as the scene would, plays
// 5 s, then presses the sound button.
using System;
using UnityEngine;

static class Program
{
	static void Main()
	{
		GameObject cam = new GameObject("Main Camera");
		// Camera.main looks up its camera by this tag.
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();

		GameObject bg = new GameObject("BG");
		Sound sound = bg.AddComponent<Sound>();
		// This is the first AudioSource already on BG; audioBG and audioClick are added after it,
		// so each field names its own source.
		sound.audio_NPT = sound.audio;
		sound.audio_NPT.clip = new AudioClip("intro", 3f);
		sound.audioBG = bg.AddComponent<AudioSource>();
		sound.audioBG.clip = new AudioClip("music", 60f);
		sound.audioBG.loop = true;
		sound.audioClick = bg.AddComponent<AudioSource>();
		sound.audioClick.clip = new AudioClip("click", 0.2f);

		// Five seconds are 300 frames of 1/60 s.
		Engine.Run(5f);
		Console.WriteLine("level: " + Application.loadedLevelName + ", music playing: " + sound.audioBG.isPlaying);

		GameObject button = new GameObject("BtSound");
		button.AddComponent<SpriteRenderer>();
		button.AddComponent<SoundSetting>();
		TweenPress press = button.AddComponent<TweenPress>();
		press.EnableCallback = true;
		press.OJCallback = button;
		press.MessageCallback = "Setting";
		press.timeEff = 0.1f;
		press.PlaySoundClick = true;
		// Six frames, so the new button's scripts have had Start and Update before the press
		// arrives.
		Engine.Run(0.1f);
		// Unity sends this message on a mouse-up over the object that took the press; here it is
		// sent by hand.
		button.SendMessage("OnMouseUpAsButton");
		Engine.Run(0.5f);
		Console.WriteLine("IsSound: " + PlayerPrefs.GetInt("IsSound") + ", music playing: " + sound.audioBG.isPlaying);
	}
}
