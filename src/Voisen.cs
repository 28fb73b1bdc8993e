/*
 * While the mouse is held on this object it shows effWater and loops audio_xanuoc if sound is on;
 * releasing hides the effect and stops the source. ActiveVoisen calls GetLocal and Active on
 * sibling components.
 */
using UnityEngine;

public class Voisen : MonoBehaviour
{
    public AudioClip audio_xanuoc;
    public GameObject effWater;
	void Start ()
	{

	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

    void ActiveVoisen()
    {
        GetComponent<GetLocalPosToUseDrap>().GetLocal();
        GetComponent<ActiveToPlay>().Active();
    }

    void OnMouseDown()
    {
        // A paused game ignores the press, but OnMouseUp still runs on release.
        if (Time.timeScale == 0)
        {
            return;
        }
        effWater.SetActive(true);
        PlayAudio();
    }

    void OnMouseUp()
    {
        effWater.SetActive(false);
        audio.Stop();
    }

    public void PlayAudio()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_xanuoc != null)
        {
            audio.clip = audio_xanuoc;
            audio.volume = 1f;
            audio.loop = true;
            audio.Play();
        }
    }
}
