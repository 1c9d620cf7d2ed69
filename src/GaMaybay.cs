/*
 * Spawns count toward the round total of chickens. A tap during normal play scores 30 through
 * three OneAddPoint calls, counts a kill, removes the chicken and leaves death and score effects
 * with a sound.
 */
using UnityEngine;

public class GaMaybay : MonoBehaviour {
	public AudioClip DeathChicken;
    public GameObject ChickeDeath ;
	public GameObject ScoreChicken;
	// Use this for initialization
	void Start () {
		ControlPlayer.TinhtongGa();
	}
	public void OnMouseDown ()
		{
		if (Time.timeScale == 1) {
			Time.timeScale = 1.001f;
			ControlPlayer.OneAddPoint();
			ControlPlayer.OneAddPoint();
			ControlPlayer.OneAddPoint();
		ControlPlayer.SoChicken();
		Destroy (gameObject);
			Vector3 hitPosition = transform.position;
		Instantiate (ChickeDeath, hitPosition, Quaternion.identity);
		Instantiate (ScoreChicken, hitPosition, Quaternion.identity);
				AudioSource.PlayClipAtPoint (DeathChicken, transform.position);
			}}
}
