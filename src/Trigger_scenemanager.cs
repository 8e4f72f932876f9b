/*
 * Menu trigger: when the player enters, this object's own name picks which sceneManager method
 * runs on the Button_manager object, play for scene selection, rateus for rating and more for more
 * apps.
 */
using UnityEngine;

public class Trigger_scenemanager : UnityEngine.MonoBehaviour
{
		public GameObject buttonManager;
		//select scene , open other game , open website to go and rate 
		void Start ()
		{
				buttonManager = GameObject.Find ("Button_manager");
		}
	
		void Update ()
		{
	
		}

		void OnTriggerEnter (Collider other)
		{
				if (other.tag == "Player") {
						if (gameObject.name == "play") {
								buttonManager.GetComponent<sceneManager> ().sceneselection ();
						} else if (gameObject.name == "rateus") {
								buttonManager.GetComponent<sceneManager> ().rateUs ();
						} else if (gameObject.name == "more") {
								buttonManager.GetComponent<sceneManager> ().moreapps ();
						}
				}
		}
}
