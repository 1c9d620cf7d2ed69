/*
 * Randomly resizes the object by up to 0.3 on x and y, drifts it left at 0.4 units per second, and
 * destroys it beyond x = ±20.
 */
using UnityEngine;

public class MayMove : MonoBehaviour {
	float speedMay = 0.4f;
	void Start () {
		float m = Random.Range (-0.3f, 0.3f);
		transform.localScale += new Vector3 (m, m, 0f);
	}

	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.left * speedMay * Time.deltaTime);
		if (transform.position.x > 20 || transform.position.x <-20) {
			Destroy (gameObject);
		}
	}
}
