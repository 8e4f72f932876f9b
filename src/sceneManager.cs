using UnityEngine;

/// <summary>
/// The drive-in menu's actions, called by Trigger_scenemanager on the Button_manager object; level
/// is read by Endpointscript.
/// </summary>
public class sceneManager : MonoBehaviour {

	public static int level;

	public void sceneselection()
	{
		Application.LoadLevel ("terrainmenu");
	}

	public void rateUs()
	{
		Application.OpenURL("https://play.google.com/store/apps/details?id=com.tech.offroad.taxisim.drive");
	}

	public void moreapps()
	{
		Application.OpenURL("https://play.google.com/store/apps");
	}
}
