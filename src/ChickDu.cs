/*
 * Spawns count toward the round total of chickens. A tap during normal play removes the chicken,
 * leaves death and score effects, plays a sound, adds 20 points and counts one kill.
 */
using UnityEngine;

public class ChickDu : MonoBehaviour {
	public GameObject ChickeDeath ;
	public GameObject ScoreChicken;
	public AudioClip DeathChicken;
	
	// Use this for initialization
	void Start () {
		ControlPlayer.TinhtongGa();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown(){
		if (Time.timeScale == 1) {
			Time.timeScale = 1.001f;
		// Destroy only takes effect at the end of the frame, so transform.position below still
		// reads the tapped spot.
		Destroy (gameObject);
			Vector3 hitPosition = transform.position;
		Instantiate (ChickeDeath, hitPosition, Quaternion.identity);
		Instantiate (ScoreChicken, hitPosition, Quaternion.identity);
				AudioSource.PlayClipAtPoint (DeathChicken, transform.position);
		ControlPlayer.TwoAddPoint ();
			ControlPlayer.SoChicken ();
			}}
}
