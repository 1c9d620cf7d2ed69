/*
 * Slides the object right at about 2 units per second while fading its alpha, destroying it after
 * 1.5 seconds.
 */
using UnityEngine;

public class BulletAlpa : MonoBehaviour {
	private bool isDone;
	private Color matCol, newColor;
	private float alfa;
	private float timeDestroy;
	public int fadeSpeed = 1;
	// Use this for initialization
	void Start () {
		matCol = GetComponent<Renderer> ().material.color;
	}
	
	// Update is called once per frame
	void Update () {
		
		float speed = 2;
		speed += Time.deltaTime ;
		transform.Translate (Vector3.right * speed * Time.deltaTime);
		
		timeDestroy = timeDestroy + Time.deltaTime;
		if (timeDestroy >= 1.5) {
			Destroy(gameObject);
		}
		
		
		if (!isDone) {
			// With fadeSpeed 1, an alpha of 1 reaches 0 after one second, half a second before the
			// object is destroyed; isDone then stops further colour writes.
			alfa = GetComponent<Renderer> ().material.color.a - Time.deltaTime / (fadeSpeed == 0 ? 1 : fadeSpeed);
			newColor = new Color(matCol.r, matCol.g, matCol.b, alfa);
			GetComponent<Renderer>().material.SetColor("_Color",newColor);
			isDone = alfa <= 0;
		}
	}
}
