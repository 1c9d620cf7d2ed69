using UnityEngine;

public class Particle : MonoBehaviour {

	// Use this for initialization
	void Start () {
			// Puts the particles on the "ChePhu" sorting layer so they draw by that layer's order.
			GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName="ChePhu";
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
