using UnityEngine;

public class CreatAoPrefab : MonoBehaviour {
	public GameObject Prefab;
	public Sprite Image;
	public int index; 
	// Use this for initialization
	void Start () {
		
	}
	
	/// <summary>
	/// The clone takes this button's sprite and index and is then activated, so the prefab may be
	/// stored inactive.
	/// </summary>
	void CreatClone() {
		GameObject prefab = (GameObject)Instantiate(Prefab, transform.position, Quaternion.identity);
			prefab.GetComponent<SpriteRenderer>().sprite = Image;
		prefab.GetComponent<Quanao>().indexChange = index;
		prefab.SetActive(true);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
