/*
 * Holds the chosen truck in the static trucknum, read by other scripts such as Attatch_joint;
 * Update shows only the matching red, blue or yellow truck each frame, and changetruck1 and
 * changetruck2 step forward and back through 1 to 3 with wraparound.
 */
using UnityEngine;

public class changetruck : UnityEngine.MonoBehaviour
{
	public GameObject red;
	public GameObject blue;
	public	GameObject yellow;


	public static int trucknum;
	void Start ()
	{
		if(Application.loadedLevelName == "terrainmenu")
		trucknum=1;
	}
	void Update ()
	{
		Debug.Log ("truck number = " + trucknum);
		if (trucknum == 1) {
			red.SetActive (true);
			blue.SetActive(false);
			yellow.SetActive(false);
		} else if (trucknum == 2) {
			red.SetActive (false);
			blue.SetActive(true);
			yellow.SetActive(false);
		} else if (trucknum == 3) {
			yellow.SetActive(true);
			red.SetActive (false);
			blue.SetActive(false);
		}
	
	}

	
	public void changetruck1()
	{
		if(Application.loadedLevelName == "OffroaAdventure")
		{
		}
				trucknum++;
				if (trucknum == 4) {
						trucknum = 1;
				}


	
	}
public void changetruck2(){
		trucknum--;
		if (trucknum == 0) {
			trucknum=3;
		}
		
		
	}
}
