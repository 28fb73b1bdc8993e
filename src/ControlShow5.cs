/*
 * Switches a menu between an icon group moved by its TweenManager and five panels. ShowGrIcons
 * hides the canvas and button and tweens the icons to their new position; each ShowPanel method
 * tweens them back and shows the button, the canvas and exactly one panel. On an end screen,
 * ShowPanelQuan may also swap the banner for two menus.
 */
using UnityEngine;

public class ControlShow5 : MonoBehaviour {
	public GameObject BTShowAll;
	public GameObject GrIcons;
	public GameObject Canvas;
	public GameObject Panel_Ao;
	public GameObject Panel_Quan;
	public GameObject Panel_No;
	public GameObject Panel_Giay;
	public GameObject Panel_Dochoi;
	public bool isEnd;
	
	public GameObject menu1;
	public GameObject menu2;
	TestConnect Connect;
	/// <summary>
	/// Limits the banner swap to the first ShowPanelQuan call, even if that call was made offline.
	/// </summary>
	bool showEndOnce = true;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	void ShowGrIcons()  {
		Canvas.SetActive(false);
		BTShowAll.SetActive(false);
		GrIcons.GetComponent<TweenManager>().MoveToNewPosition(false);
	}
	void ShowPanelAo() {
		BTShowAll.SetActive(true);
		GrIcons.GetComponent<TweenManager>().MoveBackPositionDefault(false);
		Canvas.SetActive(true);
		Panel_Ao.SetActive(true);
		Panel_Quan.SetActive(false);
		Panel_No.SetActive(false);
		Panel_Giay.SetActive(false);
		Panel_Dochoi.SetActive(false);
		
	}
	void ShowPanelGiay() {
		BTShowAll.SetActive(true);
		GrIcons.GetComponent<TweenManager>().MoveBackPositionDefault(false);
		Canvas.SetActive(true);
		Panel_Ao.SetActive(false);
		Panel_Quan.SetActive(false);
		Panel_No.SetActive(false);
		Panel_Giay.SetActive(true);
		Panel_Dochoi.SetActive(false);
	}


	void ShowPanelNo() {
		BTShowAll.SetActive(true);
		GrIcons.GetComponent<TweenManager>().MoveBackPositionDefault(false);
		Canvas.SetActive(true);
		Panel_Ao.SetActive(false);
		Panel_Quan.SetActive(false);
		Panel_No.SetActive(true);
		Panel_Giay.SetActive(false);
		Panel_Dochoi.SetActive(false);
	}

	void ShowPanelQuan() {
		if (isEnd) {
			Debug.Log("aaa");
			if (showEndOnce) {
				showEndOnce = false;
				// Needs objects named LoadAdsApp and Main Camera in the scene; only when connected
				// is the banner hidden, FullScreen's banner turned off and menu1 and menu2 shown.
				Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
				if (Connect.Connected) {
					MyAdsManager.HideBanner();
					GameObject.Find("Main Camera").GetComponent<FullScreen>().EnableBanner = false;
					menu1.SetActive(true);
					menu2.SetActive(true);
				}

			}
		}
		// The panel switch runs whether or not the end branch did.
		BTShowAll.SetActive(true);
		GrIcons.GetComponent<TweenManager>().MoveBackPositionDefault(false);
		Canvas.SetActive(true);
		Panel_Ao.SetActive(false);
		Panel_Quan.SetActive(true);
		Panel_No.SetActive(false);
		Panel_Giay.SetActive(false);
		Panel_Dochoi.SetActive(false);
	}

	void ShowPanelDochoi() {
		BTShowAll.SetActive(true);
		GrIcons.GetComponent<TweenManager>().MoveBackPositionDefault(false);
		Canvas.SetActive(true);
		Panel_Ao.SetActive(false);
		Panel_Quan.SetActive(false);
		Panel_No.SetActive(false);
		Panel_Giay.SetActive(false);
		Panel_Dochoi.SetActive(true);
	}
}
