/*
 * When the player enters this trigger, it reveals the next waypoint and three particle effects,
 * plays one of four sound clips picked in Start, and then deactivates its own object; wait hides
 * the particles again two seconds later.
 */
using UnityEngine;
using System.Collections;

public class Arrow_box : UnityEngine.MonoBehaviour
{

	public GameObject nextpoint;
	public AudioClip effect;
	public AudioClip effect1;
	public AudioClip effect2;
	public AudioClip effect3;

	public AudioSource effect_source;

	int rand;

	public GameObject prticle1;
	public GameObject prticle2;
	public GameObject prticle3;

	void Start ()
	{
		AudioListener.volume = 1.0f;
		StartCoroutine (find ());
		// Integer Random.Range excludes the max, so rand is 0 to 3, one value per clip, and it is
		// picked only once.
		rand = Random.Range (0, 4);
	}

	void Update ()
	{
	
	}

	IEnumerator find ()
	{
		yield return new WaitForSeconds (0.0f);
				GameObject.FindGameObjectWithTag ("arow");

	}

	void OnTriggerEnter (Collider other)
	{
				if (other.gameObject.tag == "Player") {
			nextpoint.SetActive (true);
			prticle1.SetActive (true);
			prticle2.SetActive (true);
			prticle3.SetActive (true);
			// Particles are switched off after two seconds.
			Invoke ("wait", 2.0f);
			if (rand == 0) {
				effect_source.PlayOneShot (effect);
			} else if (rand == 1) {
				effect_source.PlayOneShot (effect1);
			} else if (rand == 2) {
								effect_source.PlayOneShot (effect2);
			} else if (rand == 3) {
				effect_source.PlayOneShot (effect3);
			} else {
			
			}
						
						gameObject.SetActive(false);
				}

	}

	public void wait ()
	{
		prticle1.SetActive (false);
		prticle2.SetActive (false);
		prticle3.SetActive (false);
	}
}
