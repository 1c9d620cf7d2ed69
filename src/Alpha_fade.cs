/*
 * Sinks the object while fading its material to transparent, destroying it three seconds after it
 * starts.
 */
using UnityEngine;

public class Alpha_fade : MonoBehaviour {

	private bool isDone;
	private Color matCol, newColor;
	private float alfa;
	private float timeDestroy;
	public int fadeSpeed = 3;

	void Start () {
		matCol = GetComponent<Renderer> ().material.color;
	}
	
	// Update is called once per frame
	void Update () {
		
		float speed = 2;
		speed += Time.deltaTime * 5;
		transform.Translate (Vector3.down * speed * Time.deltaTime);
		timeDestroy = timeDestroy + Time.deltaTime;
		if (timeDestroy >= 3) {
			Destroy (gameObject);
		}

		
		if (!isDone) {
			// Alpha drops by deltaTime/fadeSpeed each frame, so the default 3 empties an alpha of
			// 1 in about 3 seconds; a fadeSpeed of 0 counts as 1.
			alfa = GetComponent<Renderer> ().material.color.a - Time.deltaTime / (fadeSpeed == 0 ? 1 : fadeSpeed);
			newColor = new Color(matCol.r, matCol.g, matCol.b, alfa);
			GetComponent<Renderer> ().material.SetColor ("_Color", newColor);
			isDone = alfa <= 0;
		}

	}
}
