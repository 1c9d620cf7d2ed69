/*
 * Spawns random prefabs on a timer that shortens as the player's score rises: after a 10 to 20
 * second delay it spawns one, then waits longer at low scores and less at high ones.
 */
using UnityEngine;
using System.Collections;

public class SpawnMaybay : MonoBehaviour {
	
	public GameObject[] coin;
	public Camera cam;
	private float maxWidth;
	public ControlPlayer level;
	// Use this for initialization
	void Start () {
		if (cam == null)
		{
			
			cam = Camera.main;
			
		}
		
		
		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);
		Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);
		
		
		
		maxWidth = targetWidth.y - 0.5f;
		StartCoroutine (Spawn ());
	}
	
	
	IEnumerator Spawn ()
	{
		yield return new WaitForSeconds (Random.Range (10f, 20f));
		while (true)
		{
			int randomIndex = Random.Range (0, coin.Length);
			
			Vector3 spawnPosition = new Vector3 (transform.position.x, Random.Range (3f, 6f), transform.position.z);
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate (coin[randomIndex], spawnPosition, spawnRotation);
			// The bands are checked in turn after each wait: at score 8000 it waits 20–40 s, and
			// if the score has reached 8300 by then, the next check adds another 15–30 s.
			if (level.scorelevel >= 0 && level.scorelevel < 8300) {
				yield return new WaitForSeconds (Random.Range (20f, 40f)); 
			}
			if (level.scorelevel >= 8300 && level.scorelevel < 23700) {
				yield return new WaitForSeconds (Random.Range (15f, 30f)); 
			}
			if (level.scorelevel >= 23700) {
				yield return new WaitForSeconds (Random.Range (10f, 20f)); 
			}
		}
	}
	
}
