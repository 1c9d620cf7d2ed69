/*
 * Menu behaviour that shows the shared ad banner, opens an exit prompt on Escape that BackHome
 * closes, and spawns an object with a sound at each left click.
 */
using UnityEngine;

public class Back_home : MonoBehaviour {
    public GameObject AreyouExit, vetdan;
    // Use this for initialization
    void Start () {
        // The first access to admob creates the handler, which also loads the banner.
        AdmobHandler.admob.ShowBanner();
        AreyouExit.SetActive(false);
        // Resets time to normal speed, whatever value it held before.
        Time.timeScale = 1.0f;
    }

    public AudioClip Sound_menu;
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            AreyouExit.SetActive(true);
        }
        if (Input.GetMouseButtonDown(0)) //ถูกกดซ้าย
        {
            // A z of 10 places the spawn point 10 units in front of the camera.
            Vector3 spawnPos = Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 10f));
            Instantiate(vetdan, spawnPos, Quaternion.identity);

            AudioSource.PlayClipAtPoint(Sound_menu, transform.position);
        }
    }


    
    public void BackHome()
    {
        AreyouExit.SetActive(false);
    }
}
