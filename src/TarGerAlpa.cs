/*
 * Lowers the material alpha by Time.deltaTime / fadeSpeed each frame while keeping the starting
 * color, and destroys the object 1.5 seconds after it appears. Unlike ScoreAlpha, it does not
 * move.
 */
using UnityEngine;

public class TarGerAlpa : MonoBehaviour  {
		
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

		timeDestroy += Time.deltaTime;
		
		if(timeDestroy >= 1.5f){
			
			Destroy(gameObject);
			
		}
		if(!isDone){
			
			
			
			alfa = GetComponent<Renderer>().material.color.a - Time.deltaTime/(fadeSpeed==0?1:fadeSpeed);
			
			
			
			newColor = new Color(matCol.r,matCol.g,matCol.b,alfa);
			
			GetComponent<Renderer>().material.SetColor("_Color",newColor);
			
			// isDone stops further color writes once alpha reaches 0.
			isDone = alfa <= 0;
			
			}
       }
}
