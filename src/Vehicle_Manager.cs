/*
 * Fills allCars with this object's children in hierarchy order at start; the array must already
 * hold at least as many slots as there are children.
 */
using UnityEngine;
public class Vehicle_Manager : UnityEngine.MonoBehaviour
{
	
	[SerializeField]
	public Transform[] allCars;
	// Use this for initialization
	void Start ()
	{
		getVehicles ();

	}
	
	// Update is called once per frame
	void Update ()
	{
		Debug.Log (transform.childCount);
	}
	void getVehicles(){
		int i=0;
		foreach (Transform child in transform){
			allCars[i++]=child;
		}	
	}
	void WithForLoop(){
		int _childCount = transform.childCount;
		
		for (int i = 0; i < _childCount; i++)
		{
			allCars[i]=transform.GetChild(i);
		}
	}
}
