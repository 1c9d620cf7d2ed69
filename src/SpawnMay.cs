/*
 * Endlessly spawns a random prefab from coin every 7 to 20 seconds, at the spawner's x and z and a
 * height between 3 and 6.
 */
using UnityEngine;
using System.Collections;

public class SpawnMay : MonoBehaviour {
	
	public GameObject[] coin;
	public Camera cam;
	private float maxWidth;
	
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
		while (true)
		{
			// The index is chosen before the wait; the int upper bound is exclusive, so coin must
			// hold at least one prefab.
			int randomIndex = Random.Range (0, coin.Length);
			yield return new WaitForSeconds (Random.Range (7f, 20f));
			Vector3 spawnPosition = new Vector3 (transform.position.x, Random.Range (3f, 6f), transform.position.z);
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate (coin[randomIndex], spawnPosition, spawnRotation);
			
		}
	}
	
}
