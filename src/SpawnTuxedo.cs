/*
 * Spawns random prefabs from coin forever at this object's x, with height chieuCao in -7..7 and z
 * in -99..9. Start falls back to the main camera and starts Spawn, which waits 2–5 s once and
 * then, every cycle, waits 2–5 s, spawns, and waits again for a score-based gap that shrinks
 * across six level.scorelevel tiers.
 */
using UnityEngine;
using System.Collections;

public class SpawnTuxedo : MonoBehaviour {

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
            // The position is drawn before this wait, so a score of 5000 gives 2–5 s plus the 4–8
            // s tier, 6–13 s per spawn.
            yield return new WaitForSeconds (Random.Range (2f, 5f));
			Vector3 spawnPosition = new Vector3 (transform.position.x, chieuCao, positionZ);
			
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate(coin[randomIndex], spawnPosition, spawnRotation);
            // Each if re-reads scorelevel after the previous wait, so crossing a threshold
            // mid-wait also adds the next tier's wait.
            if(level.scorelevel>=0 && level.scorelevel<3200)
            {
            	     yield return new WaitForSeconds (Random.Range (5f, 10f));
            }
            if(level.scorelevel>=3200 && level.scorelevel<8300)
            {
            	     yield return new WaitForSeconds (Random.Range (4f, 8f));
            }
            if(level.scorelevel>=8300 && level.scorelevel<15100)
            {
            	     yield return new WaitForSeconds (Random.Range (3f, 6f));
            }
            if(level.scorelevel>=15100 && level.scorelevel<23700)
            {
            	     yield return new WaitForSeconds (Random.Range (1.5f, 3f));
            }
            if(level.scorelevel>=23700 && level.scorelevel<32700)
            {
            	     yield return new WaitForSeconds (Random.Range (1f, 2f));
            }
            if(level.scorelevel>=32700)
            {
            	     yield return new WaitForSeconds (Random.Range (0.5f, 1.5f));
            }
		}
	}
}
