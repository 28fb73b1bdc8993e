/*
 * Fades an overlapping object named Vunthucan by 0.01 alpha per physics step while a cleaning
 * sound plays; once alpha drops below 0.4 it is replaced by a firework, the finish sound plays and
 * this item is sent back.
 */
using UnityEngine;

public class ClearVunbanh : MonoBehaviour {

	public GameObject Firework;
	public SoundEffect SoundPlay;
	public AudioClip audioClean;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void OnTriggerStay2D(Collider2D other) {
		if (other.gameObject.name == "Vunthucan") {
			PlayAudioClean();
			Color co = other.GetComponent<SpriteRenderer>().color;
			
			// From full alpha it takes about 61 overlapping steps to fall below 0.4.
			co = new Color(co.r, co.g, co.b, co.a - 0.01f);
			other.GetComponent<SpriteRenderer>().color = co;
			if (co.a < 0.4f) {
				Instantiate(Firework, other.transform.position, Quaternion.identity);
						Destroy(other.gameObject);
						SoundPlay.PlayAudioFinishAction();
						GetComponent<DrapItem>().SetPosDefault_MoveEff(true);
			}
		}
	}
	
	public void PlayAudioClean() {
		if (PlayerPrefs.GetInt("IsSound") == 0 && audioClean != null && !audio.isPlaying) {
			audio.clip = audioClean;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}

}
