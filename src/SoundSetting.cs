/*
 * Sound on/off toggle: at start the sprite reflects the IsSound preference, where 0 means on.
 * Setting flips the preference, swaps the sprite and tells the Sound component on the BG object to
 * stop or start background music.
 */
using UnityEngine;

public class SoundSetting : MonoBehaviour
{
	public Sprite sprite_music;
	public Sprite sprite_nomusic;

	SpriteRenderer render;

	void Start()
	{
		render = GetComponent<SpriteRenderer>();
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
			render.sprite = sprite_music;
		}else{
			render.sprite = sprite_nomusic;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void Setting()
	{
		if(PlayerPrefs.GetInt("IsSound")==0)
		{
            // The click plays before IsSound is set to 1, because PlayAudioClick checks that
            // preference and would stay silent afterwards.
            if (GameObject.Find("BG") != null)
            {
                GameObject.Find("BG").GetComponent<Sound>().PlayAudioClick();
            }
			render.sprite = sprite_nomusic;
			PlayerPrefs.SetInt("IsSound",1);
            if (GameObject.Find("BG") != null)
            {
                GameObject.Find("BG").GetComponent<Sound>().TurnoffSoundBG();
            }
		}
		else
		{
			render.sprite = sprite_music;
			PlayerPrefs.SetInt("IsSound",0);
            if (GameObject.Find("BG") != null)
            {
                GameObject.Find("BG").GetComponent<Sound>().PlayAudioBG();
            }
		}
	}
}
