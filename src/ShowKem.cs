/*
 * Fades in sprites named Kemduongmat1 to Kemduongmat4 while they stay inside this trigger.
 * OnTriggerStay2D raises their alpha, sets Check and retags each full sprite. Update polls the tag
 * count every frame, and once four objects carry the Kemduongmat tag it plays a finish sound,
 * spawns eff, stops and returns the drag item, and after 1.1 seconds enables ClearKemduongDa and
 * activates NextItem.
 */
using UnityEngine;

public class ShowKem : MonoBehaviour {

    public GameObject[] Help;
	public GameObject eff;
	public Transform TransformEff;
    public DrapItem drap;// object 
	public GameObject NextItem;// object

	public ClearKemduong ClearKemduongDa;
    
    bool Check;
	void Start () {
	
	}

    void Update()
    {

        if (Time.timeScale == 0)
        {
            return;
        }
        // Check is cleared inside this block, so the block runs once per completion; only a fresh
        // trigger contact sets Check again.
        if (Check && GameObject.FindGameObjectsWithTag("Kemduongmat").Length == 4)
        {
	
			// play sound
			if(GameObject.Find ("BGScreen")!=null){
				GameObject.Find ("BGScreen").GetComponent<SoundEffect>().PlayAudioFinishAction();
			}
			Check = false;
			if(eff!=null){
				Instantiate(eff,TransformEff.position,Quaternion.identity);
			}
			drap.StopMove();
			// set postion default of this obj
			drap.SetPosDefault_MoveEff(false);
			Invoke ("NextGroup",1.1f);
        }
	}

	void NextGroup(){
		ClearKemduongDa.enabled = true;
		NextItem.GetComponent<ActiveToPlay> ().Active ();
	}

    void OnTriggerStay2D(Collider2D other)
    {
        for (int i = 1; i <= 4; i++)
        {
            if (other.gameObject.name == "Kemduongmat" + i)
            {
                Check = true;
                Color c = other.GetComponent<SpriteRenderer>().color;
                // Each physics step of contact adds 0.025 to alpha, so a sprite starting at alpha
                // 0 needs 40 steps to reach 1.
                c = new Color(c.r, c.g, c.b, c.a + 0.025f);
                other.GetComponent<SpriteRenderer>().color = c;

                if (c.a >= 1f)
                {
                    if (Help[i - 1] != null)
                    {
                        Destroy(Help[i - 1]);
                    }
                    // After the rename the name no longer equals any Kemduongmat+i, so this sprite
                    // stops fading and only counts toward the tag total.
                    other.gameObject.tag = "Kemduongmat";
					other.gameObject.name = "Kemduongmat";
                }
            }
        }
    }
}
