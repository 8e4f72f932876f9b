/*
 * At start, finds the object tagged rccCam and sets its RCC_Camera distance to distance1.
 */
using UnityEngine;

public class Camera_distance : UnityEngine.MonoBehaviour
{
	public float distance1;
	public GameObject cam;

	void Start ()
	{
		cam = GameObject.FindGameObjectWithTag ("rccCam");
		cam.GetComponent<RCC_Camera> ().distance = distance1;
	}
	
	void Update ()
	{
	
	}
}
