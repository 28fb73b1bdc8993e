using UnityEngine;

/// <summary>
/// CreatHoaqua sets this flag and spawns nothing while it stays true.
/// </summary>
public class ControlEat : MonoBehaviour {
	public bool IsEatting; //xem co dang an ko, cho an xong moi an lan sau, tranh bi trung khi click nhanh, 
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
