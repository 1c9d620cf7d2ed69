/*
 * Spawns random prefabs from coin forever at this object's x, with height chieuCao in -7..7 and z
 * in -99..9. Start falls back to the main camera and starts Spawn, which waits 2–5 s once, then
 * each cycle waits 2–5 s, spawns, and waits a score-based gap from 15–20 s down to 0.1–1 s.
 */
using UnityEngine;
using System.Collections;

public class SpwanCowboy : MonoBehaviour {
    public GameObject[] coin;
    public Camera cam;
    private float maxWidth;
    private float chieuCao;
	public ControlPlayer level;
	void Start () {
		if (cam == null){
			cam = Camera.main;
		}
		Vector3 upperCorner = new Vector3 (Screen.width, Screen.height, 0.0f);
		Vector3 targetWidth = cam.ScreenToWorldPoint (upperCorner);
		maxWidth = targetWidth.x - 0.5f;
		StartCoroutine (Spawn());
	}
    IEnumerator Spawn () {
		yield return new WaitForSeconds (Random.Range (2f, 5f));
		while (true) {
			// coin must not be empty, since index 0 of an empty array throws.
			int randomIndex = Random.Range (0, coin.Length);
            chieuCao = Random.Range (-7f, 7f);
            float positionZ=Random.Range(-99f, 9f);
            // Added to the tier wait below: a score of 5000 gives 2–5 s plus 10–15 s, 12–20 s per
            // spawn; above 32700 it is 2.1–6 s.
            yield return new WaitForSeconds (Random.Range (2f, 5f));
			Vector3 spawnPosition = new Vector3 (transform.position.x, chieuCao, positionZ);
			
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate(coin[randomIndex], spawnPosition, spawnRotation);
            // Each if re-reads scorelevel after the previous wait, so crossing a threshold
            // mid-wait also adds the next tier's wait.
            if(level.scorelevel>=0 && level.scorelevel<3200)
            {
            	     yield return new WaitForSeconds (Random.Range (15f, 20f));
            }
            if(level.scorelevel>=3200 && level.scorelevel<8300)
            {
            	     yield return new WaitForSeconds (Random.Range (10f, 15f));
            }
            if(level.scorelevel>=8300 && level.scorelevel<15100)
            {
            	     yield return new WaitForSeconds (Random.Range (5f, 10f));
            }
            if(level.scorelevel>=15100 && level.scorelevel<23700)
            {
            	     yield return new WaitForSeconds (Random.Range (2f, 3f));
            }
            if(level.scorelevel>=23700 && level.scorelevel<32700)
            {
            	     yield return new WaitForSeconds (Random.Range (1f, 2f));
            }
            if(level.scorelevel>=32700)
            {
            	     yield return new WaitForSeconds (Random.Range (0.1f, 1f));
            }
		}
	}
}
