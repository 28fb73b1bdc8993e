/*
 * Plays a looping sound on start and three seconds later ends the action: effBot is destroyed, the
 * sound stops, an effect spawns, Coc returns to its default position and NextItem, if set, is
 * activated before this object is destroyed.
 */
using UnityEngine;

public class ActionSucmieng : MonoBehaviour {

	public GameObject effBot;
	public AudioClip audioeff;
	public GameObject Coc;
	public ActiveToPlay NextItem;
	public GameObject eff;
	public Transform EffPos;
	public SoundEffect SoundPlay;
	// Use this for initialization
	void Start () {
		PlayAudio();
		Invoke("Next", 3f);
	}
	
	public void PlayAudio() {
		if (PlayerPrefs.GetInt("IsSound") == 0 && audioeff != null) {
			audio.clip = audioeff;
			audio.volume = 1;
			audio.loop = true;
			audio.Play();
		}
	}
	void Next() {
		Destroy(effBot.gameObject);
		audio.Stop();
		Instantiate(eff, EffPos.position, Quaternion.identity);
		SoundPlay.PlayAudioFinishAction();
		Coc.SetActive(true);
		Coc.GetComponent<DrapItem>().SetPosDefault_MoveEff(false);
		if (NextItem != null) {
			NextItem.Active();
		}
		Destroy(this.gameObject);
	}

	// Update is called once per frame
	void Update () {
	
	}
}
