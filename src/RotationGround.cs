using UnityEngine;

public class RotationGround : MonoBehaviour {
	public float rotationObject = 300f;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// fixedDeltaTime is constant, so the spin follows frame rate and continues while paused.
		transform.RotateAround(transform.position, Vector3.forward, rotationObject * Time.fixedDeltaTime);


	}
}
