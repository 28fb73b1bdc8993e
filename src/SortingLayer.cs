/*
 * In Awake, optionally sets the renderer's sorting order to layer and its sorting layer to
 * layerName, using Particle when layerName is empty. It can also schedule the object's destruction
 * after timeLife seconds.
 */
using UnityEngine;

public class SortingLayer : MonoBehaviour
{
	public bool IsSortLayer;

	public string layerName;
    public bool IsDestroy;

	public int layer;
    public float timeLife;

	void Awake() {

        if (IsSortLayer)
        {
            renderer.sortingOrder = layer;
            // A null layerName is not equal to string.Empty, so only an empty string selects
            // Particle.
            if (layerName == string.Empty)
            {
                renderer.sortingLayerName = "Particle";
            }
            else
            {
                renderer.sortingLayerName = layerName;
            }
        }
        
        if (IsDestroy)
        {
            Invoke("Kill", timeLife);
        }
	}

    void Kill()
    {
        Destroy(gameObject);
    }

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
