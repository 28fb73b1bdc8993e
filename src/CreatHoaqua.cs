/*
 * Spawns a HoaquaPrefab copy only while the shared ControlEat is not busy, marking it busy first
 * so rapid calls make one clone; water clones keep the prefab's sprite.
 */
using UnityEngine;

public class CreatHoaqua : MonoBehaviour {
	public GameObject HoaquaPrefab;
	public Sprite Image;
	public ControlEat ControlEat;
	public bool IsWater;
	// Use this for initialization
	void Start () {
		
	}
	
	void CreatHoaquaClone() {
		if (!ControlEat.IsEatting) {
			ControlEat.IsEatting = true;
			GameObject prefab = (GameObject)Instantiate(HoaquaPrefab, transform.position, Quaternion.identity);
			if (!IsWater) {prefab.GetComponent<SpriteRenderer>().sprite = Image;}
			prefab.SetActive(true);
		}
	}
	// Update is called once per frame
	void Update () {
		
	}
}
