/*
 * Drives single level scripts: the countdown, the pointer arrow and tow truck, the tyre, leaving
 * the car and the end shot, the bridge and chain, the finish line, the game-over cube, and both
 * pause menus. Objects are placed with At or Panel, triggers are entered through SendMessage, and
 * scaled time is stepped with PlayFrame. A timed case plays to just before the due time, checks
 * that nothing has fired, then plays the last step. Ad paths are checked through the printed
 * bridge calls, with KeyAd switched on partway through a test.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using Xunit;

public class LevelTests : EngineTest
{
	/// <summary>
	/// The new object has no parent, so setting position sets the local position directly.
	/// </summary>
	static Transform At (string name, float x, float y, float z)
	{
		Transform t = new GameObject (name).transform;
		t.position = new Vector3 (x, y, z);
		return t;
	}

	[Fact]
	public void CountdownShowsTheTimeLeftAndAtZeroShowsOverSlowsTimeAndMutes ()
	{
		Coundowntimer timer = new GameObject ("timer").AddComponent<Coundowntimer> ();
		timer.totaltime = 2;
		timer.over = Panel ("over");
		timer.timeleft = new GameObject ("timeleft").AddComponent<Text> ();
		// With totaltime 2, the first frame shows 2. Each 2-second frame then lowers the shown
		// number by one, and over appears only at 0.
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("2", timer.timeleft.text);
		EngineHost.PlayFrame (2);
		Assert.Equal ("1", timer.timeleft.text);
		Assert.False (timer.over.activeSelf);
		EngineHost.PlayFrame (2);
		Assert.Equal ("0", timer.timeleft.text);
		Assert.True (timer.over.activeSelf);
		// At zero the time scale is left at 0.001 rather than 0, and the listener is muted.
		Assert.Equal (0.001f, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
	}

	[Fact]
	public void PointerArrowAndTowTruckFaceTheirTargets ()
	{
		Arrow_lookAt arrow = new GameObject ("arrow").AddComponent<Arrow_lookAt> ();
		arrow.Target1 = At ("point1", 0, 0, 10);
		Towing_car tow = new GameObject ("tow").AddComponent<Towing_car> ();
		tow.car = At ("car", -5, 0, 0).gameObject;
		// Both objects sit at the origin. For the arrow, d = (0, 0, 10) and Atan2 (0, 10) = 0
		// gives yaw 0. For the tow truck, d = (-5, 0, 0) and Atan2 (-5, 0) = -90, which Degrees
		// wraps to 270.
		EngineHost.PlayFrame (0.02f);
		Assert.Equal (0, arrow.transform.eulerAngles.y, 3);
		Assert.Equal (270, tow.transform.eulerAngles.y, 3);
		// The next frame turns the arrow to the new target: Atan2 (10, 0) = 90.
		arrow.Changetarget (At ("point2", 10, 0, 0));
		EngineHost.PlayFrame (0.02f);
		Assert.Equal (90, arrow.transform.eulerAngles.y, 3);
	}

	[Fact]
	public void TyreTurns50DegreesASecondAboutZ ()
	{
		Tyrerotation tyre = new GameObject ("tyre").AddComponent<Tyrerotation> ();
		// At 50 degrees a second about z, a 0.5 s frame gives exactly (0, 0, 25).
		EngineHost.PlayFrame (0.5f);
		Assert.Equal (new Vector3 (0, 0, 25), tyre.transform.eulerAngles);
	}

	[Fact]
	public void LeavingTheCarShowsTheChainMessageAndTheEndShotCompletesTheLevel ()
	{
		GameObject car = new GameObject ("car");
		car.tag = "car";
		car.AddComponent<RCCEnterExitCar> ();
		Rigidbody body = car.AddComponent<Rigidbody> ();
		leavecar leave = new GameObject ("leave").AddComponent<leavecar> ();
		leave.leaveCar = true;
		leave.chainmessge = Panel ("chainmessage");
		// A leaveCar trigger ignores the Player. A Carcollider shows the chain message and makes
		// the object tagged car let its driver out.
		Enter (leave, Body ("Player"));
		Assert.False (leave.chainmessge.activeSelf);
		Enter (leave, Body ("Carcollider"));
		Assert.True (leave.chainmessge.activeSelf);
		Assert.Contains ("The driver gets out of car", output.ToString ());

		// Nothing links Endcam, Game_manager or the car's Rigidbody to the trigger by field, so
		// the test relies on these names and the car tag.
		GameObject endcam = new GameObject ("Endcam");
		Camera camera = endcam.AddComponent<Camera> ();
		Animator shot = endcam.AddComponent<Animator> ();
		camera.enabled = shot.enabled = false;
		Game_manager game = new GameObject ("Game_manager").AddComponent<Game_manager> ();
		game.complete_panel = Panel ("complete");
		leavecar end = new GameObject ("end").AddComponent<leavecar> ();
		end.gameComplete = true;
		Enter (end, Body ("Carcollider"));
		Assert.True (camera.enabled && shot.enabled && body.isKinematic);
		// The complete panel shows 4 scaled seconds after the end trigger, not at 3.9.
		EngineHost.PlayFrame (3.9f);
		Assert.False (game.complete_panel.activeSelf);
		EngineHost.PlayFrame (0.1f);
		Assert.True (game.complete_panel.activeSelf);
	}

	[Fact]
	public void CarOpensTheBridgeAndThePlayerPullsTheChain ()
	{
		Animator bridge = new GameObject ("bridge_animator").AddComponent<Animator> ();
		bridge.enabled = false;
		pull_chain open = new GameObject ("Open_bridge").AddComponent<pull_chain> ();
		pull_chain chain = new GameObject ("chain").AddComponent<pull_chain> ();
		// Both triggers are pull_chain. Only the one on the object named Open_bridge enables
		// bridge_animator when a Carcollider enters.
		Enter (chain, Body ("Carcollider"));
		Assert.False (bridge.enabled);
		Enter (open, Body ("Carcollider"));
		Assert.True (bridge.enabled);

		MeshRenderer mesh = chain.gameObject.AddComponent<MeshRenderer> ();
		GameObject controls = new GameObject ("MobileControls");
		chain.fade = Panel ("fade");
		chain.completepanel = Panel ("complete");
		chain.parent1 = At ("parent1", 10, 0, 0).gameObject;
		chain.position1 = new GameObject ("position1");
		chain.position1.transform.SetParent (chain.parent1.transform);
		chain.position1.transform.localPosition = new Vector3 (1, 2, 3);
		chain.position1.transform.eulerAngles = new Vector3 (0, 45, 0);
		Collider player = Body ("Player");
		ThirdPersonController walker = player.gameObject.AddComponent<ThirdPersonController> ();
		player.gameObject.AddComponent<Animator> ();
		// The Player entering the chain hides the chain's mesh, disables walking and sets the
		// animator flag. It also reparents the player under parent1 after position1, so the player
		// is child 1.
		Enter (chain, player);
		Assert.False (mesh.enabled || walker.enabled);
		Assert.Contains ("pull chain = True", output.ToString ());
		Assert.Same (player.transform, chain.parent1.transform.GetChild (1));
		// The player takes position1's world pose: parent1's (10, 0, 0) plus position1's local (1,
		// 2, 3) gives (11, 2, 3), and the rotation copies 45 degrees of yaw.
		Assert.Equal (new Vector3 (11, 2, 3), player.transform.position);
		Assert.Equal (new Vector3 (0, 45, 0), player.transform.eulerAngles);
		// By 0.3 s MobileControls is off and neither panel shows. Fade appears by 1.7 s, and the
		// complete panel by 4.3 s.
		EngineHost.PlayFrame (0.3f);
		Assert.False (controls.activeSelf);
		Assert.Equal ("", Shown (chain.fade, chain.completepanel));
		EngineHost.PlayFrame (1.4f);
		Assert.Equal ("fade", Shown (chain.fade, chain.completepanel));
		EngineHost.PlayFrame (2.6f);
		Assert.Equal ("fade complete", Shown (chain.fade, chain.completepanel));
	}

	[Fact]
	public void FinishLineShowsWinFreezesTimeAndShowsAnAdWhenAdsAreOn ()
	{
		gameComplete finish = new GameObject ("finish").AddComponent<gameComplete> ();
		finish.win = Panel ("win");
		// An Untagged body leaves the finish line alone. The Player shows win and freezes time,
		// and calls the bridge only when KeyAd is 1.
		Enter (finish, Body ("Untagged"));
		Assert.False (finish.win.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Enter (finish, Body ("Player"));
		Assert.True (finish.win.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal ("", output.ToString ());
		AndroidCall.Instance.KeyAd = 1;
		Enter (finish, Body ("Player"));
		Assert.Contains ("Java AndroidCall.TableScreenAd(0)", output.ToString ());
	}

	[Fact]
	public void GameOverShowsAfterOneAndAHalfSecondsAndAnAdWhenAdsAreOn ()
	{
		overcubes cube = new GameObject ("overcube").AddComponent<overcubes> ();
		cube.over = Panel ("over");
		// After an Untagged entry, 1.5 s pass with no over panel.
		Enter (cube, Body ("Untagged"));
		EngineHost.PlayFrame (1.5f);
		Assert.False (cube.over.activeSelf);
		AndroidCall.Instance.KeyAd = 1;
		// With KeyAd 1, the bridge call comes at once on the Carcollider's entry. The over panel
		// follows 1.5 s later, not at 1.4.
		Enter (cube, Body ("Carcollider"));
		Assert.Contains ("Java AndroidCall.TableScreenAd(0)", output.ToString ());
		EngineHost.PlayFrame (1.4f);
		Assert.False (cube.over.activeSelf);
		EngineHost.PlayFrame (0.1f);
		Assert.True (cube.over.activeSelf);
	}

	[Fact]
	public void PauseShowsTheFirstReadyAdAndResumeRestoresPlay ()
	{
		PauseScript script = new GameObject ("pause").AddComponent<PauseScript> ();
		script.pausemenu = Panel ("pausemenu");
		EngineHost.PlayFrame (0.02f);
		// pause toggles the menu. On opening, it sets the time scale to 0.001, mutes the listener
		// and shows an ad. On closing, it restores 1 and full volume.
		script.pause ();
		Assert.True (script.pausemenu.activeSelf);
		Assert.Equal (0.001f, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		// With no network ready, HZInterstitialAd is shown.
		Assert.Contains ("Heyzap", output.ToString ());
		script.pause ();
		Assert.False (script.pausemenu.activeSelf);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);

		AppLovin.ready = true;
		// With only the AppLovin class ready, its interstitial shows instead. With Advertisement
		// ready too, that one shows, so it is asked first.
		script.pause ();
		Assert.Contains ("AppLovin", output.ToString ());
		script.pause ();
		Advertisement.ready = true;
		script.pause ();
		Assert.EndsWith ("Unity Ads: an ad would show\n", output.ToString ());
	}

	[Theory]
	[InlineData (false, 0f, "com.tech.offroad.taxisim.drive")]
	[InlineData (true, 1f, "com.example.taxidrive")]
	public void LevelMenuPausesResumesGoesHomeAndRates (bool mountain, float timeScaleAfterStart, string app)
	{
		dynamic manager = LevelMenu (mountain);
		// With the time scale at 0, this frame's deltaTime is 0. Start then leaves the scale at 0
		// for the offroad menu and sets it to 1 for the mountain menu.
		Time.timeScale = 0;
		EngineHost.PlayFrame (0.02f);
		Assert.Equal (timeScaleAfterStart, Time.timeScale);
		manager.Pause ();
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (0, AudioListener.volume);
		manager.Resume ();
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
		Assert.False (manager.Pausepanel.activeSelf);
		// Each menu opens its own store address, given by app.
		manager.rateus ();
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=" + app, output.ToString ());
		manager.Home ();
		Assert.Equal ("mainmenu", Application.loadedLevelName);
	}
}
