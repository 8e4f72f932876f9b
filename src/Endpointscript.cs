/*
 * When the player reaches this trigger, level 13 advances the static sceneManager.level to 14 and
 * reloads playarea; any other level shows levelcomplete.
 */
using UnityEngine;

public class Endpointscript : UnityEngine.MonoBehaviour
	{
		public GameObject levelcomplete;
		void Start ()
		{
		
		}
		
		void Update ()
		{
			Debug.Log (sceneManager.level);
		}

		void OnTriggerEnter (Collider other)
		{
				if (other.tag == "Player") {
					if(sceneManager.level ==13)
					{
						sceneManager.level=14;
						Application.LoadLevel("playarea");		
					}else{
						levelcomplete.SetActive(true);
					}



						
						
				}
		}
	}
