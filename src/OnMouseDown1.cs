/*
 * A chicken that crosses the screen at a random speed and needs number taps to die. The tap that
 * leaves 2 strips mau1 and ao, the tap that leaves 1 strips mau2 and quan, and the tap that
 * reaches 0 kills it and awards points chosen by TinhDiem.
 */
using UnityEngine;

public class OnMouseDown1 : MonoBehaviour {
		public GameObject mau1 ;
		public GameObject mau2 ;
		public GameObject mau3 ;
		public AudioClip MatAo ;
	public AudioClip DeathChicken;
		private float ScaleObject ;
		public int TinhDiem;
		public GameObject ao ;
		public GameObject quan ;
		public int number ;
		public GameObject ChickeDeath ;
		public GameObject ScoreChicken;
		private float SpeedObject ;
		private float SpeedObjectUpDown ;
		// Use this for initialization
		void Start () {
	    ControlPlayer.TinhtongGa();
			SpeedObject = Random.Range(1f,4f);
			SpeedObjectUpDown = Random.Range(-0.5f,0.5f);
			ScaleObject = Random.Range (10f,-10f);
			if (transform.position.x < -10)
			 {
				// Rotating 180° about Y turns local left into world right. Chickens spawned left
				// of x = −10 therefore fly right, those within ±10 face either way, and those
				// right of 10 keep flying left.
				transform.Rotate(0.0f,180.0f,0.0f);

			}
			if(transform.position.x >= -10 )
		
			{if (transform.position.x <=10  && ScaleObject >= 0 ) 
			
		{
			transform.Rotate(0.0f,180.0f,0.0f);
				
		}}
		}
		
		// Update is called once per frame
		void Update () {
			transform.Translate(Vector3.left *SpeedObject*Time.deltaTime);
				transform.Translate(Vector3.up *SpeedObjectUpDown*Time.deltaTime);

			if(transform.position.x > 20 ||transform.position.x<-20 || transform.position.y >10 || transform.position.y<-10){
				Destroy (gameObject);

			}
		}
		public void OnMouseDown(){
		// Taps count only when timeScale is exactly 1, so nothing registers while time is frozen
		// at 0. Setting 1.001 then makes this guard false in every tap handler here until
		// timeScale returns to exactly 1.
		if (Time.timeScale == 1) {

			Time.timeScale = 1.001f;
			
			number--;
			if (number == 2) {
				mau1.SetActive (false);
				ao.SetActive (false);
				AudioSource.PlayClipAtPoint (MatAo, transform.position);
			
			} 
			if (number == 1) {
				mau2.SetActive (false);
				quan.SetActive (false);
				AudioSource.PlayClipAtPoint (MatAo, transform.position);
			
			} 
			
			if (number == 0) {
		ControlPlayer.SoChicken();
		Destroy (gameObject);
				Vector3 hitPosition = transform.position;
				Instantiate (ChickeDeath, hitPosition, Quaternion.identity);
				Instantiate (ScoreChicken, hitPosition, Quaternion.identity);
				AudioSource.PlayClipAtPoint (DeathChicken, transform.position);
				// TinhDiem values from 10 to 40 in steps of 5 each add that many points, for
				// example 25 as TwoAddPoint plus AddPoint. Any other value adds none.
				if (TinhDiem == 10){
					ControlPlayer.OneAddPoint();

				}
				if (TinhDiem == 15) {
					ControlPlayer.OneAddPoint();
					ControlPlayer.AddPoint();

				}
				if (TinhDiem == 20) {
					ControlPlayer.TwoAddPoint();

				}
				if (TinhDiem == 25) {
					ControlPlayer.TwoAddPoint();
					ControlPlayer.AddPoint();
					
				}	if (TinhDiem == 30){
					ControlPlayer.ThreeAddPoint();

				}
				if (TinhDiem == 35) {
					ControlPlayer.ThreeAddPoint();
					ControlPlayer.AddPoint();

				}
				if (TinhDiem == 40) {
					ControlPlayer.FourAddPoint();
					
				}
			}
			
		}}
}
