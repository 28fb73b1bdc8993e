/*
 * Each ShowSoap call reveals the next entry of Soaps with a one-shot sound; Next then puts
 * Chaidaugoi back at PosInit, shows it with Voisen and destroys this object.
 */
using UnityEngine;

public class ActionDaugoi : MonoBehaviour {
	public GameObject[] Soaps;
	public AudioClip audioeff;
	public GameObject Voisen;
	public GameObject Chaidaugoi;
	public Transform PosInit;
	int index =0;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void ShowSoap()
	{
		Soaps[index].SetActive(true);
		PlayAudio();
		// Each call moves on one entry, so ShowSoap must not be called more times than Soaps has
		// entries.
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

	void Next() {
		Chaidaugoi.transform.position = PosInit.position;
		Chaidaugoi.SetActive(true);
		Chaidaugoi.GetComponent<DrapItem>().SetPosDefault_MoveEff(false);
		Voisen.SetActive(true);
		Destroy(this.gameObject);
	}
}
