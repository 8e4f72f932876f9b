/*
 * Checks level unlocking, the level menu's restart, the vehicle list, the gun arrows, the
 * checkpoints and the ad buttons. Each test builds a scene's objects in code, sets the scripts'
 * public fields as the scene would, plays frames through EngineHost, then asserts on object
 * states, static fields and printed output. EngineTest's constructor clears PlayerPrefs before
 * every test, so the unlocks that Next saves last only within one test. OpenLevels reads those
 * unlocks back by building a fresh level screen and playing one frame so its Start runs.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelProgressTests : EngineTest
{
	/// <summary>
	/// Builds the level screen anew, as its scene would, and tells which of levels 1 to 15 are open.
	/// </summary>
	static bool[] OpenLevels ()
	{
		// The fields b1 to b15 and lock1 to lock15 are set by reflection from their names. The
		// arrays are sized 16 so index i is level i and slot 0 stays empty.
		LOCKMANAGERSCRIPT screen = new GameObject ("levels").AddComponent<LOCKMANAGERSCRIPT> ();
		GameObject[] buttons = new GameObject[16], locks = new GameObject[16];
		for (int i = 1; i <= 15; i++) {
			// Button 1 starts shown with its lock hidden, and every other level starts the other
			// way round, as on the level screen in Program.
			typeof (LOCKMANAGERSCRIPT).GetField ("b" + i).SetValue (screen, buttons [i] = Panel ("b" + i, i == 1));
			typeof (LOCKMANAGERSCRIPT).GetField ("lock" + i).SetValue (screen, locks [i] = Panel ("lock" + i, i > 1));
		}
		// One frame runs the lock manager's Start. A level counts as open only when its button
		// shows and its lock is hidden, so a half-updated pair reads as closed.
		EngineHost.PlayFrame (0.02f);
		return Enumerable.Range (1, 15).Select (i => buttons [i].activeSelf && !locks [i].activeSelf).ToArray ();
	}

	/// <summary>
	/// UpTo (4) gives true for levels 1 to 4 and false for 5 to 15, which is the expected
	/// OpenLevels result.
	/// </summary>
	static bool[] UpTo (int level)
	{
		return Enumerable.Range (1, 15).Select (i => i <= level).ToArray ();
	}

	[Theory]
	[InlineData (false)]
	[InlineData (true)]
	public void NextOpensTheNextLevelButNotPastLevel10 (bool mountain)
	{
		// dynamic lets one test body drive both the offroad and the mountain menu, which share
		// member names.
		dynamic manager = LevelMenu (mountain);
		// From level 10, Next loads mainmenu and unlocks nothing, so only level 1 stays open.
		Levelselectionoffroad.levelnum = 10;
		manager.Next ();
		Assert.Equal ("mainmenu", Application.loadedLevelName);
		Assert.Equal (UpTo (1), OpenLevels ());

		// From level 3, Next raises levelnum to 4, unlocks levels up to 4, and prints 4 just
		// before the scene-load line.
		Levelselectionoffroad.levelnum = 3;
		manager.Next ();
		Assert.Equal (4, Levelselectionoffroad.levelnum);
		Assert.Equal (UpTo (4), OpenLevels ());
		Assert.EndsWith ("4\nScene loaded: mainmenu\n", output.ToString ());

		// Pressing Next from a lower level does not take unlocks away: levels 1 to 4 stay open.
		Levelselectionoffroad.levelnum = 2;
		manager.Next ();
		Assert.Equal (UpTo (4), OpenLevels ());
	}

	[Theory]
	[InlineData (false, "1")]
	[InlineData (true, "2")]
	public void RestartWhilePausedLoadsTheLevelUnfrozenAndHeard (bool mountain, string scene)
	{
		dynamic manager = LevelMenu (mountain);
		// Restart right after Pause must show the loading panel, load scene 1 (offroad) or 2
		// (mountain), and undo the pause's time scale of 0 and volume of 0.
		manager.Pause ();
		manager.Restart ();
		Assert.True (manager.loding.activeSelf);
		Assert.Equal (scene, Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void VehicleListHoldsEachChild ()
	{
		Vehicle_Manager list = new GameObject ("vehicles").AddComponent<Vehicle_Manager> ();
		Transform[] cars = Enumerable.Range (0, 3).Select (i => new GameObject ("car" + i).transform).ToArray ();
		foreach (Transform car in cars)
			car.SetParent (list.transform);
		// An array of the right length is supplied. After Start it must hold the three child
		// transforms, as the same instances and in child order.
		list.allCars = new Transform[3];
		EngineHost.PlayFrame (0.02f);
		Assert.Equal (cars, list.allCars);
	}

	[Fact]
	public void GunArrowsStepThroughTheFourGuns ()
	{
		Gunselection guns = new GameObject ("guns").AddComponent<Gunselection> ();
		GameObject[] panels = { guns.pistol = Panel ("pistol"), guns.m4 = Panel ("m4"), guns.rifle = Panel ("rifle"),
			guns.sniper = Panel ("sniper"), guns.prev = Panel ("prev"), guns.next = Panel ("next") };
		guns.lock1 = Panel ("lock1", true);
		// With lock1 shown, the first frame shows only the pistol and the next arrow.
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("pistol next", Shown (panels));
		// Three steps reach the last gun, where next hides and only prev shows. In between, both
		// arrows show.
		guns.nextgun ();
		guns.nextgun ();
		guns.nextgun ();
		Assert.Equal ("sniper prev", Shown (panels));
		guns.previousgun ();
		Assert.Equal ("rifle prev next", Shown (panels));
		guns.previousgun ();
		guns.previousgun ();
		Assert.Equal ("pistol next", Shown (panels));
	}

	[Fact]
	public void CheckpointsShowTheNextPointAndTheirParticlesGoOffAfterTwoSeconds ()
	{
		// Each checkpoint picks one of four clips at random; twenty make every branch all but sure.
		Arrow_box[] boxes = Enumerable.Range (0, 20).Select (i => new GameObject ("checkpoint").AddComponent<Arrow_box> ()).ToArray ();
		// All four clip fields share one AudioClip, so whichever clip the random pick chooses, the
		// source logs the same line.
		foreach (Arrow_box box in boxes) {
			box.nextpoint = Panel ("nextpoint");
			box.prticle1 = Panel ("prticle1");
			box.prticle2 = Panel ("prticle2");
			box.prticle3 = Panel ("prticle3");
			box.effect_source = box.gameObject.AddComponent<AudioSource> ();
			box.effect = box.effect1 = box.effect2 = box.effect3 = new AudioClip ();
		}
		EngineHost.PlayFrame (0.02f);
		// A Carcollider does not trigger a checkpoint; only a body tagged Player does.
		Enter (boxes [0], Body ("Carcollider"));
		Assert.False (boxes [0].nextpoint.activeSelf);

		foreach (Arrow_box box in boxes) {
			// Each Player entry shows nextpoint and the three particles, and deactivates the
			// checkpoint's own object.
			Enter (box, Body ("Player"));
			Assert.True (box.nextpoint.activeSelf && box.prticle1.activeSelf && box.prticle2.activeSelf && box.prticle3.activeSelf);
			Assert.False (box.gameObject.activeSelf);
		}
		// Split returns one more piece than there are matches, so 20 plays give 21 pieces.
		Assert.Equal (20, output.ToString ().Split ("plays a clip once").Length - 1);
		// The particles were due 2 scaled seconds after the 0.02 s frame, at 2.02. After 1.9 s
		// more they are still on. The 0.1 s frame reaches 2.02, and PlayFrame's 1e-6 tolerance
		// keeps float rounding from pushing the check one frame later.
		EngineHost.PlayFrame (1.9f);
		Assert.True (boxes [0].prticle1.activeSelf);
		EngineHost.PlayFrame (0.1f);
		Assert.DoesNotContain (boxes, box => box.prticle1.activeSelf || box.prticle2.activeSelf || box.prticle3.activeSelf);
	}

	[Fact]
	public void AdButtonsCallTheBridgeAndStopPlay ()
	{
		AdManager ads = new GameObject ("AdManager").AddComponent<AdManager> ();
		// With KeyAd 0, Show_Ad prints nothing. With 1, it calls the bridge's TableScreenAd with
		// argument 0 and then logs its marker line.
		ads.Show_Ad ();
		Assert.Equal ("", output.ToString ());
		AndroidCall.Instance.KeyAd = 1;
		ads.Show_Ad ();
		Assert.Equal ("Java AndroidCall.TableScreenAd(0)\n======UnityAds\n", output.ToString ());

		AndroidCall.Instance.KeyAd = 0;
		// Pause_Ad calls the bridge even with KeyAd 0 and sets the time scale to 0.
		ads.Pause_Ad ();
		Assert.Equal (0, Time.timeScale);
		Assert.EndsWith ("Java AndroidCall.TableScreenAd(0)\n======Pause_Ads\n", output.ToString ());
		Time.timeScale = 1;
		// Time_Pause alone also sets the time scale to 0, so the scale is put back to 1 first to
		// show that.
		ads.Time_Pause ();
		Assert.Equal (0, Time.timeScale);
	}
}
