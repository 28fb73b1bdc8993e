/*
 * Shrinks this object by 0.01 on x and y each time other code sets IsDestroy, and destroys it once
 * its x scale reaches 0.6 or less.
 */
using UnityEngine;

public class SoapDestroy : MonoBehaviour {

    public bool IsDestroy;
    ParticleSystem par;
	void Start () {
        par = GetComponent<ParticleSystem>();
	}
	
	// Update is called once per frame
	void Update () {
	    if(Time.timeScale==0){
            return;
        }

        if (IsDestroy)
        {
            // Clearing the flag makes each request a single 0.01 step, so from scale 1 about 40
            // requests are needed.
            IsDestroy = false;
            transform.localScale = new Vector3(transform.localScale.x-0.01f, transform.localScale.y-0.01f, 1);
            if(transform.localScale.x <= 0.6f){
                KillParticles();
            }
        }
	}

    void KillParticles()
    {
        Destroy(gameObject);
    }
}
