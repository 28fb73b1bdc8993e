/*
 * Button press animation started by OnMouseUpAsButton or a direct Press call. It plays a click
 * sound, hides myHelp and shrinks the object to 0.8 scale over timeEff. It then grows the object
 * back to 1 over another timeEff and, if EnableCallback is set, sends MessageCallback to
 * OJCallback. IsPress blocks new presses until that whole sequence ends.
 */
using UnityEngine;
using Holoville.HOTween;

[RequireComponent(typeof(AudioSource))]
public class TweenPress : MonoBehaviour {
	public bool EnableCallback;
	public GameObject OJCallback;// object 
	public string MessageCallback;// message
	public float timeEff;
	bool IsPress;
	public bool PlaySoundClick;
	public AudioClip audioclick;

	public GameObject myHelp;

	void OnMouseUpAsButton(){
		Press ();
	}

	void FinishTweenPress(){
		IsPress = false;
	}

	public void PlayAudioClick()
	{
		if (GetComponent<AudioSource>()==null) {
			gameObject.AddComponent<AudioSource>();
		}
		if(PlayerPrefs.GetInt("IsSound")==0 && audioclick!=null){
			audio.clip = audioclick;
			audio.volume = 1f;
			audio.loop = false;
			audio.Play();
		}
	}

	public void Press(){
		if(Time.timeScale == 0){
			return;
		}

		if (!IsPress) {
			// Play sound when click
            if (PlaySoundClick)
            {
                // Without its own clip, the click uses the shared Sound component on the BG
                // object, if that object exists.
                if (audioclick != null)
                {
                    PlayAudioClick();
                }
                else
                {
                    if (GameObject.Find("BG") != null)
                    {
                        GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
                    }
                }
            }

			IsPress = true;
			if(myHelp!=null){
				myHelp.SetActive(false);
			}
			TweenParms parm = new TweenParms ();
			parm.Prop ("localScale",new Vector3(0.8f,0.8f,1f));
			HOTween.To (transform, timeEff, parm);
			// For example, with timeEff 0.1 PressUp runs at 0.1 s, and CallBack clears IsPress at
			// 0.2 s.
			Invoke ("PressUp",timeEff);
		}
	}
	
	void PressUp(){
		TweenParms parm = new TweenParms ();
		parm.Prop ("localScale",new Vector3(1f,1f,1f));
		HOTween.To (transform, timeEff, parm);	
		Invoke ("CallBack",timeEff);// call back to object and message
	}

	void CallBack(){
		FinishTweenPress ();
		if (EnableCallback) {
			// DontRequireReceiver lets the message go unhandled without an error, but OJCallback
			// itself must be assigned when EnableCallback is true.
			OJCallback.SendMessage(MessageCallback, SendMessageOptions.DontRequireReceiver);
		}
	}
}
