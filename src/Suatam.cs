/*
 * Handlers for a soap step. RunAnimation sets the Animator state parameter to 1, and PlayAudio
 * plays audioeff on this object's source when sound is on. ShowEffSoap shows effSoap, spawns eff
 * at EffPos and plays a finish sound, and Next activates NextItem if it is set.
 */
using UnityEngine;

public class Suatam : MonoBehaviour {
    Animator myAni;
    public GameObject effSoap;
    public AudioClip audioeff;

	public ActiveToPlay NextItem;
    public GameObject eff;
    public Transform EffPos;
    public SoundEffect SoundPlay;
	// Use this for initialization
    void Awake()
    {
        // The Animator is fetched in Awake, so RunAnimation works even if it is called before
        // Start.
        myAni = GetComponent<Animator>();
    }

	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void RunAnimation()
    {
        myAni.SetInteger("state", 1);
    }

    public void PlayAudio()
    {
        if (PlayerPrefs.GetInt("IsSound") == 0 && audioeff!=null)
        {
            audio.clip = audioeff;
            audio.volume = 1f;
            audio.loop = false;
            audio.Play();
        }
    }

    void ShowEffSoap()
    {
        effSoap.SetActive(true);
        Instantiate(eff, EffPos.position, Quaternion.identity);
        SoundPlay.PlayAudioFinishAction();
    }

	void Next(){
        if (NextItem != null)
        {
            NextItem.Active();
        }
	}

}
