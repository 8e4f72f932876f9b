/*
 * Trigger for the Carcollider tag with two independent flags: leaveCar calls leavecar on the
 * RCCEnterExitCar of the object tagged car and shows the chain message, and gameComplete switches
 * on the Endcam camera, freezes the car and after four seconds calls complete1, which asks
 * Game_manager to finish.
 */
using UnityEngine;

public class leavecar : UnityEngine.MonoBehaviour
{
	public GameObject chainmessge;
	public bool leaveCar;
	public bool gameComplete;

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	void OnTriggerEnter (Collider other)
	{
		if (other.tag == "Carcollider") {

			if (leaveCar) {
				GameObject car = GameObject.FindGameObjectWithTag ("car");
				car.GetComponent<RCCEnterExitCar> ().leavecar ();
				chainmessge.SetActive (true);
			}

			if (gameComplete) {
				//complete call
				GameObject cam1 = GameObject.Find ("Endcam");
				cam1.GetComponent<Camera> ().enabled = true;
				cam1.GetComponent<Animator> ().enabled = true;
				GameObject car = GameObject.FindGameObjectWithTag ("car");
				car.GetComponent<Rigidbody> ().isKinematic = true;

				Invoke ("complete1", 4.0f);
									
			}
		}
	}

	public void complete1()
	{
		GameObject car = GameObject.FindGameObjectWithTag ("car");
		car.GetComponent<Rigidbody> ().isKinematic = true;
		GameObject game = GameObject.Find ("Game_manager");
		game.GetComponent<Game_manager> ().complete ();

	}
}
