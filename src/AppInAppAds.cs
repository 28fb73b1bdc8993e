/*
 * Rotates an ad image every second. ShowAds takes the first or end ad from AppInAppGetter and
 * shows one quarter of its texture with that quarter's app id. Update blanks the ad while offline,
 * and a click opens the store page for the current id.
 */
using UnityEngine;

public class AppInAppAds : MonoBehaviour {
	private SpriteRenderer render;
	private BoxCollider2D myColl;
	public SpriteRenderer renderBG;
	TestConnect Connect;
	public string linkConnect;
	public bool isFirst;
	private float TimeDelay;	
	private int numberToshow = 0;
	private float timeRun;
	private bool GetTimeDelay;
	private bool IsLoadAds;
	private Sprite spriteCut;
	void Awake() {
		if (GameObject.Find("LoadAdsApp") != null) {
			Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		}
		render = GetComponent<SpriteRenderer>();
		myColl = GetComponent<BoxCollider2D>();
		// Starts ShowAds at once and repeats it every second while this component lives.
		InvokeRepeating("ShowAds", 0, 1);
	}

	public void ResetTime() {
		timeRun = 0;
	}
	// Update is called once per frame
	void Update () {
		// While offline, the sprite, collider and background are switched off once; the next
		// ShowAds with a connection turns them back on.
		if (!Connect.Connected) {
			if (render.sprite != null) {
				render.sprite = null;
				myColl.enabled = false;
				renderBG.enabled = false;
			}
		}
	}

	void GetTimeDelayGame() {
		if (!GetTimeDelay) {
			if (AppInAppGetter.TimeDelayImage_ZoneAC > 0) {
				TimeDelay = AppInAppGetter.TimeDelayImage_ZoneAC;
				GetTimeDelay = true;
			}
		}
	}
	
	void ShowAds() {
		if (!IsLoadAds) {
			string link = string.Empty;
			Sprite img = null;
			
			
			GameInit gameTemp;
			if (isFirst) {
				gameTemp = AppInAppGetter.GetGame_ZoneAC();
			} else {
				gameTemp = AppInAppGetter.GetGame_ZoneACEnd();
			}
			if (gameTemp != null) {
				link = gameTemp.GetLink();
				img = gameTemp.GetImage();
			}
			if (Connect.Connected && link != null && link != string.Empty && img != null) {
				
				renderBG.enabled = true;
				// numberToshow cycles 1, 2, 3, 4, 1 and so on, picking the quarter; it starts at
				// 0, so quarter 1 is shown first.
				numberToshow ++;
				if (numberToshow == 5) {
					numberToshow = 1;
				}
				Texture2D myTexture = img.texture;
				// Each second cuts a new quarter, so the one cut before is destroyed.
				Destroy(spriteCut);
				
				// The link must hold at least four comma-separated ids, one per quarter.
				string[] wordSplit = link.Split(new string[] {","}, System.StringSplitOptions.None);
				if (numberToshow == 1) {
					// Texture rects start at the bottom-left, so for a 512x512 image quarter 1 is
					// Rect(0,0,256,256). The ids map in reading order: id 0 top-left, 1 top-right,
					// 2 bottom-left, 3 bottom-right.
					render.sprite = Sprite.Create(myTexture, new Rect(0, 0, myTexture.width/2, myTexture.height/2), new Vector2(0.5f, 0.5f));
					linkConnect = wordSplit[2];
				} else if (numberToshow == 2) {
					render.sprite = Sprite.Create(myTexture, new Rect(myTexture.width/2, 0, myTexture.width/2, myTexture.height/2), new Vector2(0.5f, 0.5f));
					linkConnect = wordSplit[3];
				} else if (numberToshow == 3) {
					render.sprite = Sprite.Create(myTexture, new Rect(0, myTexture.height/2, myTexture.width/2, myTexture.height/2), new Vector2(0.5f, 0.5f));
					linkConnect = wordSplit[0];
				} else if (numberToshow == 4) {
					render.sprite = Sprite.Create(myTexture, new Rect(myTexture.width/2, myTexture.height/2, myTexture.width/2, myTexture.height/2), new Vector2(0.5f, 0.5f));
					linkConnect = wordSplit[1];
				}
				spriteCut = render.sprite;
					
				myColl.enabled = true;
			}
		}
	}

	void LoadRepeat() {
		IsLoadAds = false;
		ShowAds();
	}

	void OnMouseDown() {
		Application.OpenURL("market://details?id=" + linkConnect);
	}
}
