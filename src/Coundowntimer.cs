/*
 * Counts totaltime down by one every two seconds of scaled time, showing it in timeleft; at zero
 * it shows the over panel, nearly freezes time and mutes audio.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Coundowntimer : UnityEngine.MonoBehaviour
{

	public int totaltime;
	public GameObject over;
	public Text timeleft;
	// Use this for initialization
	void Start ()
	{
		StartCoroutine (countdown ());
		timeleft.text = totaltime.ToString ();
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	
	IEnumerator countdown ()
	{

		while (true) {
						if (totaltime == 0) {
								over.SetActive (true); 
								Time.timeScale = 0.001f;
				AudioListener.volume=0;

						}
						yield return new WaitForSeconds (2.0f);
						totaltime--;
						timeleft.text = (totaltime).ToString ();
				}
	}
}
