using UnityEngine;

public class Towing_car : UnityEngine.MonoBehaviour
{

	public GameObject car;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Keeps this object pointed at the towed car every frame.
		gameObject.transform.LookAt (car.transform);
	}
}
