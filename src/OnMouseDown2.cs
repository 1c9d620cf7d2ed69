/*
 * Spawns count toward the round total of chickens. A tap during normal play counts a kill, removes
 * the chicken, leaves death and score effects and adds 50 points (20 + 30).
 */
using UnityEngine;

public class OnMouseDown2 : MonoBehaviour {
	public AudioClip DeathChicken;
	private float ScaleObject ;
	public GameObject ChickeDeath ;
	public GameObject ScoreChicken;
	private float SpeedObject ;
	private float SpeedObjectUpDown ;
	// Use this for initialization
	void Start () {
		ControlPlayer.TinhtongGa();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	public void OnMouseDown (){
		if (Time.timeScale == 1) {
			Time.timeScale = 1.001f;
			ControlPlayer.SoChicken ();
			Destroy (gameObject);
			// The position is still valid because Destroy is deferred to the end of the frame.
			Vector3 hitPosition = transform.position;
			Instantiate (ChickeDeath, hitPosition, Quaternion.identity);
			Instantiate (ScoreChicken, hitPosition, Quaternion.identity);
			AudioSource.PlayClipAtPoint (DeathChicken, transform.position);
			ControlPlayer.TwoAddPoint ();

			ControlPlayer.ThreeAddPoint ();
		}
	}
}
