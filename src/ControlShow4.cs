/*
 * Switches a menu between an icon group and six category panels. ShowGrIcon hides the show button
 * and every panel and reveals the icon group; each ShowPanel method hides the icon group, shows
 * the button and exactly one panel. Canvas stays active in every state.
 */
using UnityEngine;

public class ControlShow4 : MonoBehaviour {
	public GameObject BTShow;
	public GameObject Canvas;
	public GameObject Gr_Icon;
	public GameObject Panel_Mat;
	public GameObject Panel_Mimat;
	public GameObject Panel_Phanma;
	public GameObject Panel_Sonmoi;
	public GameObject Panel_Phanmat;
	public GameObject Panel_Longmay;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void ShowGrIcon () {
		// Every object is set explicitly, so the result does not depend on which panel was open
		// before.
		BTShow.SetActive(false);
		Canvas.SetActive(true);
		Gr_Icon.SetActive(true);
		Panel_Mat.SetActive(false);
		Panel_Mimat.SetActive(false);
		Panel_Phanma.SetActive(false);
		Panel_Sonmoi.SetActive(false);
		Panel_Phanmat.SetActive(false);
		Panel_Longmay.SetActive(false);
	}


	/// <summary>
	/// The ShowPanel methods differ only in which panel they turn on, so a new panel must be added
	/// to ShowGrIcon and to all six ShowPanel methods.
	/// </summary>
	void ShowPanel_Mat () {
		BTShow.SetActive(true);
		Canvas.SetActive(true);
		Gr_Icon.SetActive(false);
		Panel_Mat.SetActive(true);
		Panel_Mimat.SetActive(false);
		Panel_Phanma.SetActive(false);
		Panel_Sonmoi.SetActive(false);
		Panel_Phanmat.SetActive(false);
		Panel_Longmay.SetActive(false);
	}

	void ShowPanel_Mimat () {
		BTShow.SetActive(true);
		Canvas.SetActive(true);
		Gr_Icon.SetActive(false);
		Panel_Mat.SetActive(false);
		Panel_Mimat.SetActive(true);
		Panel_Phanma.SetActive(false);
		Panel_Sonmoi.SetActive(false);
		Panel_Phanmat.SetActive(false);
		Panel_Longmay.SetActive(false);
	}

	void ShowPanel_Phanma () {
		BTShow.SetActive(true);
		Canvas.SetActive(true);
		Gr_Icon.SetActive(false);
		Panel_Mat.SetActive(false);
		Panel_Mimat.SetActive(false);
		Panel_Phanma.SetActive(true);
		Panel_Sonmoi.SetActive(false);
		Panel_Phanmat.SetActive(false);
		Panel_Longmay.SetActive(false);
	}

	void ShowPanel_Sonmoi () {
		BTShow.SetActive(true);
		Canvas.SetActive(true);
		Gr_Icon.SetActive(false);
		Panel_Mat.SetActive(false);
		Panel_Mimat.SetActive(false);
		Panel_Phanma.SetActive(false);
		Panel_Sonmoi.SetActive(true);
		Panel_Phanmat.SetActive(false);
		Panel_Longmay.SetActive(false);
	}

	void ShowPanel_Phanmat () {
		BTShow.SetActive(true);
		Canvas.SetActive(true);
		Gr_Icon.SetActive(false);
		Panel_Mat.SetActive(false);
		Panel_Mimat.SetActive(false);
		Panel_Phanma.SetActive(false);
		Panel_Sonmoi.SetActive(false);
		Panel_Phanmat.SetActive(true);
		Panel_Longmay.SetActive(false);
	}

	/// <summary>
	/// As in the other panel methods, the icon group closes and only Panel_Longmay stays visible.
	/// </summary>
	void ShowPanel_Longmay () {
		BTShow.SetActive(true);
		Canvas.SetActive(true);
		Gr_Icon.SetActive(false);
		Panel_Mat.SetActive(false);
		Panel_Mimat.SetActive(false);
		Panel_Phanma.SetActive(false);
		Panel_Sonmoi.SetActive(false);
		Panel_Phanmat.SetActive(false);
		Panel_Longmay.SetActive(true);
	}
}
