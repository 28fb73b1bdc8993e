/*
 * On start, tweens this object to Target's world position over TimeSroll seconds. Calling Scroll
 * again repeats the move toward Target's current position.
 */
using UnityEngine;
using Holoville.HOTween;

public class TweenScrollEff : MonoBehaviour {

	public Transform Target; 
	public float TimeSroll;
    void Start()
    {
       
        Scroll();
    }

	// Update is called once per frame
	void Update () {
	
	}

	public void Scroll()
	{
		TweenParms parm = new TweenParms ();
		parm.Prop ("position",Target.position);
		HOTween.To (transform, TimeSroll, parm);
	}
}
