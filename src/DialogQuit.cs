using UnityEngine;

public class DialogQuit : MonoBehaviour {
	public AppInAppAdsZoneB[] AdsZoneB;

	/// <summary>
	/// Hides the zone-B promo tiles of the quit dialog.
	/// </summary>
	public void DisableAds () {
		foreach (AppInAppAdsZoneB ads in AdsZoneB) {
			ads.DisableAds();
		}
	}
}
