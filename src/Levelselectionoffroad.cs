/*
 * Stores the chosen level index in the static levelnum, shows the loading overlay and loads the
 * scene named 1.
 */
using UnityEngine;

public class Levelselectionoffroad : UnityEngine.MonoBehaviour
{
	public static int levelnum;
	public GameObject loading;

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

	public void levelslctoffroad (int index)
	{
		levelnum = index;
		loading.SetActive (true);
		Application.LoadLevel ("1");
	}

}
