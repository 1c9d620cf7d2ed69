/*
 * Button handlers: most play a click sound, then pause or resume via Time.timeScale, load a scene,
 * open a store page, quit, show help or toggle mute; several show an interstitial ad that Start
 * requests first.
 */
using UnityEngine;

public class ButtonManager : MonoBehaviour {
	
	/// <summary>
	/// Static, so every instance shares the source cached by whichever Start ran last; Sound
	/// toggles only this source, not the clicks played through PlayClipAtPoint, which use their own
	/// temporary sources.
	/// </summary>
	static AudioSource audio = null;
	public GameObject unpause;
	public AudioClip Sound_button;
	public GameObject help_button;
	bool sound = true;
	void Start(){
		audio = GetComponent<AudioSource>();
		unpause.SetActive(false);
		help_button.SetActive (false);
		AdmobHandler.admob.RequestInterstitial ();
	}


	public void Pause() {
		AudioSource.PlayClipAtPoint (Sound_button, transform.position);
		// A time scale of 0 freezes the deltaTime-driven movement in the other scripts until
		// UnPause restores 1.
		Time.timeScale = 0;
		unpause.SetActive(true);
	}

	public void UnPause() {
		AudioSource.PlayClipAtPoint (Sound_button, transform.position);
		Time.timeScale = 1;
		unpause.SetActive(false);
	}

	public void Menu() {
		AudioSource.PlayClipAtPoint (Sound_button, transform.position);
		Application.LoadLevel ("Menu");
	}

	public void GameScene () {
		AudioSource.PlayClipAtPoint (Sound_button, transform.position);
		Application.LoadLevel ("gameplay");
	}

	public void MoreGame () {
		AdmobHandler.admob.ShowInterstitial();
		AudioSource.PlayClipAtPoint (Sound_button, transform.position);

		Application.OpenURL ("https://play.google.com/store/apps/developer?id=SollaNix");

	}

	public void QuitGame () {
		AudioSource.PlayClipAtPoint (Sound_button, transform.position);
		Application.Quit ();
	}

	public void HelpGame () {
		AdmobHandler.admob.ShowInterstitial();
		help_button.SetActive(true);
		AudioSource.PlayClipAtPoint (Sound_button, transform.position);
	}


	public void GameScene1 () {
		AdmobHandler.admob.ShowInterstitial();

		AudioSource.PlayClipAtPoint (Sound_button, transform.position);
		Application.LoadLevel ("gameplay");

	}




	public void Sound() {
		if (audio.mute) {
			audio.mute = false;
		} else {
			audio.mute = true;
		}
		

	}

	void Update () {



	}
}
