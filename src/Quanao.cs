using UnityEngine;

/// <summary>
/// A clothing piece cloned by CreatAoPrefab.
/// </summary>
public class Quanao : MonoBehaviour {
	public int indexChange;
}
