/*
 * When this dragged object enters Target's trigger, it stops dragging and snaps onto Target. Three
 * seconds later it destroys Voisen1, Voisen2, Khanmat and Mun, spawns EffDone, plays a finish
 * sound and returns the drag item. One second after that, Next slides CurGr to its new position,
 * where TweenManager destroys it, and activates NextGr.
 */
using UnityEngine;

public class Trimun_mui : MonoBehaviour {

    public GameObject Target;
    public SoundEffect SoundPlay;
    public GameObject EffDone;
    public GameObject Mun;
    public GameObject Voisen1;
    public GameObject Voisen2;
	public GameObject Khanmat;
    
    public GameObject CurGr;
    public GameObject NextGr;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnTriggerEnter2D(Collider2D other)
    {
        // Matching is by name, so any object whose name equals Target's name counts.
        if (Target!=null && other.gameObject.name == Target.name)
        {
            GetComponent<DrapItem>().StopMove();
            transform.position = Target.transform.position;
            Invoke("CreatEff", 3f);
        }
    }

    void CreatEff()
    {
        if (Voisen1 != null)
        {
            Destroy(Voisen1);
        }
        if (Voisen2 != null)
        {
            Destroy(Voisen2);
        }
		if(Khanmat != null)
		{
			Destroy(Khanmat);
		}
        Instantiate(EffDone, Target.transform.position, Quaternion.identity);
        // Mun and EffDone are used without null checks, so both must be assigned.
        Destroy(Mun.gameObject);
        SoundPlay.PlayAudioFinishAction();
        GetComponent<DrapItem>().SetPosDefault_MoveEff(false);
        Invoke("Next", 1.0f);
    }

    void Next()
    {
        CurGr.GetComponent<TweenManager>().MoveToNewPosition(true);
        NextGr.SetActive(true);
    }
}
