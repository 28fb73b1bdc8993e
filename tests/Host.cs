using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: tests run one at a time, each from an empty scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class SceneTest
{
	protected const float Frame = Engine.FrameTime;

	protected SceneTest()
	{
		Engine.Reset();
	}

	protected static AudioClip Clip(string name, float length = 1f)
	{
		return new AudioClip(name, length);
	}

	protected static Sprite Img(int size = 4)
	{
		return Sprite.Create(new Texture2D(size, size), new Rect(0, 0, size, size), new Vector2(0.5f, 0.5f));
	}

	protected static GameObject Hidden(string name)
	{
		GameObject go = new GameObject(name);
		go.SetActive(false);
		return go;
	}

	protected static GameObject Prefab(string name)
	{
		return Engine.Prefab(new GameObject(name));
	}

	protected static bool Plays(AudioSource source, string clip)
	{
		return source.isPlaying && source.clip.name == clip;
	}

	// "BG" of the splash scene, with its sources; the intro source is the one Sound requires.
	protected static Sound Bg()
	{
		GameObject bg = new GameObject("BG");
		Sound sound = bg.AddComponent<Sound>();
		sound.audio_NPT = sound.audio;
		sound.audio_NPT.clip = Clip("intro", 3f);
		sound.audioBG = bg.AddComponent<AudioSource>();
		sound.audioBG.clip = Clip("music0");
		sound.audioBG.loop = true;
		sound.soundBG = new AudioClip[] { Clip("music0"), Clip("music1") };
		sound.audioClick = bg.AddComponent<AudioSource>();
		sound.audioClick.clip = Clip("click");
		sound.audio_beatuful = bg.AddComponent<AudioSource>();
		sound.audio_beatuful.clip = Clip("beautiful");
		return sound;
	}

	// "BGScreen" with the step sounds; its done-action clip is "done".
	protected static SoundEffect Screen()
	{
		SoundEffect se = new GameObject("BGScreen").AddComponent<SoundEffect>();
		se.audio_DoneAction = new AudioClip[] { Clip("done") };
		return se;
	}

	protected static void Camera()
	{
		GameObject cam = new GameObject("Main Camera");
		cam.tag = "MainCamera";
		cam.AddComponent<Camera>();
	}

	// A tool that the player drags, at home at pos.
	protected static DrapItem Tool(string name, Vector3 pos)
	{
		GameObject go = new GameObject(name);
		go.transform.position = pos;
		go.AddComponent<BoxCollider2D>();
		go.AddComponent<ActiveToPlay>();
		return go.AddComponent<DrapItem>();
	}

	// An item that waits: not playable until ActiveToPlay.Active.
	protected static DrapItem Waiting(string name)
	{
		DrapItem item = Tool(name, new Vector3(9f, 9f, 0f));
		item.collider2D.enabled = false;
		return item;
	}

	protected static SpriteRenderer Layer(string name, float alpha)
	{
		GameObject go = new GameObject(name);
		go.AddComponent<BoxCollider2D>();
		SpriteRenderer render = go.AddComponent<SpriteRenderer>();
		render.color = new Color(1f, 1f, 1f, alpha);
		return render;
	}

	// The engine's physics: the trigger touches other once a frame until done, or 200 frames.
	protected static void Stay(GameObject trigger, Component other, Func<bool> done)
	{
		for (int i = 0; i < 200 && !done(); i++)
		{
			trigger.SendMessage("OnTriggerStay2D", other.GetComponent<Collider2D>());
			Engine.Run(Frame);
		}
	}

	// The engine's input: mouse messages reach an object only while its collider is on.
	protected static void Mouse(GameObject go, string message)
	{
		if (go.GetComponent<Collider2D>().enabled)
		{
			go.SendMessage(message, SendMessageOptions.DontRequireReceiver);
		}
	}

	protected static string Printed(Action action)
	{
		TextWriter before = Console.Out;
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		try
		{
			action();
		}
		finally
		{
			Console.SetOut(before);
		}
		return output.ToString();
	}

	protected static bool Gone(UnityEngine.Object obj)
	{
		return obj == null;
	}
}
