/*
 * Spawns random prefabs from coin forever at this object's x, with a random height chieuCao in
 * -7..7 and a z in -99..9. Start falls back to the main camera and starts the Spawn coroutine.
 * Spawn waits 2–5 s once, then after each spawn waits less the higher level.scorelevel is.
 */
using UnityEngine;
using System.Collections;

public class SpawnRandom : MonoBehaviour {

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
		    yield return new WaitForSeconds (Random.Range (2f, 5f));  //xuat vat the

		while (true) {
			// Integer Range excludes its upper bound, so every index in coin can be chosen; coin
			// must hold at least one prefab or the indexing throws.
			int randomIndex = Random.Range (0, coin.Length);
			
			chieuCao = Random.Range (-7f, 7f);
                float positionZ=Random.Range(-99f, 9f);            
			
			
			Vector3 spawnPosition = new Vector3 (transform.position.x, chieuCao, positionZ);
			
			Quaternion spawnRotation = Quaternion.identity;
			Instantiate(coin[randomIndex], spawnPosition, spawnRotation);
			
            // Each if re-reads scorelevel after the previous wait, so a score that crosses a
            // threshold mid-wait adds the next tier's wait too; a score of 3000 waits 1–1.5 s.
            if(level.scorelevel>=0 && level.scorelevel<6400)
            {
            	     yield return new WaitForSeconds (Random.Range (1f, 1.5f));
            }
            if(level.scorelevel>=6400 && level.scorelevel<17700)
            {
            	     yield return new WaitForSeconds (Random.Range (0.5f, 1f));
            }
            if(level.scorelevel>=17700 && level.scorelevel<32700)
            {
            	     yield return new WaitForSeconds (Random.Range (0.1f, 0.7f));
            }
            if(level.scorelevel>=32700)
            {
            	     yield return new WaitForSeconds (Random.Range (0f, 0.5f));
            }
		}
	}
}
