// Stand-in for the ad network's banner: ad services are not rebuilt here. Nothing is shown; the
// calls are printed.
using UnityEngine;

public static class MyAdsManager
{
	public static void HideBanner()
	{
		Debug.Log("HideBanner");
	}
}

// The banner switch that the ad network puts on the main camera.
public class FullScreen : MonoBehaviour
{
	public bool EnableBanner = true;
}
