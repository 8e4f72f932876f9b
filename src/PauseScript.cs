/*
 * Toggles pause: pausing shows the menu, tries each ad source in turn and slows time to 0.001 with
 * audio muted; resuming restores both and hides the menu.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.Advertisements;
public class PauseScript : UnityEngine.MonoBehaviour
{
		public GameObject pausemenu;
		public bool paused;

		IEnumerator pausebutref ()
		{
		
				yield return new WaitForSeconds (1);
				Debug.Log ("map referecne");
		}

		void Start ()
		{
				AudioListener.volume = 1;
				paused = false;
		}

		void Update ()
		{
				if (Time.timeScale == 1) {


				}
		}

	public void pause ()
		{
		paused = !paused;
		if (paused) {
			pausemenu.SetActive (true);
			Debug.Log ("i am called");

						// Shows a Unity Ads ad if one is ready, else a preloaded AppLovin
						// interstitial, else a Heyzap interstitial.
						if (Advertisement.IsReady ()) {
								Advertisement.Show ();
						} else if (AppLovin.IsPreloadedInterstitialVideo ()) {
								AppLovin.ShowInterstitial ();
						} else {
								Heyzap.HZInterstitialAd.Show ();
						}
			Time.timeScale = 0.001f;
			AudioListener.volume = 0;

		} else if (!paused) {
			Time.timeScale=1;
			AudioListener.volume = 1;
			pausemenu.SetActive (false);

		}




	}
}
