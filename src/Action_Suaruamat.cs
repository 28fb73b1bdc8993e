/*
 * Each ShowBubble call plays a one-shot sound and reveals the next Bubble entry; Finish destroys
 * Vetban, moves SuaruamatOJ to this object's position, shows it, sends it back through MoveBack
 * and destroys this object.
 */
using UnityEngine;

public class Action_Suaruamat : MonoBehaviour {
	public GameObject[] Bubble;
	public AudioClip audioeff;
	public GameObject SuaruamatOJ;
	public GameObject Vetban;
	int index=0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void ShowBubble() {
		PlayAudio();
		Bubble[index].SetActive(true);
		index++;
	}
	
	public void PlayAudio() {
		if (PlayerPrefs.GetInt("IsSound") == 0 && audioeff != null) {
			audio.clip = audioeff;
			audio.volume = 1;
			audio.loop = false;
			audio.Play();
		}
	}
	
	void Finish() {
		Destroy(Vetban.gameObject);
		SuaruamatOJ.transform.position = transform.position;
		SuaruamatOJ.SetActive(true);
		SuaruamatOJ.GetComponent<Suaruamat>().MoveBack();
		Destroy(this.gameObject);
	}
}
