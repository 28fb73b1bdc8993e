/*
 * Plays a timed sequence once started: a looping sound begins at once, effBot appears after two
 * seconds, and at five seconds Finish stops the sound, spawns the effect, returns Banchai to its
 * default place, activates Coc and removes this object.
 */
using UnityEngine;

public class ActionDanhrang : MonoBehaviour {

	public GameObject effBot;
	public AudioClip audioeff;
	public GameObject Banchai;
	public ActiveToPlay Coc; 
	public GameObject eff;
	public Transform EffPos;
	public SoundEffect SoundPlay;
	// Use this for initialization
	void Start () {
		Invoke("ShowBot", 2f);
		PlayAudio();
		Invoke("Finish", 5f);
	}
	void ShowBot() {
		effBot.SetActive(true);
	}
	void Finish() {
		audio.Stop();
		Instantiate(eff, EffPos.position, Quaternion.identity);
		SoundPlay.PlayAudioFinishAction();
		Banchai.SetActive(true);
		Banchai.GetComponent<DrapItem>().SetPosDefault_MoveEff(false);
		Coc.Active();
		Destroy(this.gameObject);
	}
	
	public void PlayAudio() {
		if (PlayerPrefs.GetInt("IsSound") == 0 && audioeff != null) {
			audio.clip = audioeff;
			audio.volume = 1;
			audio.loop = true;
			audio.Play();
		}
	}
	// Update is called once per frame
	void Update () {
	
	}
}
