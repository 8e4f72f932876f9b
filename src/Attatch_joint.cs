/*
 * Connects this object's HingeJoint to one of three rigidbodies chosen by the static
 * changetruck.trucknum (1, 2 or 3); any other value leaves the joint's connected body unchanged.
 */
using UnityEngine;

public class Attatch_joint : UnityEngine.MonoBehaviour
{

	public Rigidbody car1;
	public Rigidbody car2;
	public Rigidbody car3;
	// Use this for initialization
	void Start ()
	{
		if (changetruck.trucknum == 1) {
						gameObject.GetComponent<HingeJoint> ().connectedBody = car1;
				} else if (changetruck.trucknum == 2) {
			gameObject.GetComponent<HingeJoint> ().connectedBody = car2;
		} else if (changetruck.trucknum == 3) {
			gameObject.GetComponent<HingeJoint> ().connectedBody = car3;
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
}
