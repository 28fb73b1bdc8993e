/*
 * While objects tagged TagClean overlap this trigger they are marked for destruction; once none
 * with that tag remain in the scene, a sound and effect play, the dragged item goes back to its
 * default position and NextItem is activated.
 */
using UnityEngine;

public class ClearBubble_Screen2 : MonoBehaviour {
	public string TagClean;
	public GameObject HelpTarget;
	public GameObject effDrap;

	public GameObject eff;
	public Transform TransformEff;
	public DrapItem Parent;
	public ActiveToPlay NextItem;
	public SoundEffect SoundPlay;
	bool Check = false;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// Nothing is checked while the game is paused by a zero time scale.
		if (Time.timeScale == 0) {
			return;
		}

		if (Check) {
			if (GameObject.FindGameObjectWithTag(TagClean) == null)
			{
				SoundPlay.PlayAudioFinishAction();
				// Clearing Check makes the finish run once, until another tagged object is
				// touched.
				Check = false;
				if (eff != null) {
					Instantiate(eff, TransformEff.position, Quaternion.identity);
				}
				Parent.StopMove();
				Parent.GetComponent<TweenManager>().MoveBackPositionDefault(true);
				effDrap.SetActive(false);
				Next();
			}
		}
	}
	
	void Next() {
		if (NextItem != null) {
			NextItem.Active();
		}
	}
	
	void OnTriggerStay2D(Collider2D other) {
		if (other.gameObject.tag == TagClean) {
			if (HelpTarget.activeInHierarchy) {
				HelpTarget.SetActive(false);
			}
			Check = true;
			other.GetComponent<SoapDestroy>().IsDestroy = true;
		} 
	}
	
	void OnTriggerExit2D(Collider2D other) {
		if (other.gameObject.tag == TagClean) {
			other.GetComponent<SoapDestroy>().IsDestroy = false;
		} 
	}
}
