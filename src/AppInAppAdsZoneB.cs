/*
 * Shows one ZoneB ad picked by AppInAppGetter each time ShowAds is called. With a connection and a
 * complete ad it sets the sprite and store id and enables clicks; otherwise it hands off to
 * DialogQuit. DisableAds hides the ad, fetching components itself if needed.
 */
using UnityEngine;

public class AppInAppAdsZoneB : MonoBehaviour {
	private SpriteRenderer render;
	private BoxCollider2D myColl;
	TestConnect Connect;
	public string linkConnect;
	private float TimeDelay;
	private float timeRun;
	private bool CheckShow = false;
	private bool GetTimeDelay;
	private bool IsLoadAds;
	private bool Repeat;
	public float timeCheck;
	private int indexTest = 0;
	// Use this for initialization
	void Awake () {
		Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
		render = GetComponent<SpriteRenderer>();
		myColl = GetComponent<BoxCollider2D>();
	}

	public void ResetTime() {
		CheckShow = false;
	}
	// Update is called once per frame
	void Update () {
	}

	void GetTimeDelayGame() {
		if (!GetTimeDelay) {
			if (AppInAppGetter.TimeDelayImage_ZoneB > 0) {
				TimeDelay = AppInAppGetter.TimeDelayImage_ZoneB;
				GetTimeDelay = true;
			}
		}
	}
	
	public void DisableAds() {
		if (render == null) {
			render = GetComponent<SpriteRenderer>();
		}
		render.enabled = false;
		if (myColl == null) {
			myColl = GetComponent<BoxCollider2D>();
		}
		myColl.enabled = false;
	}
	public void ShowAds() {
			if (myColl != null) {
				// Clicks stay off until a complete ad has been set below, where myColl is enabled
				// again.
				myColl.enabled = false;
			}
			string link = string.Empty;
			Sprite img = null;
			GameInit gameTemp = AppInAppGetter.GetGame_ZoneB();
			if (gameTemp != null) {
				link = gameTemp.GetLink();
				img = gameTemp.GetImage();
			}
			// ShowAds can run on an object whose Awake has not run yet, such as one still
			// inactive, so each missing reference is fetched here.
			if (Connect == null) {
				Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
			}
			if (render == null) {
				render = GetComponent<SpriteRenderer>();
			}
			if (myColl == null) {
				myColl = GetComponent<BoxCollider2D>();
			}
			if (Connect.Connected && link != null && link != string.Empty && img != null) {

				if (Connect.Connected) {
					render.sprite = img;
					myColl.enabled = true;
					linkConnect = link;
					render.enabled = true;
				} else {
					render.enabled = false;

				}
			} else {
			// With no ad, or while offline, DialogQuit.DisableAds is called instead; an object named
			// DialogQuit must exist.
			GameObject.Find("DialogQuit").GetComponent<DialogQuit>().DisableAds();
			}
	}

	void OnEnable() {
		
	}

	void OnMouseDown() {
		// Opens the store page for the id set by the last successful ShowAds.
		Application.OpenURL("market://details?id=" + linkConnect);
	}
}
