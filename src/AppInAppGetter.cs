/*
 * Holds the shared ad lists as static arrays. A loader sizes each zone with a SetLength call and
 * fills it with Push calls, and the ad views read entries through the GetGame methods. GameInit
 * pairs an app link with its image.
 */
using UnityEngine;
using System;

/// <summary>
/// Serializable lets Unity save and show the two public fields, link and imgShow.
/// </summary>
[Serializable]
public class GameInit
{
	public string link;
	public Sprite imgShow;
	
	public GameInit() {
		
	}

	public GameInit(string linkNew, Sprite sprite) {
		this.link = linkNew;
		this.imgShow = sprite;
	}
	
	public string GetLink() {
		return this.link.ToString();
	}
	
	public Sprite GetImage() {
		return this.imgShow;
	}
	
	public void SetLink(string s) {
		this.link = s;
	}
	
	public void SetImage(Sprite img) {
		this.imgShow = img;
	}

	public void ShowInfo() {
		
	}
}

public class AppInAppGetter : MonoBehaviour {
	public static GameInit[] games_zoneAC = null;
	public static GameInit[] games_zoneB;
	public static GameInit[] games_zoneACEnd;
	public static float TimeDelayImage_ZoneAC;
	public static float TimeDelayImage_ZoneB;
	public static bool LoadAdsDone_ZoneAC;
	public static bool LoadAdsDone_ZoneB;
	public static int LengthZoneAC;
	public static int LengthZoneB;
	public static int LengthZoneACEnd;
	private static int CountGameIDPush_ZoneAC;
	private static int CountGameIDPush_ZoneACEnd;
	private static int indexGame_ZoneACEnd = 0;
	private static int CountGameIDPush_ZoneB;
	private static int indexGame_ZoneAC = 0;
	private static int indexGame_ZoneB = 0;
	private static int checkForReapeat = 0;
	private static int prevZoneUsed = -1;
	
	// khởi tạo mảng và khỏi tạo giá trị
	public static void SetLengthGameZoneACEnd(int length) {
		LengthZoneACEnd = length;
		// Resizing drops every stored game, but the push counters keep their count, so later
		// pushes continue from it and wrap to slot 0 once it reaches the new length.
		games_zoneACEnd = new GameInit[length];
	}
	
	public static void SetLengthGameZoneAC(int length) {		
		LengthZoneAC = length;
		games_zoneAC = new GameInit[length];
	}

	public static void SetLengthGameZoneB(int length) {
		LengthZoneB = length;
		games_zoneB = new GameInit[length];
	}
	// push phần tử vào mảng
	public static void PushGame_ZoneAC(string IdApp, Sprite imgAds) {
		// Example with length 3: pushes fill slots 0, 1, 2; push 4 wraps to slot 0, push 5 to slot 1,
		// and so on round the slots.
		if (CountGameIDPush_ZoneAC < LengthZoneAC) {
			games_zoneAC[CountGameIDPush_ZoneAC] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneAC += 1;
		} else {
			CountGameIDPush_ZoneAC = 0;
			games_zoneAC[CountGameIDPush_ZoneAC] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneAC += 1;
		}
	}

	public static void PushGame_ZoneACEnd(string IdApp, Sprite imgAds) {
		if (CountGameIDPush_ZoneACEnd < LengthZoneACEnd) {
			games_zoneACEnd[CountGameIDPush_ZoneACEnd] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneACEnd += 1;
		} else {
			CountGameIDPush_ZoneACEnd = 0;
			games_zoneACEnd[CountGameIDPush_ZoneACEnd] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneACEnd += 1;
		}
	}
	
	public static GameInit GetGame_ZoneACEnd() {
		// Only slot 0 is read, holding whichever push last landed there.
		return games_zoneACEnd[0];
	}

	public static void PushGame_ZoneB(string IdApp, Sprite imgAds) {
		if (CountGameIDPush_ZoneB < LengthZoneB) {
			games_zoneB[CountGameIDPush_ZoneB] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneB += 1;
		} else {
			CountGameIDPush_ZoneB = 0;
			games_zoneB[CountGameIDPush_ZoneB] = new GameInit(IdApp, imgAds);
			CountGameIDPush_ZoneB += 1;
		}
	}
	
	// lấy game ở vùng ads đầu
	public static GameInit GetGame_ZoneAC() {
		// A zone never sized has length 0 and yields null, which AppInAppAds treats as no ad.
		if (LengthZoneAC == 0) {
			return null;
		}
		return games_zoneAC[0];
	}
	
	public static GameInit GetGame_ZoneB() {
		if (LengthZoneB == 0) {
			return null;
		}
		// Picks one of slots 0 to 3, so ZoneB needs at least four entries.
		indexGame_ZoneB = UnityEngine.Random.Range(0, 4);
		// Every second call redraws from slots 0 to 2 until the pick differs from the slot
		// recorded on the call before; other calls record their pick. Example: call 1 picks 2, so
		// call 2 redraws until it gets 0 or 1.
		checkForReapeat += 1;
		if (checkForReapeat == 2) {
			checkForReapeat = 0;
			while (indexGame_ZoneB == prevZoneUsed) {
				indexGame_ZoneB = UnityEngine.Random.Range(0, 3);
			}
		} else {
			prevZoneUsed = indexGame_ZoneB;
		}
		
		return games_zoneB[indexGame_ZoneB];
	}
}
