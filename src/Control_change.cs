/*
 * Cycles steering input in RCC_Settings: each changeControl call moves to the next of three modes,
 * default input, steering wheel, then accelerometer, and Start sets the default with both flags
 * off.
 */
using UnityEngine;

public class Control_change : UnityEngine.MonoBehaviour
{
	int controlnum;
	// Use this for initialization
	void Start ()
	{
		controlnum = 1;
		RCC_Settings.instance.useSteeringWheelForSteering=false;
		RCC_Settings.instance.useAccelerometerForSteering=false;
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}

	public void changeControl ()
	{
		controlnum++;
		if (controlnum == 1) {
		RCC_Settings.instance.useSteeringWheelForSteering=false;
		RCC_Settings.instance.useAccelerometerForSteering=false;
		} else if (controlnum == 2) {
			RCC_Settings.instance.useSteeringWheelForSteering=true;
		} else if (controlnum == 3) {
		RCC_Settings.instance.useSteeringWheelForSteering=false;
		RCC_Settings.instance.useAccelerometerForSteering=true;
			// Reset to 0 so the next press lands on mode 1.
			controlnum=0;
		}
	
	}
	
}
