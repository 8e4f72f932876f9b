using UnityEngine;

public class Arrow_lookAt : UnityEngine.MonoBehaviour
{

	//transform variable can be access using transform
	public Transform Target1;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Turns this object to face Target1 every frame; Changetarget swaps which point it
		// follows.
		transform.LookAt (Target1);
	}

	public void Changetarget (Transform Tar)
	{
		Target1 = Tar;
	}
}
