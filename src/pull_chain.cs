/*
 * Trigger with two uses: a Carcollider entering the object named Open_bridge starts the bridge
 * animator, and the player entering hides this mesh, plays the chain-pull animation, pins the
 * player to position1 under parent1 with its controller off, and runs waitt.
 */
using UnityEngine;
using System.Collections;

public class pull_chain : UnityEngine.MonoBehaviour
{

	public GameObject fade;
	public GameObject position1;
	public	GameObject parent1;
	public GameObject completepanel;

	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Carcollider") {
			if (gameObject.name == "Open_bridge") {
				GameObject bridge = GameObject.Find ("bridge_animator");
				bridge.GetComponent<Animator> ().enabled = true;
			}
		} else if (other.tag == "Player") {
			gameObject.GetComponent<MeshRenderer> ().enabled = false;
			other.GetComponent<Animator> ().SetBool ("pull chain", true);
			StartCoroutine(waitt());
			other.transform.position = position1.transform.position;
			other.GetComponent<ThirdPersonController> ().enabled = false;
			other.transform.SetParent (parent1.transform);
			other.transform.localPosition = position1.transform.localPosition;
			other.transform.eulerAngles = new Vector3 (0, 10.172f, 0);
			other.transform.eulerAngles = position1.transform.eulerAngles;
		}
	}
	IEnumerator waitt ()
	{
		// Looked up before the first wait; after 0.3 s the controls hide, at 1.7 s the fade shows
		// and at 4.3 s the complete panel.
		GameObject tpsui=GameObject.Find("MobileControls");
		yield return new WaitForSeconds (0.3f);
		tpsui.SetActive(false);
		yield return new WaitForSeconds (1.4f);
		fade.SetActive (true);
		yield return new WaitForSeconds (2.6f);
		completepanel.SetActive (true);
	}
}
