/*
 * Keeps the main camera inside x from -9 to 9 and y from -4.3 to 4.3, pans it with a one-finger
 * drag, and plays a sound when a single touch ends with this object still where it was when the
 * touch began.
 */
using UnityEngine;

public class MinhThoiChi : MonoBehaviour {
	private Vector3 BeginPositionX;
	private Vector3 EndPositionX;
	private Vector3 BeginPositionY;
	private Vector3 EndPositionY;



    public AudioClip sound;
    void Update () {
		
		if (Camera.main.transform.position.x > 9) {
			// On clamping, the other axis is taken from this object's position, not the camera's.
			Camera.main.transform.position = new Vector3( 9, this.transform.position.y, -10);
		}
		if (Camera.main.transform.position.x < -9) {
			Camera.main.transform.position = new Vector3( -9, this.transform.position.y, -10);
		}
		if (Camera.main.transform.position.y < -4.3f) {
			Camera.main.transform.position = new Vector3( this.transform.position.x, -4.3f, -10);
		}
		if (Camera.main.transform.position.y > 4.3f) {
			Camera.main.transform.position = new Vector3( this.transform.position.x, 4.3f, -10);
		}
			
		Touch[] tc = Input.touches;
		if (tc.Length == 1 && tc [0].phase == TouchPhase.Moved) {
			Vector2 deltaPos = tc [0].deltaPosition;
			// A 20-pixel drag moves the camera 1 world unit.
			float x = deltaPos.x * 0.05f;
			float y = deltaPos.y * 0.05f;
			Camera.main.transform.position += new Vector3 (x, y, 0);
		}

		if (tc.Length == 1 && tc [0].phase == TouchPhase.Began) {
			BeginPositionX.x = this.transform.position.x;
			BeginPositionY.y = this.transform.position.y;

		}
		if (tc.Length == 1 && tc [0].phase == TouchPhase.Ended) {
			EndPositionX.x = this.transform.position.x;
			EndPositionY.y = this.transform.position.y;
			// Only the x of the X fields and the y of the Y fields are used; both must differ by
			// less than 0.001.
			if ((BeginPositionX.x - EndPositionX.x > -0.001f && BeginPositionX.x - EndPositionX.x < 0.001f )&& (BeginPositionY.y - EndPositionY.y < 0.001f && BeginPositionY.y - EndPositionY.y > -0.001f) ){
				AudioSource.PlayClipAtPoint (sound, transform.position);		
			}
		}
	}
}
