/*
 * When Target enters this trigger, it disables its own collider so this fires only once, swaps the
 * mouth sprite, starts the ActionDanhrang object, and stops and hides Parent.
 */
using UnityEngine;

public class CheckActionDanhrang : MonoBehaviour {
	public Collider2D Target;
	public GameObject ActionDanhrang;
	public GameObject Parent;
	public SpriteRenderer MouthRender;
	public Sprite imgMouth;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.Equals(Target)) {
			collider2D.enabled = false;
			MouthRender.sprite = imgMouth;
			ActionDanhrang.SetActive(true);
			Parent.GetComponent<DrapItem>().StopMove();
			Parent.SetActive(false);
		}
	}
}
