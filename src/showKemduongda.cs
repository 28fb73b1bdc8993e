/*
 * Three-sprite form of the ShowKem flow. Sprites named Kemduongthe1 to Kemduongthe3 fade in while
 * inside this trigger. At full opacity each one hides its help object, passes it to the matching
 * Help2 slot of NextItem's DrapItem and is retagged. Once three objects carry the tag, Update
 * plays a finish sound, spawns eff and returns the drag item; after 1.1 seconds it enables
 * ClearKemduongthe and activates NextItem.
 */
using UnityEngine;

public class showKemduongda : MonoBehaviour
{

    public GameObject[] Help;
	public GameObject eff;
	public Transform TransformEff;
	public DrapItem drap;
	public ActiveToPlay NextItem;
	public ClearKemduongthe ClearKemduongthe;
	bool Check;
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	        if(Time.timeScale==0){
            return;
        }	
		if(Check && GameObject.FindGameObjectsWithTag("Kemduongthe").Length == 3){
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
		ClearKemduongthe.enabled = true;
		NextItem.Active ();
	}

	void OnTriggerStay2D(Collider2D other)
	{
		for (int i=1; i<=3; i++) {
			if(other.gameObject.name == "Kemduongthe"+i){
				Check = true;
				Color c = other.GetComponent<SpriteRenderer>().color;
				c = new Color(c.r,c.g,c.b,c.a+0.025f);
				other.GetComponent<SpriteRenderer>().color = c;
				// The name is left unchanged, so the sprite keeps matching: while in contact its
				// alpha keeps rising past 1, and the hide, Help2 assignment and retag repeat on
				// every step. Help entries are used without null checks here.
				if(c.a>=1f){
					Help[i-1].SetActive(false);
					NextItem.GetComponent<DrapItem>().Help2[i-1] = Help[i-1]; 
					other.gameObject.tag = "Kemduongthe";
				}
			}
		}
	}
}
