/*
 * Makes the camera follow the Player-tagged object at its starting offset, fires one shot per left
 * click while rounds remain, shows the remaining rounds as seven icon objects and jitters the
 * camera briefly after each shot. Update runs in a fixed order each frame: it syncs the icons to
 * bullet and spawns a Danbay where an icon is hidden, snaps the camera to the follow position,
 * handles the click, then applies any shake. Time.timeScale doubles as shared state: reaching zero
 * rounds sets it to 1.002, firing needs exactly 1, and BulletGame refills only at 1 or 1.002.
 */
using UnityEngine;
public class CameraShake : MonoBehaviour {
	private Transform player;
	private float offsetx;
	private float offsety;
	private bool checkkeomanhinh;
	public GameObject vetdan ;
	/// <summary>
	/// Flips on every spawn and is checked with the opposite value at each successive count, so
	/// each count from 6 down to 0 spawns Danbay once when reached in order: true at 6, false at 5,
	/// true at 4, and so on, ending with true at 0.
	/// </summary>
	private bool checkdanbay;
	public GameObject Danbay;
	public GameObject viendan1;
	public GameObject viendan2;
	public GameObject viendan3;
	public GameObject viendan4;
	public GameObject viendan5;
	public GameObject viendan6;
	public GameObject viendan7;

	public AudioClip GunSound;
	public AudioClip Reload;
	public AudioClip HetDan;
	public bool Shaking;
	private float ShakeDecay;
	private float ShakeIntensity;
	private Vector3 OriginalPos;
	private Quaternion OriginalRot;
	public int bullet = 7;

	void Start () {	
		GameObject objPlayer = GameObject.FindGameObjectWithTag ("Player");
		if (objPlayer == null) {
			Debug.LogError (" Could't find oject player");
			return;
		}
		player = objPlayer.transform;
		offsetx = this.transform.position.x - player.position.x;
		offsety = this.transform.position.y - player.position.y;

		Shaking = false;
		checkdanbay = true;
	}
	
	void Update () {
		// Icon positions are read before any icon is hidden and flattened to z = 0.
		Vector3 vitridan1 = new Vector3 (viendan1.transform.position.x, viendan1.transform.position.y,0);
		Vector3 vitridan2 = new Vector3 (viendan2.transform.position.x, viendan2.transform.position.y,0);
		Vector3 vitridan3 = new Vector3 (viendan3.transform.position.x, viendan3.transform.position.y,0);
		Vector3 vitridan4 = new Vector3 (viendan4.transform.position.x, viendan4.transform.position.y,0);
		Vector3 vitridan5 = new Vector3 (viendan5.transform.position.x, viendan5.transform.position.y,0);
		Vector3 vitridan6 = new Vector3 (viendan6.transform.position.x, viendan6.transform.position.y,0);
		Vector3 vitridan7 = new Vector3 (viendan7.transform.position.x, viendan7.transform.position.y,0);
		if (bullet == 7) {
			viendan1.SetActive (true);
			viendan2.SetActive (true);
			viendan3.SetActive (true);
			viendan4.SetActive (true);
			viendan5.SetActive (true);
			viendan6.SetActive (true);
			viendan7.SetActive (true);

		}
		if (bullet == 6) {
			viendan7.SetActive (false);
			if (checkdanbay == true) {
				Instantiate (Danbay, vitridan7, Quaternion.identity);
				checkdanbay = false;
			}
		}
		if (bullet == 5) {
			viendan6.SetActive (false);
			if (checkdanbay == false) {
				Instantiate (Danbay, vitridan6, Quaternion.identity);
				checkdanbay = true;
			}
		}
		if (bullet == 4) {
			viendan5.SetActive (false);
			if (checkdanbay == true) {
				Instantiate (Danbay, vitridan5, Quaternion.identity);
				checkdanbay = false;
			}
		}
		if (bullet == 3) {
			viendan4.SetActive (false);
			if (checkdanbay == false) {
				Instantiate (Danbay, vitridan4, Quaternion.identity);
				checkdanbay = true;
			}
		}
		if (bullet == 2) {
			viendan3.SetActive (false);
			if (checkdanbay == true) {
				Instantiate (Danbay, vitridan3, Quaternion.identity);
				checkdanbay = false;
			}
		}
		if (bullet == 1) {
			viendan2.SetActive (false);
			if (checkdanbay == false) {
				Instantiate (Danbay, vitridan2, Quaternion.identity);
				checkdanbay = true;
			}
		}
		if (bullet == 0) {
			viendan1.SetActive (false);
			if (checkdanbay == true) {
				Instantiate (Danbay, vitridan1, Quaternion.identity);
				checkdanbay = false;
				// The exact value 1.002 is what BulletGame and the empty-click check compare
				// against.
				Time.timeScale = 1.002f;
				AudioSource.PlayClipAtPoint (HetDan, transform.position);				
			}
		}

			
		// The camera is reset every frame and then moved to the follow position, so a shake offset
		// from the previous frame never carries over.
		transform.rotation = Quaternion.identity;
		transform.position = new Vector3 (0, 0, -10);


		Vector3 v3 = transform.position;
		v3.x = player.position.x + offsetx;
		v3.y = player.position.y + offsety;

		if (transform.position != v3) {
			transform.position= v3;
		}
			// Clicks are handled once the camera sits at the follow position.
			if (Input.GetMouseButtonDown (0) && transform.position == v3) {
				if (bullet > 0 && Time.timeScale == 1) {
					// Depth 10 from a camera kept at z -10 with identity rotation puts the point
					// on the z = 0 plane.
					Vector3 mousePosWorld = Camera.main.ScreenToWorldPoint (new Vector3 (Input.mousePosition.x, Input.mousePosition.y, 10));
					Instantiate (vetdan, mousePosWorld, Quaternion.identity);
					AudioSource.PlayClipAtPoint (GunSound, transform.position);
					bullet = bullet - 1;					
					// DoShake runs after the follow position is set, so the jitter centres on it.
					DoShake ();
				} 

				if (bullet > 0 && Time.timeScale == 0.002f) {
					AudioSource.PlayClipAtPoint (GunSound, transform.position);
				}
				if (Input.GetKeyDown (KeyCode.Space) || Input.GetMouseButtonDown (0)) {
					if (bullet <= 0 && Time.timeScale == 1.002f) {
						AudioSource.PlayClipAtPoint (HetDan, transform.position);
					}
				}
			}
				if (ShakeIntensity > 0) {
					transform.position = OriginalPos + Random.insideUnitSphere * ShakeIntensity;
					transform.rotation = new Quaternion (
						OriginalRot.x + Random.Range (-ShakeIntensity, ShakeIntensity) * .2f,
						OriginalRot.y + Random.Range (-ShakeIntensity, ShakeIntensity) * .2f,
						OriginalRot.z + Random.Range (-ShakeIntensity, ShakeIntensity) * .2f,
						OriginalRot.w + Random.Range (-ShakeIntensity, ShakeIntensity) * .2f);
					// With a start of 0.03 and decay of 0.02 the jitter lasts two frames: 0.03
					// then 0.01, after which -0.01 ends it and clears Shaking.
					ShakeIntensity -= ShakeDecay;
				} else if (Shaking) {
					Shaking = false;
				}																	
	}
	public void DoShake (){
			OriginalPos = transform.position;
			OriginalRot = transform.rotation;
			ShakeIntensity = .03f;
			ShakeDecay = 0.02f;
			Shaking = true;
	}	
	public void BulletGame(){
		if (Time.timeScale == 1 || Time.timeScale == 1.002f) {
			AudioSource.PlayClipAtPoint (Reload, transform.position);
			// Resetting checkdanbay to true restarts the alternation at the count of six; other
			// time scales, such as 0.002, leave the count unchanged.
			bullet = 7;
			checkdanbay = true;
			Time.timeScale = 1;
		}
	}
}
