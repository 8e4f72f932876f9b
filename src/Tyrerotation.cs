using UnityEngine;

public class Tyrerotation : UnityEngine.MonoBehaviour
{
   
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Spins 50 degrees per second around local Z, independent of frame rate.
		transform.Rotate (0, 0,Time.deltaTime * 50);
	}
}
