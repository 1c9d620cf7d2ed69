/*
 * Keeps the camera at the x and y offset it had from the Player-tagged object at start, leaving z
 * unchanged.
 */
using UnityEngine;

public class CameraTracked : MonoBehaviour {
	private Transform player;
	private float offsetx;
	private float offsety;

	void Start () {	
		GameObject objPlayer = GameObject.FindGameObjectWithTag ("Player");
		if (objPlayer == null) {
			Debug.LogError (" Could't find oject player");
			return;
		}
		player = objPlayer.transform;
		offsetx = this.transform.position.x - player.position.x;
		offsety = this.transform.position.y - player.position.y;
	}
	
	// Update is called once per frame
	void Update () {
		
		// player stays null when Start found no Player-tagged object, and then the camera does not
		// move.
		if (player != null) {
			Vector3 v3 = transform.position;
			v3.x = player.position.x + offsetx;
			v3.y = player.position.y + offsety;
			transform.position = v3;
		}
	}
}
