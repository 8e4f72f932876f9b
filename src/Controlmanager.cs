/*
 * Button handlers for a level's pause panel. Pause silences audio and freezes time; Resume and
 * Restart undo both, and Restart reloads scene "1" behind a loading panel. Next saves progress and
 * moves the static level number shared with level selection.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class Controlmanager : MonoBehaviour {

	
	public GameObject Pausepanel;
	public GameObject pause;
	public GameObject restart;
	public GameObject home;
	public GameObject next;
	public GameObject resume;
	public GameObject loding;

	public static bool r;

	void Start () {
		

	}
	
	
	void Update () {

	}

	public void rateus()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.tech.offroad.taxisim.drive");
	}

	public void Pause()
	{
		AudioListener.volume = 0;
		// Zero time scale halts physics and scaled waits until Resume or Restart sets it back to 1.
		Time.timeScale = 0;
	}

	public void Resume()
	{
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Pausepanel.SetActive (false);
	}

	public void Restart()
	{
		loding.SetActive (true);
		Time.timeScale = 1;
		AudioListener.volume = 1;
		Application.LoadLevelAsync ("1");
		StartCoroutine (waitrestart ());
	}

	IEnumerator waitrestart()
	{
		// This delay runs on scaled time, so it only ends because Restart has already set the time
		// scale back to 1.
		yield return new WaitForSeconds (2);
		loding.SetActive (false);
		Pausepanel.SetActive (false);
		Time.timeScale = 1;
		AudioListener.volume = 1;

	}

	public void Home()
	{
			Application.LoadLevel ("mainmenu");
	}

	public void Next()
	{
		r = true;
		Time.timeScale = 1;
		AudioListener.volume = 0;
	
		// Level 10 returns to the menu without raising the saved unlock value or the level number.
		if (Levelselectionoffroad.levelnum == 10) 
		{
			SceneManager.LoadSceneAsync ("mainmenu");
		}
		else
		{
			for (int i = 1; i <= 20; i++) 
			{
				// Example: finishing level 3 with unlock at 2 stores 4; a stored value that is
				// already higher is kept.
				if (Levelselectionoffroad.levelnum == i && PlayerPrefs.GetInt ("unlock") < i + 1) 
				{
					PlayerPrefs.SetInt ("unlock", i + 1);
					print (PlayerPrefs.GetInt ("unlock"));
				}
			}
		Levelselectionoffroad.levelnum++;
		SceneManager.LoadScene("mainmenu");
		}
	}
}
