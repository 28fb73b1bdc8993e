/*
 * While the object named like Target stays in this trigger, its sprite alpha rises by 0.01 per
 * physics step. The first time it reaches full opacity, an effect spawns at Target, the Parent's
 * DrapItem stops and returns, a finish sound plays, and NextItem is activated one second later.
 */
using UnityEngine;

public class Tomatla : MonoBehaviour {
    public GameObject Target;
    public GameObject Parent;
    public GameObject effDone;
    public GameObject NextItem;
    public SoundEffect SoundPlay;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    bool Check;
    void OnTriggerStay2D(Collider2D other)
    {
        if (Target != null && other.gameObject.name == Target.name)
        {
            Color c = other.GetComponent<SpriteRenderer>().color;
            // From alpha 0 this takes 100 contact steps to reach 1.
            c = new Color(c.r, c.g, c.b, c.a + 0.01f);
            other.GetComponent<SpriteRenderer>().color = c;
            // Check limits the finish steps to one run, since the trigger keeps firing while alpha
            // stays at or above 1.
            if (c.a >= 1f && !Check)
            {
                Check = true;
                if (effDone != null)
                {
                    Instantiate(effDone, Target.transform.position, Quaternion.identity);
                }
                Parent.GetComponent<DrapItem>().StopMove();
                // set postion default of this obj
                Parent.GetComponent<DrapItem>().SetPosDefault_MoveEff(false);
                SoundPlay.PlayAudioFinishAction();
                Invoke("Next", 1f);
            }
        }
    }

    void Next()
    {
        NextItem.SetActive(true);
    }
}
