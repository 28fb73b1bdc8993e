using UnityEngine;

/// <summary>
/// On "LoadAdsApp": follows the internet connection each frame.
/// </summary>
public class TestConnect : MonoBehaviour {
	public bool Connected;

	void Update () {
		Connected = Application.internetReachability != NetworkReachability.NotReachable;
	}
}
