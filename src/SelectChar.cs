/*
 * Stores the chosen character index (0, 1 or 2) under the Mauda_Character preference and then
 * loads the SelectLevel scene; the three methods differ only in the index they store.
 */
using UnityEngine;

public class SelectChar : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void Char1()
    {
        PlayerPrefs.SetInt("Mauda_Character", 0);
        Application.LoadLevel("SelectLevel");
    }

        void Char2()
    {
        PlayerPrefs.SetInt("Mauda_Character", 1);
        Application.LoadLevel("SelectLevel");
    }

    void Char3()
    {
        PlayerPrefs.SetInt("Mauda_Character", 2);
        Application.LoadLevel("SelectLevel");
    }
}
