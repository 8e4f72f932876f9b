// Plain stand-ins for the car-controller asset's classes that the scripts use: the follow camera's
// distance, the global steering settings, and the enter/exit component. No car physics here.
using UnityEngine;

public class RCC_Camera : MonoBehaviour
{
	public float distance;
}

public class RCC_Settings
{
	public static readonly RCC_Settings instance = new RCC_Settings ();

	public bool useSteeringWheelForSteering;
	public bool useAccelerometerForSteering;
}

public class RCCEnterExitCar : MonoBehaviour
{
	/// <summary>
	/// Lets the driver out; with no driver model here it only says so.
	/// </summary>
	public void leavecar ()
	{
		Debug.Log ("The driver gets out of " + gameObject.name);
	}
}
