using UnityEngine;

/// <summary>
/// A waiting item becomes playable: its collider takes the mouse again.
/// </summary>
public class ActiveToPlay : MonoBehaviour {

	public void Active () {
		collider2D.enabled = true;
	}
}
