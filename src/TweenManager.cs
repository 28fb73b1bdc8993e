/*
 * Moves this object with HOTween over TimeMove seconds between its starting local position,
 * captured in Awake, and posNew. Each move can play a clip first and can destroy the object when
 * the tween completes. MoveToNewPosition applies easeType, while MoveBackPositionDefault uses
 * HOTween's default ease. SetPositionDefault jumps back without a tween.
 */
using UnityEngine;
using Holoville.HOTween;

[RequireComponent(typeof(AudioSource))]
public class TweenManager : MonoBehaviour {

    public Vector3 posNew;
    Vector3 posDf;
    public float TimeMove;
    public EaseType easeType;

	public bool PlaySoundMoveTo;
	public bool PlaySoundMoveBack;
	public AudioClip audio_moveto;
	public AudioClip audio_moveback;

    bool destroy;

    void Awake()
    {
        // Captured in Awake, before any Start runs, so moving back returns to the position the
        // object had when it loaded.
        posDf = transform.localPosition;
    }
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void PlaySoundMoveToEffect()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_moveto!=null)
		{
			audio.clip = audio_moveto;
			audio.volume = 1f;
			audio.loop = false;
			audio.Play ();
		}
	}

	public void PlaySoundMoveBackEffect()
	{
		if(PlayerPrefs.GetInt("IsSound")==0 && audio_moveback!=null)
		{
			audio.clip = audio_moveback;
			audio.volume = 1f;
			audio.loop = false;
			audio.Play ();
		}
	}

    public void MoveToNewPosition(bool des)
    { 
		if(PlaySoundMoveTo)
		{
			PlaySoundMoveToEffect();
		}
		// destroy is one shared field read when a tween completes, so starting a second move
		// before the first finishes also decides whether the first completion destroys the object.
		destroy = des;
		TweenParms parms = new TweenParms();
		// posNew is a local position, relative to the parent.
		parms.Prop("localPosition",posNew);
		parms.Ease(easeType);
		HOTween.To(transform, TimeMove, parms).ApplyCallback(CallbackType.OnComplete,Kill);
    }

    public void MoveBackPositionDefault(bool des)
    {
		if(PlaySoundMoveBack)
		{
			PlaySoundMoveBackEffect();
		}
        destroy = des;
        TweenParms parms = new TweenParms();
        parms.Prop("localPosition", posDf);  
        HOTween.To(transform, TimeMove, parms).ApplyCallback(CallbackType.OnComplete,Kill);
    }

    void Kill()
    {
        if (destroy)
        {
            Destroy(gameObject);
        }
    }

    public void SetPositionDefault()
    {
        // posDf is a local position, so it is put back as one.
        transform.localPosition = posDf;
    }
}
