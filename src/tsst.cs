/*
 * Runs a touch-driven shooting scene. Start picks one of three backgrounds at random. Update plays
 * two ambient clips on timers, pans and clamps the main camera, and turns taps into shots. Each
 * shot spawns the vetdan prefab at the touched world point, decrements bullet and starts a small
 * shake. Update then hides the ammo icons above the current count and drops a Danbay copy where
 * each hidden icon was. Time.timeScale doubles as a mode flag compared against the exact values 1,
 * 1.001f and 1.002f, and BulletGame refills to seven and resets the flags.
 */
using UnityEngine;

public class tsst : MonoBehaviour {
	public GameObject Background3;
	public GameObject Background1;
	public GameObject Background2;
	public AudioClip TiengChim;
	public AudioClip TiengGa;
	/// <summary>
	/// Seconds since each ambient clip last played; Start seeds them randomly so the first replay
	/// comes sooner than the full period.
	/// </summary>
	private float timetiengchim;
	private float timetiengga;
	private Vector3 BeginPositionX;
	private Vector3 EndPositionX;
	private Vector3 BeginPositionY;
	private Vector3 EndPositionY;
	public GameObject vetdan;
	/// <summary>
	/// One-shot latch for the Danbay spawn. Its expected value alternates with bullet (true at 6,
	/// 4, 2 and 0, false at 5, 3 and 1), so each count spawns once while bullet drops one step at a
	/// time.
	/// </summary>
	private bool checkdanbay;
	/// <summary>
	/// Set false by BulletGame so the next touch release is swallowed instead of firing.
	/// </summary>
	private bool checktouchdan;
	/// <summary>
	/// Set false after a stationary-hold shot so the release that ends that hold does not fire a
	/// second time.
	/// </summary>
	private bool checktouch;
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

	// Use this for initialization
	void Start () {
		// Float Random.Range includes both ends, so 0 to 3 is split into thirds; a value of
		// exactly 1 or 2 falls into the lower band.
		float backgroundrandom = Random.Range (0f,3f);
		if (backgroundrandom <= 1)
		{
			Background1.SetActive(true);
		}
		else if (backgroundrandom > 1 && backgroundrandom <= 2)
		{
			Background2.SetActive(true);
		}
		else if (backgroundrandom > 2)
		{
			Background3.SetActive(true);
		}
		AudioSource.PlayClipAtPoint(TiengChim, transform.position);
		checktouch = true;
		checktouchdan = true;
		// With a start between 1 and 10, the first bird replay comes after 35 to 44 seconds; the
		// TiengGa replay comes after 32 to 40.
		timetiengchim = Random.Range (1f, 10f);
		timetiengga = Random.Range (0f, 8f);
		Shaking = false;
		checkdanbay = true;
	}

	// Update is called once per frame
	void Update () 
	{
		timetiengchim += Time.deltaTime;
		timetiengga += Time.deltaTime;
		if (timetiengchim >= 45)
		{
			AudioSource.PlayClipAtPoint(TiengChim, transform.position);
			timetiengchim = 0;
		}
		if (timetiengga >= 40)
		{
			AudioSource.PlayClipAtPoint(TiengGa, transform.position);
			timetiengga = 0;
		}
		// Icon positions flattened to z 0, used as spawn points for Danbay.
		Vector3 vitridan1 = new Vector3 (viendan1.transform.position.x,viendan1.transform.position.y, 0);
		Vector3 vitridan2 = new Vector3 (viendan2.transform.position.x,viendan2.transform.position.y, 0);
		Vector3 vitridan3 = new Vector3 (viendan3.transform.position.x,viendan3.transform.position.y, 0);
		Vector3 vitridan4 = new Vector3 (viendan4.transform.position.x,viendan4.transform.position.y, 0);
		Vector3 vitridan5 = new Vector3 (viendan5.transform.position.x,viendan5.transform.position.y, 0);
		Vector3 vitridan6 = new Vector3 (viendan6.transform.position.x,viendan6.transform.position.y, 0);
		Vector3 vitridan7 = new Vector3 (viendan7.transform.position.x,viendan7.transform.position.y, 0);
		if (bullet == 7)
		{
			viendan1.SetActive(true);
			viendan2.SetActive(true);
			viendan3.SetActive(true);
			viendan4.SetActive(true);
			viendan5.SetActive(true);
			viendan6.SetActive(true);
			viendan7.SetActive(true);
		}
		// Only the block matching the current count runs; icons hidden at higher counts stay
		// hidden until bullet is 7 again.
		if (bullet == 6)
		{
			viendan7.SetActive(false);
			if (checkdanbay == true)
			{
				Instantiate(Danbay,vitridan7, Quaternion.identity);
				checkdanbay = false;
			}
		}
		if (bullet == 5)
		{
			viendan6.SetActive(false);
			if (checkdanbay == false)
			{
				Instantiate(Danbay,vitridan6, Quaternion.identity);
				checkdanbay = true;
			}
		}
		if (bullet == 4)
		{
			viendan5.SetActive(false);
			if (checkdanbay == true)
			{
				Instantiate(Danbay,vitridan5, Quaternion.identity);
				checkdanbay = false;
			}
		}
		if (bullet == 3)
		{
			viendan4.SetActive(false);
			if (checkdanbay == false)
			{
				Instantiate(Danbay,vitridan4, Quaternion.identity);
				checkdanbay = true;
			}
		}
		if (bullet == 2)
		{
			viendan3.SetActive(false);
			if (checkdanbay == true)
			{
				Instantiate(Danbay,vitridan3, Quaternion.identity);
				checkdanbay = false;
			}
		}
		if (bullet == 1)
		{
			viendan2.SetActive(false);
			if (checkdanbay == false)
			{
				Instantiate(Danbay,vitridan2, Quaternion.identity);
				checkdanbay = true;
			}
		}
		// At empty, a timeScale of 1 becomes 1.002f, the out-of-ammo mode read by the tap handler
		// and BulletGame. A shot that spends the last round leaves timeScale at 1 for that frame,
		// so only this block's HetDan plays until the next frame.
		if (bullet <= 0)
		{
			viendan1.SetActive(false);
			if (checkdanbay == true)
			{
				Instantiate(Danbay,vitridan1, Quaternion.identity);
				checkdanbay = false;
				AudioSource.PlayClipAtPoint(HetDan, transform.position);
			}
			if (Time.timeScale == 1)
		    {
			    Time.timeScale = 1.002f;
		    }

		}
		// Pinning z to -100 and resetting rotation every frame also undoes the unnormalised shake
		// rotation from an earlier frame.
		transform.position = new Vector3 (transform.position.x, transform.position.y, -100);
		transform.rotation = Quaternion.identity;
		Touch[] myTouches = Input.touches;
		if (myTouches.Length == 1 && myTouches[0].phase == TouchPhase.Moved)
		{
			Vector2 touchDeltaPosition = myTouches[0].deltaPosition;
			// Pans 0.05 world units per pixel of finger movement; for example, a 40-pixel drag
			// moves 2 units.
			float moveX = touchDeltaPosition.x * 0.05f;
			float moveY = touchDeltaPosition.y * 0.05f;
			Camera.main.transform.position += new Vector3(moveX, moveY, 0);
		}
		if (myTouches.Length == 1 && myTouches[0].phase == TouchPhase.Began)
		{
			BeginPositionX.x = transform.position.x;
			BeginPositionY.y = transform.position.y;
		}

		// Fires on a held finger only while timeScale is exactly 1.001f; setting it back to 1
		// makes this a single shot.
		if (myTouches.Length == 1 && myTouches[0].phase == TouchPhase.Stationary && Time.timeScale== 1.001f)
		{
			// Depth 10 places the spawn point ten units in front of the camera.
			Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
			Instantiate(vetdan,worldPos, Quaternion.identity);
			AudioSource.PlayClipAtPoint(GunSound, transform.position);
			bullet--;
			DoShake();
			Time.timeScale = 1;
			checktouch = false;
			// Applies one jitter of up to 0.02 units right after DoShake; further decay steps only
			// run on a later tap or hold.
			if (ShakeIntensity > 0)
			{
				transform.position = OriginalPos + Random.insideUnitSphere * ShakeIntensity;
				transform.rotation = new Quaternion(OriginalRot.x + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f, OriginalRot.y + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f, OriginalRot.z + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f, OriginalRot.w + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f);
				ShakeIntensity -= ShakeDecay;
			}
			else if(Shaking){
				Shaking=false;
			}
		}

		if (myTouches.Length == 1 && myTouches[0].phase == TouchPhase.Ended)
		{
			EndPositionX.x = transform.position.x;
			EndPositionY.y = transform.position.y;
		 // Returning here leaves Update, so the camera clamp below is skipped for that frame.
		 if (checktouchdan == false)
			{
				checktouchdan = true;
				return;
			}
			if (checktouch == false)
			{
				checktouch = true;
				return;
			}
			// A release counts as a tap when this object's position moved under 0.5 units on both
			// axes since Began; for example, begin x 2.0 and end x 2.3 give -0.3, which passes.
			if (BeginPositionX.x - EndPositionX.x > -0.5f && BeginPositionX.x - EndPositionX.x < 0.5f)
			{
				if (BeginPositionY.y - EndPositionY.y < 0.5f && BeginPositionY.y - EndPositionY.y > -0.5f)
				{
					if (bullet > 0 && Time.timeScale == 1) {
						Vector3 worldPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10));
						Instantiate (vetdan, worldPos, Quaternion.identity);
						AudioSource.PlayClipAtPoint(GunSound, transform.position);
						bullet--;
						DoShake ();
					}

					// Each later tap while empty repeats the HetDan clip.
					if (bullet <= 0 && Time.timeScale == 1.002f)
					{
						AudioSource.PlayClipAtPoint(HetDan, transform.position);
					}
					if (ShakeIntensity > 0)
					{
						transform.position = OriginalPos + Random.insideUnitSphere * ShakeIntensity;
						transform.rotation = new Quaternion(OriginalRot.x + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f, OriginalRot.y + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f, OriginalRot.z + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f, OriginalRot.w + Random.Range(-ShakeIntensity,ShakeIntensity) *.2f);
						ShakeIntensity -= ShakeDecay;
					}
					else if(Shaking){
						Shaking=false;
					}
				}
			}
	     }
		// Keeps the camera within x -9 to 9 and y -4.3 to 4.3; each clamp takes the other axis
		// from this object's position and sets z to -100.
		if (Camera.main.transform.position.x > 9)
		{
			Camera.main.transform.position = new Vector3(9, transform.position.y, -100);
		}
		if (Camera.main.transform.position.x < -9)
		{
			Camera.main.transform.position = new Vector3(-9, transform.position.y, -100);
		}
		if (Camera.main.transform.position.y < -4.3f)
		{
			Camera.main.transform.position = new Vector3(transform.position.x, -4.3f, -100);
		}
		if (Camera.main.transform.position.y > 4.3f)
		{
			Camera.main.transform.position = new Vector3(transform.position.x, 4.3f, -100);
		}
	 }
	/// <summary>
	/// Stores the pose the jitter is offset from and restarts intensity at 0.02, with 0.01 lost per
	/// applied step.
	/// </summary>
	public void DoShake(){
		OriginalPos = transform.position;
		OriginalRot = transform.rotation;
		ShakeIntensity = .02f;
		ShakeDecay = 0.01f;
		Shaking=true;
	}
	/// <summary>
	/// Does nothing unless timeScale is 1 or 1.002f. Otherwise it refills to seven, re-arms the
	/// latch for the spawn at bullet 6, and makes the next release be ignored; the icons reappear
	/// on the next Update through the bullet 7 block.
	/// </summary>
	public void BulletGame()
	{
		if (Time.timeScale == 1 || Time.timeScale == 1.002f)
		{
			AudioSource.PlayClipAtPoint(Reload, transform.position);
			bullet = 7;
			checkdanbay = true;
			checktouchdan = false;
			Time.timeScale = 1;
		}
	}
}
