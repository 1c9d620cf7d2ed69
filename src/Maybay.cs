/*
 * A plane that flies along its local left at 4 units per second and is removed once it leaves x
 * ±20 or y ±10. A tap during normal play costs 30 points, reveals the KhoiDen smoke and plays Fire
 * with a score popup; the plane itself stays.
 */
using UnityEngine;

public class Maybay : MonoBehaviour {
	public AudioClip Fire;
	public bool checkhienMu ;
	
	public GameObject ScreenScore ;
  public GameObject KhoiDen;
	
	private Transform cameraTransform;
   private int speedMaybay = 4;
	// Use this for initialization
	void Start () {
		
		// The size change runs from −0.2 to 0, so planes can only shrink.
		float Size = Random.Range(-0.2f,0);
			transform.localScale += new Vector3(Size,Size,0.0f);
		KhoiDen.GetComponent<Renderer>().enabled=false;
		
       cameraTransform = Camera.main.transform;
    
	}
	
	// Update is called once per frame
	void Update () {
		if(transform.position.x > 20 ||transform.position.x<-20 || transform.position.y >10 || transform.position.y<-10){
		Destroy (gameObject);
			
		}
		
		transform.Translate(Vector3.left * speedMaybay * Time.deltaTime);
	}
	public void OnMouseDown()
		{if (Time.timeScale == 1) {
		Time.timeScale = 1.001f;
		ControlPlayer.UnAddPoint ();
		KhoiDen.GetComponent<Renderer>().enabled=true;
			AudioSource.PlayClipAtPoint (Fire, transform.position);
		
		Instantiate(ScreenScore, transform.position, Quaternion.identity);
			}}
	
}
