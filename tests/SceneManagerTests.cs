/*
 * Trigger boxes are entered by hand, and the tests check which scene loads, which store link is
 * opened and when the level-complete panel shows; bodies other than Player are expected to change
 * nothing.
 */
using UnityEngine;
using Xunit;

public class SceneManagerTests : EngineTest
{
	[Fact]
	public void DriveInMenuBoxesChooseSceneRateAndMoreApps ()
	{
		new GameObject ("Button_manager").AddComponent<sceneManager> ();
		Trigger_scenemanager play = new GameObject ("play").AddComponent<Trigger_scenemanager> ();
		Trigger_scenemanager rate = new GameObject ("rateus").AddComponent<Trigger_scenemanager> ();
		Trigger_scenemanager more = new GameObject ("more").AddComponent<Trigger_scenemanager> ();
		EngineHost.PlayFrame (0.02f);

		Enter (play, Body ("Carcollider"));
		Enter (rate, Body ("Untagged"));
		Assert.Equal ("", Application.loadedLevelName);
		// Empty output shows neither non-Player body opened a link.
		Assert.Equal ("", output.ToString ());

		Collider player = Body ("Player");
		Enter (play, player);
		Assert.Equal ("terrainmenu", Application.loadedLevelName);
		Enter (rate, player);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.tech.offroad.taxisim.drive", output.ToString ());
		Enter (more, player);
		// EndsWith confirms the more-apps link was written last, after the rate link.
		Assert.EndsWith ("OpenURL https://play.google.com/store/apps\n", output.ToString ());
	}

	[Fact]
	public void EndPointCompletesTheLevelOrGoesOnFromLevel13 ()
	{
		Endpointscript end = new GameObject ("end").AddComponent<Endpointscript> ();
		end.levelcomplete = Panel ("levelcomplete");
		sceneManager.level = 5;
		Enter (end, Body ("Carcollider"));
		Assert.False (end.levelcomplete.activeSelf);
		Enter (end, Body ("Player"));
		Assert.True (end.levelcomplete.activeSelf);

		// Hiding the panel first lets the final check prove it stayed hidden.
		end.levelcomplete.SetActive (false);
		// At level 13 the end point should advance to 14 and load playarea instead.
		sceneManager.level = 13;
		Enter (end, Body ("Player"));
		Assert.Equal (14, sceneManager.level);
		Assert.Equal ("playarea", Application.loadedLevelName);
		Assert.False (end.levelcomplete.activeSelf);
	}
}
