/*
 * When the player enters this trigger, the win panel is shown and time is frozen.
 */
using UnityEngine;

public class gameComplete : MonoBehaviour {

	public GameObject win;



	void Start()
	{
	}
	// Update is called once per frame
	void Update()
	{


	}
		
	public void OnTriggerEnter(Collider other)
	{
		



		if (other.gameObject.tag == "Player") {

			win.SetActive (true);
			Time.timeScale = 0;
		}

		// If AndroidCall.Instance.KeyAd is nonzero, it also calls the static Java method
		// TableScreenAd.
		if (other.gameObject.tag == "Player" && AndroidCall.Instance.KeyAd != 0) {
			AndroidCall.s_jo.CallStatic ("TableScreenAd", new object[]{ "0" });
			print ("======UnityAds");
		}
	}


}
