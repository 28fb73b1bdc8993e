/*
 * Audio hub that persists across scene loads. On start it plays audio_NPT, then after 5 seconds
 * starts the background music and loads the Home scene. Other scripts call its methods for click,
 * beauty and background sounds, each gated on the IsSound preference being 0. Every mouse press,
 * unless timeScale is 0, spawns particlesTouch at the pressed world point.
 */
using UnityEngine;

[RequireComponent(typeof(AudioSource))]
public class Sound : MonoBehaviour {

	// BG music
	public AudioSource audioBG;
	public AudioClip[] soundBG;

	public AudioSource audioClick;
    public AudioSource audio_NPT;
    public AudioSource audio_beatuful;
    public GameObject particlesTouch;

	private int currentIndex;
    
    void Awake()
    {
        // Keeps this object and its touch effect alive after NextScreen loads Home.
        DontDestroyOnLoad(gameObject);
    }

	void Start () {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audio_NPT!=null)
        {
            audio_NPT.Play();
        }
        Invoke("NextScreen", 5f);
	}

    void NextScreen()
    {
        PlayAudioBG();
        Application.LoadLevel("Home");
    }

    void Update()
    {
        if (Time.timeScale == 0)
        {
            return;
        }
        if (Input.GetMouseButtonDown(0))
        {
            Vector2 worldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            if (particlesTouch != null)
            {
                Instantiate(particlesTouch, new Vector3(worldPos.x, worldPos.y, 0f), Quaternion.identity);
            }
        }
    }

	public void PlayAudioClick()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audioClick!=null)
		{
			audioClick.Play ();
		}
	}

    public void PlayAudioBeautyful()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && !audio_beatuful.isPlaying)
        {
            audio_beatuful.Play();
        }
    }

	public void PlayAudioBG()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audioBG!=null)
		{
			audioBG.Play ();
		}
	}

	public void SetMusicBG(int index)
	{
		// currentIndex starts at 0, so a first call with index 0 neither switches the clip nor
		// restarts playback; repeated calls with the same index are also ignored.
		if(currentIndex!=index)
		{
			currentIndex = index;
			// set new backgournd sound
			audioBG.clip = soundBG[index];
			if(PlayerPrefs.GetInt("IsSound")==0  && audioBG!=null){
				audioBG.Play ();
			}
		}
	}

	public void TurnoffSoundBG()
	{
		if(audioBG!=null){
			audioBG.Stop ();
		}
	}
}
