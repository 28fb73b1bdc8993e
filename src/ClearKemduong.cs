using UnityEngine;

/// <summary>
/// Waits disabled; once enabled, the cream layers tagged TagKem fade out and are destroyed.
/// </summary>
public class ClearKemduong : MonoBehaviour {
	protected string TagKem = "Kemduongmat";

	void Update () {
		if (Time.timeScale == 0) {
			return;
		}
		foreach (GameObject kem in GameObject.FindGameObjectsWithTag(TagKem)) {
			Color c = kem.GetComponent<SpriteRenderer>().color;
			c = new Color(c.r, c.g, c.b, c.a - 0.01f);
			kem.GetComponent<SpriteRenderer>().color = c;
			if (c.a <= 0f) {
				Destroy(kem);
			}
		}
	}
}
