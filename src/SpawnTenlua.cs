/*
 * Spawns a random prefab from coin at the spawner's y and z, with x between −15 and 15. The first
 * spawn comes after 2 to 15 seconds. After that a loop keeps spawning, with a wait that shrinks as
 * the linked ControlPlayer's scorelevel rises.
 */
using UnityEngine;
using System.Collections;

public class SpawnTenlua : MonoBehaviour {

	public GameObject[] coin;

	public Camera cam;

	private float maxWidth;
    public ControlPlayer level;
	// Use this for initialization
	void Start () {

		if (cam == null)

			cam = Camera.main;

		Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);

		Vector3 targetWidth = cam.ScreenToWorldPoint(upperCorner);

		maxWidth = targetWidth.x - 0.5f;

		StartCoroutine (Spawn ());
	}

	IEnumerator Spawn ()
	{
		yield return new WaitForSeconds (Random.Range (2f, 15f));

		while (true) {	 

			int randomIndex = Random.Range(0,coin.Length);
					float positionX = Random.Range(15f,-15f);
			Vector3 spawnPosition = new Vector3 (positionX, transform.position.y,transform.position.z);

			Quaternion spawnRotation = Quaternion.identity;

			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
			
			if (level.scorelevel >= 0 && level.scorelevel < 3200)
			{
				// Below scorelevel 3200 (levels 1 to 3) this wait is at least 90 seconds. With the
				// default 90-second timegame, a round there gets only the first spawn.
				yield return new WaitForSeconds(Random.Range(90f,100f));
			}
			if (level.scorelevel >= 3200 && level.scorelevel < 8300)
			{
				yield return new WaitForSeconds(Random.Range(20f,35f));
			}
			if (level.scorelevel >= 8300 && level.scorelevel < 15100)
			{
				yield return new WaitForSeconds(Random.Range(15f,30f));
			}
			if (level.scorelevel >= 15100 && level.scorelevel < 23700)
			{
				yield return new WaitForSeconds(Random.Range(10f,20f));
			}
			if (level.scorelevel >= 23700 && level.scorelevel < 32700)
			{
				yield return new WaitForSeconds(Random.Range(5f,15f));
			}
			if (level.scorelevel >= 32700)
			{
				yield return new WaitForSeconds(Random.Range(3f,10f));
			}

		}

	}

}
