/*
 * Runs a timed popup sequence. After timeDelayPlaySound seconds it shows MouthSpeak and plays the
 * first clip, then either plays a second clip after time seconds or closes. Closing hides
 * MouthSpeak, stops the source, activates OJReceiveMess and sends it the mess method name. Clips
 * play only when the IsSound preference is 0, but the timing chain runs either way.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class ShowPopup : MonoBehaviour
{
    public int timeDelayPlaySound;
	
	public AudioClip audio_popup;
	public AudioClip audio_popup2;
	public float time;  
	public float time2;  
	
	// message
	public GameObject OJReceiveMess;
	public string mess;

	public GameObject MouthSpeak;

	void Start ()
	{
        // The delay is an int, so it is always a whole number of seconds.
        Invoke("PlayAudio", timeDelayPlaySound);
	}

    void PlayAudio()
    {
		if(MouthSpeak!=null){
			MouthSpeak.SetActive(true);
		}
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_popup != null)
        {
            audio.clip = audio_popup;
            audio.loop = false;
            audio.Play();
        }

		// With no second clip, time is the close delay; otherwise time is the gap before the
		// second clip and time2 is the delay before closing.
		if (audio_popup2 == null)
		{
			Invoke ("ClosePopup", time);
		}
		else
		{
			Invoke ("PlayAudio2", time);
		}
    }


    void PlayAudio2()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_popup2 != null)
        {
            audio.clip = audio_popup2;
            audio.loop = false;
            audio.Play();
        }
		Invoke ("ClosePopup", time2);
    }

    void ClosePopup()
    {
		if(MouthSpeak!=null){
			MouthSpeak.SetActive(false);
		}
        audio.Stop();
        Next();
    }

    void Next()
    {
		if(OJReceiveMess!=null){
			OJReceiveMess.SetActive(true);
			if(mess!=null && mess!=string.Empty){
				OJReceiveMess.SendMessage(mess,SendMessageOptions.DontRequireReceiver);
			}
		}
    }

	// Update is called once per frame
	void Update ()
	{
	
	}
}
