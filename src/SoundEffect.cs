/*
 * Plays one-shot and looping sound effects through this object's single AudioSource, each only
 * when the IsSound preference is 0 and its clip is assigned. Setting a new clip cuts off whatever
 * was playing. The exception is PlayAudioFinishAction, which picks a random audio_DoneAction clip
 * and skips playing while the source is busy. Eat, drink and Xanuoc loop until StopAudioEffect or
 * another clip replaces them, and the start clip plays in Start.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class SoundEffect : MonoBehaviour {

	public AudioClip audio_start;
	public AudioClip audio_Finish;
    public AudioClip audio_xanuoc;

    public AudioClip audio_Cap;
    public AudioClip audio_star1;
    public AudioClip audio_star2;
    public AudioClip audio_eat;
    public AudioClip audio_drink;
    public AudioClip audio_CapSucess;

    public AudioClip[] audio_DoneAction;


    public bool ShowBanner;
    void Awake()
    {
       
    }

    /// <summary>
    /// Unlike the other methods here, this ignores the IsSound preference and does not check the
    /// clip for null.
    /// </summary>
    public void PlayAudioStep(AudioClip a, bool loop)
    {
        audio.clip = a;
        audio.volume = 1f;
        audio.loop = loop;
        audio.Play();
    }

	// Use this for initialization
	void Start () {
        PlayAudioStart();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void PlayAudioStart()
    {
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_start!=null)
		{
			audio.clip = audio_start;
			audio.volume = 1f;
			audio.loop = false;
			audio.Play ();
		}
    }

    public void PlayAudioStar1()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_star1 != null)
        {
            audio.clip = audio_star1;
            audio.volume = 1f;
            audio.loop = false;
            audio.Play();
        }
    }

    public void PlayAudioStar2()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_star2 != null)
        {
            audio.clip = audio_star2;
            audio.volume = 1f;
            audio.loop = false;
            audio.Play();
        }
    }

    public void PlayAudioCap()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_Cap != null)
        {
            audio.clip = audio_Cap;
            audio.volume = 1f;
            audio.loop = false;
            audio.Play();
        }
    }

    public void PlayAudioEat()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_eat != null)
        {
            audio.clip = audio_eat;
            audio.volume = 1f;
            audio.loop = true;
            audio.Play();
        }
    }

    public void PlayAudioDrink()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_drink != null)
        {
            audio.clip = audio_drink;
            audio.volume = 1f;
            audio.loop = true;
            audio.Play();
        }
    }

    public void PlayAudioXanuoc()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_xanuoc != null)
        {
            audio.clip = audio_xanuoc;
            audio.volume = 1f;
            audio.loop = true;
            audio.Play();
        }
    }

    public void PlayAudioCapSucess()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_CapSucess != null)
        {
            audio.clip = audio_CapSucess;
            audio.volume = 1f;
            audio.loop = false;
            audio.Play();
        }
    }

    public void PlayAudioFinishScreen()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_Finish != null)
        {
            audio.clip = audio_Finish;
            audio.volume = 1f;
            audio.loop = false;
            audio.Play();
        }
    }

    public void PlayAudioFinishAction()
    {
        // The int overload of Random.Range excludes the upper bound, so the index is 0 to
        // Length-1. The index is drawn before the sound check, and an empty array gives 0, which
        // the index access then rejects.
        int random = Random.Range(0, audio_DoneAction.Length);

        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_DoneAction[random] != null)
        {
            // While another clip is still playing, this sound is dropped rather than queued, so
            // the running clip is not cut off.
            if (!audio.isPlaying)
            {
                audio.clip = audio_DoneAction[random];
                audio.volume = 1f;
                audio.loop = false;
                audio.Play();
            }
        }
    }

    public void StopAudioEffect()
    {
        // Stops whatever is on the source, including the looping eat, drink and Xanuoc sounds.
        audio.Stop();
    }
}
