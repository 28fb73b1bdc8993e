using UnityEngine;

public class GetLocalPosToUseDrap : MonoBehaviour {

	/// <summary>
	/// The current localPosition becomes the home of this object's DrapItem.
	/// </summary>
	public void GetLocal () {
		GetComponent<DrapItem>().posDefault = transform.localPosition;
	}
}
