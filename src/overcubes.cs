/*
 * When a collider tagged Carcollider or Player enters, shows the over object after 1.5 seconds
 * and, if KeyAd is nonzero, calls the native TableScreenAd method.
 */
using UnityEngine;
using System.Collections;

public class overcubes : MonoBehaviour {
	public GameObject over;

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnTriggerEnter(Collider other)
	{
		if (other.tag == "Carcollider" || other.tag == "Player") {

					StartCoroutine (over1 ());
			if (AndroidCall.Instance.KeyAd != 0) {

				AndroidCall.s_jo.CallStatic ("TableScreenAd", "0");
				Debug.Log ("======UnityAds");
			}
		
			
		}
	}

	IEnumerator over1()
	{

		yield return new WaitForSeconds (1.5f);
		over.SetActive (true);

	}

	
}
