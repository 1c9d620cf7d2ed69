/*
 * A chicken that falls at 1 unit per second, drifts sideways at a random speed and is removed
 * below y = −10. Tapping it during normal play shows duthung and speeds up its fall.
 */
using UnityEngine;

public class GaDu : MonoBehaviour {
	public GameObject duthung;
	public float speedCheo ;
	private float speedRoi = 1f ;
	// Use this for initialization
	void Start () {
		float Size = Random.Range (-0.1f,0.2f);
		transform.localScale += new Vector3(Size,Size,0.0f);
		// A value from −1 to 1, so the drift goes either left or right.
		speedCheo = Random.Range (-1f,1f);
		duthung.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.left *speedCheo*Time.deltaTime);
		transform.Translate(Vector3.down *speedRoi*Time.deltaTime);
		if (transform.position.y < -10){
			Destroy (gameObject);		
		}
	}
	public void OnMouseDown ()
	    {
		if (Time.timeScale == 1) {
				Time.timeScale = 1.001f;
				// The fall speed goes from 1 to 2 units per second.
				speedRoi ++;
				duthung.SetActive(true);
				
			}}
}
