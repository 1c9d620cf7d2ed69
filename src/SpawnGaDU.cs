/*
 * After a first wait of 5 to 15 seconds, spawns a random prefab from coin, and keeps doing so for
 * as long as the spawner lives. Each spawn sits at the spawner's height with random x and z. The
 * wait between spawns comes from a band picked by the linked ControlPlayer's scorelevel.
 */
using UnityEngine;
using System.Collections;

public class SpawnGaDU : MonoBehaviour
	{

		public GameObject[] coin;

		public Camera cam;

		private float maxWidth;
		private float chieuCao ;
		private float chieuRong ;

		 public ControlPlayer level;
			
		// Use this for initialization
		void Start () {

			if (cam == null)

					cam = Camera.main;

			Vector3 upperCorner = new Vector3(Screen.width, Screen.height, 0.0f);

			Vector3 targetWidth = cam.ScreenToWorldPoint (upperCorner);

			maxWidth = targetWidth.x - 0.5f;
		
			StartCoroutine (Spawn ());
		}
	
		IEnumerator Spawn ()
		{
			yield return new WaitForSeconds (Random.Range (5f, 15f));
			while (true) {	 
			int randomIndex = Random.Range(0,coin.Length);
			// Integer Random.Range excludes its top value, so x is a whole number from −12 to 11.
			chieuRong = Random.Range(-12,12);
			float positionZ = Random.Range(-9f,9f);
				Vector3 spawnPosition = new Vector3 (chieuRong, transform.position.y, positionZ);
			Quaternion spawnRotation = Quaternion.identity;

			Instantiate (coin[randomIndex],spawnPosition,spawnRotation);
				// The bands follow the level bases. For example, scorelevel 3200 (level 4) waits 9
				// to 18 seconds, and 32700 or more (level 16 on) waits 5 to 10.
				if (level.scorelevel >= 0 && level.scorelevel < 3200)
				{
					yield return new WaitForSeconds(Random.Range(10f,20f));
				}
				if (level.scorelevel >= 3200 && level.scorelevel < 8300)
					{
						yield return new WaitForSeconds(Random.Range(9f,18f));
					}
				if (level.scorelevel >= 8300 && level.scorelevel < 15100)
				{
					yield return new WaitForSeconds(Random.Range(8f,16f));
				}
				if (level.scorelevel >= 15100 && level.scorelevel < 23700)
				{
					yield return new WaitForSeconds(Random.Range(7f,14f));
				}
				if (level.scorelevel >= 23700 && level.scorelevel < 32700)
				{
					yield return new WaitForSeconds(Random.Range(6f,12f));
				}
				if (level.scorelevel >= 32700)
				{
					yield return new WaitForSeconds(Random.Range(5f,10f));
				}
			}
			}
}
