/*
 * A score popup that drifts up at about 1 unit per second and lowers its material alpha by
 * Time.deltaTime / fadeSpeed each frame. It is destroyed 1.5 seconds after it appears.
 */
using UnityEngine;

public class ScoreAlpha : MonoBehaviour  {
		
		public int fadeSpeed = 1;
		
		
		
		private bool isDone;
		
		private Color matCol;
		
		private Color newColor;
		private float  alfa ;
	private float timeDestroy;
		// Use this for initialization
	void Start () {
		
		matCol = GetComponent<Renderer>().material.color;
		
	}

	// Update is called once per frame
	void Update () {

				float speed = 1;
				speed += Time.deltaTime;
	transform.Translate(Vector3.up * speed * Time.deltaTime);
		
		
		timeDestroy += Time.deltaTime;
		
		if(timeDestroy >= 1.5f){
			
			Destroy(gameObject);
			
		}
		if(!isDone){
			
			
			
			// A fadeSpeed of 0 is treated as 1. At 1, a fully opaque popup is transparent after
			// about 1 second, before the 1.5-second removal.
			alfa = GetComponent<Renderer>().material.color.a - Time.deltaTime/(fadeSpeed==0?1:fadeSpeed);
			
			
			
			newColor = new Color(matCol.r,matCol.g,matCol.b,alfa);
			
			GetComponent<Renderer>().material.SetColor("_Color",newColor);
			
			isDone = alfa <= 0;
			
			}
       }
}
