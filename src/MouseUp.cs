using UnityEngine;

public class MouseUp : MonoBehaviour {
	/// <summary>
	/// Set true at start and on release. Nothing here sets it false.
	/// </summary>
	public bool checkmouseUp ;

	// Use this for initialization
	void Start () {
		checkmouseUp = true;
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	public void OnMouseUp ()
	{
		checkmouseUp = true;
	
	}
}
