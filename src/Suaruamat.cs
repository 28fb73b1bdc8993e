/*
 * MoveToTarget disables the collider, hides the help and shadow objects, and tweens this object to
 * Target's world position over 1.5 seconds; it then shows Target and hides itself. MoveBack
 * instead runs this object's TweenManager move without destroying it and shows Voisen after 1.4
 * seconds.
 */
using UnityEngine;
using Holoville.HOTween;

public class Suaruamat : MonoBehaviour {

    public GameObject Target;
    public GameObject myHelp;
    public GameObject Shadow;
    public GameObject Voisen;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void MoveToTarget()
    {
        
        // The collider is disabled before the tween so the object takes no further input or
        // trigger contacts while it moves.
        collider2D.enabled = false;
        myHelp.SetActive(false);
        Shadow.SetActive(false);
        TweenParms parm = new TweenParms();
		parm.Prop ("position",Target.transform.position);
        HOTween.To(transform, 1.5f, parm).ApplyCallback(CallbackType.OnComplete,MoveDone);
    }

    void MoveDone()
    {
        Target.SetActive(true);
        gameObject.SetActive(false);
    }

    public void MoveBack()
    {
        GetComponent<TweenManager>().MoveToNewPosition(false);
        Invoke("ShowVoisen", 1.4f);
    }

    void ShowVoisen()
    {
        Voisen.SetActive(true);
    }

}
