using UnityEngine;

public class randomtruck_manager : UnityEngine.MonoBehaviour
{
	public int num;
	public GameObject[] colors;

	// Use this for initialization
	void Start ()
	{
		Application.targetFrameRate = 60;
		// Picks a colour from 0 to 4, so colors needs at least five entries.
		num=Random.Range(0,5);
		colors[num].SetActive(true);
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
