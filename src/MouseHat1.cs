/*
 * A hat that hides its renderer and spawns the ScreenScore popup on the first tap during normal
 * play while checkhienMu is set. Clearing checkhienMu keeps later taps from repeating this.
 */
using UnityEngine;

public class MouseHat1 : MonoBehaviour {
	public bool checkhienMu ;
	public GameObject ScreenScore;
	public GameObject[] star;
	private Transform cameraTransform;
     private int speedChickenDown = 4;

	// Use this for initialization
	void Start () {
		 cameraTransform = Camera.main.transform;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnMouseDown(){
		if (Time.timeScale == 1) {
			Time.timeScale = 1.001f;
			if (checkhienMu){
			GetComponent<Renderer>().enabled=false;
			
			Instantiate(ScreenScore, transform.position, Quaternion.identity);
			
			checkhienMu = false;
			
			}
			
		}
	}
}
