using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class OnMouseDown3 : MonoBehaviour {
    public GameObject check_chicken;
    public GameObject chicken;
    public GameObject Bom;
	public float flapSpeed = 800;
	public AudioClip Sound_bom;
	// Use this for initialization
	void Start () {
		GetComponent<Rigidbody2D>().AddForce(Vector2.up*flapSpeed);
		// sideForce is between −100 and 0, so the sideways push always points toward x = 0: left
		// from the right half, right from the left half.
		float sideForce = Random.Range(0f,-100f);
		if(transform.position.x >= 0 )
		
		{GetComponent<Rigidbody2D>().AddForce(Vector2.right *sideForce); }
		
		if(transform.position.x < 0)
		
		{GetComponent<Rigidbody2D>().AddForce(-Vector2.right *sideForce);}
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (transform.position.y < -12){
		
			Destroy(gameObject);
		}
		if (GetComponent<Rigidbody2D>().velocity.y > 0){
			transform.rotation = Quaternion.Euler (0,0,0);
		}
		else
		{
		transform.rotation = Quaternion.Euler (0,0,180);
		}}
		public void OnMouseDown ()
		    {
		// Taps count only while timeScale is exactly 1, so none register while a screen has set it
		// to 0. The value 1.001 makes other handlers that test for 1 skip.
		if (Time.timeScale == 1) {
				Time.timeScale = 1.001f;
		Destroy (gameObject);
				Vector3 hitPosition = transform.position;
				Instantiate (Bom, hitPosition, Quaternion.identity);
               if (check_chicken != null)
		  {
				Instantiate (chicken, hitPosition, Quaternion.identity);
			   }
				AudioSource.PlayClipAtPoint(Sound_bom,transform.position);
		   }}
}
