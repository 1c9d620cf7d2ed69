/*
 * Drifts the object between x = -17 and 17 at a random speed, and shows the banner ad whenever
 * time is paused.
 */
using UnityEngine;

public class KhinhKhiCau : MonoBehaviour {
	
	void Start () {
		speedKhinh = Random.Range (0.3f,1f);
		float m = Random.Range (-17f, 17f);
		transform.position = new Vector3 (m, transform.position.y,transform.position.z);
	}
	float speedKhinh;
	// Update is called once per frame
	void Update () {
		
		transform.Translate (Vector3.left * speedKhinh * Time.deltaTime);
		// Past either edge the speed's sign flips, turning the object back.
		if (transform.position.x > 17) {
			speedKhinh = -speedKhinh;
		}
		if (transform.position.x < -17) {
			speedKhinh = -speedKhinh;
		}
		if (Time.timeScale == 0) {
			AdmobHandler.admob.ShowBanner ();
		}
		if (Time.timeScale != 0) {
			AdmobHandler.admob.HideBanner ();
		}
	}
}
