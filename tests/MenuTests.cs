/*
 * Covers the menu scripts: level choice and the track panel, car models, the vehicle shop, truck
 * colour, the trailer hitch, steering mode, camera distance and the random truck colour. Most
 * tests set fields, play one frame to run Start, press the button methods and compare Shown lists.
 * Static fields such as levelnum, trucknum and selectedCar carry choices from one scene to the
 * next, so a test sets them before building its objects.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void LevelChoicesShowLoadingAndLoadTheLevelAndTheTrackPanelShows ()
	{
		Levelselectionoffroad offroad = new GameObject ("offroad").AddComponent<Levelselectionoffroad> ();
		offroad.loading = Panel ("loading");
		// Choosing level 4 sets levelnum to 4, shows loading and loads scene 1. The level is told
		// apart by levelnum, not by the scene.
		offroad.levelslctoffroad (4);
		Assert.Equal (4, Levelselectionoffroad.levelnum);
		Assert.True (offroad.loading.activeSelf);
		Assert.Equal ("1", Application.loadedLevelName);

		// Loading terrainmenu first means the later "1" can only come from the mountain choice.
		Application.LoadLevel ("terrainmenu");
		Levelselectionmountain mountain = new GameObject ("mountain").AddComponent<Levelselectionmountain> ();
		mountain.loading = Panel ("loading");
		mountain.levelslctmountain (6);
		Assert.Equal (6, Levelselectionmountain.levelnum2);
		Assert.True (mountain.loading.activeSelf);
		Assert.Equal ("1", Application.loadedLevelName);

		selectScene tracks = new GameObject ("tracks").AddComponent<selectScene> ();
		tracks.s1 = Panel ("s1");
		tracks.impo_track ();
		Assert.True (tracks.s1.activeSelf);
	}

	[Fact]
	public void CarModelsWrapBothWaysAndTheChoiceIsKept ()
	{
		CharacterCreation creation = new GameObject ("models").AddComponent<CharacterCreation> ();
		GameObject[] models = { new GameObject ("a"), new GameObject ("b"), new GameObject ("c") };
		foreach (GameObject model in models)
			model.transform.SetParent (creation.transform);
		creation.CarSelectionPanel = Panel ("cars", true);
		creation.LevelSelectionPanel = Panel ("levels");
		// Start shows only the first of the three children.
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("a", Shown (models));
		// Previous wraps from 0 to 2 (c). Next twice goes 2, 0, 1 (b).
		creation.PreiousModelSelectionButton ();
		Assert.Equal ("c", Shown (models));
		creation.NextModelSelectionButton ();
		creation.NextModelSelectionButton ();
		Assert.Equal ("b", Shown (models));
		// _Select stores the shown index, 1, and swaps the car panel for the level panel.
		creation._Select ();
		Assert.Equal (1, CharacterCreation.carSelectionStatus);
		Assert.Equal ("levels", Shown (creation.CarSelectionPanel, creation.LevelSelectionPanel));
	}

	[Fact]
	public void VehicleShopBuysWithCoinsOrShowsNotEnough ()
	{
		RotateBus shop = new GameObject ("shop").AddComponent<RotateBus> ();
		shop.vehicles = new[] { Panel ("bus0", true), Panel ("bus1"), Panel ("bus2") };
		shop.coinsImages = new[] { Panel ("coins0"), Panel ("coins1"), Panel ("coins2") };
		shop.buyBtn = Panel ("buy");
		shop.selectBtn = Panel ("select");
		shop.notEnoughPanel = Panel ("notEnough");
		shop.coin = new GameObject ("coin").AddComponent<Text> ();
		GameObject[] panels = shop.vehicles.Concat (shop.coinsImages).Concat (new[] { shop.buyBtn, shop.selectBtn, shop.notEnoughPanel }).ToArray ();
		PlayerPrefs.SetInt ("score", 1500);
		// With 1500 coins, the first frame shows the coin count, and unbought bus0 shows its price
		// and buy.
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("1500", shop.coin.text);
		Assert.Equal ("bus0 coins0 buy", Shown (panels));
		shop.BuyVehicles ();
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("bus0 select", Shown (panels));

		// Prev wraps from bus0 to bus2, which costs more than the coins left, so BuyVehicles shows
		// notEnough at once.
		shop.PrevVehicle ();
		EngineHost.PlayFrame (0.02f);
		shop.BuyVehicles ();
		Assert.Equal ("bus2 coins2 buy notEnough", Shown (panels));

		shop.notEnoughPanel.SetActive (false);
		// Next twice goes 2, 0, 1. Buying bus1 leaves 500, so the two purchases cost 1000 in all.
		shop.NextVehicle ();
		shop.NextVehicle ();
		EngineHost.PlayFrame (0.02f);
		shop.BuyVehicles ();
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("500", shop.coin.text);
		Assert.Equal ("bus1 select", Shown (panels));
		shop.SelectVehicle ();
		Assert.Equal (1, RotateBus.selectedCar);
	}

	[Fact]
	public void TruckChoiceStartsAtOneInTheMenuAndWraps ()
	{
		// trucknum is preset to 3, but the first frame in terrainmenu shows red, so the choice
		// starts at 1 there.
		changetruck.trucknum = 3;
		Application.LoadLevel ("terrainmenu");
		changetruck trucks = new GameObject ("trucks").AddComponent<changetruck> ();
		GameObject[] colours = { trucks.red = Panel ("red"), trucks.blue = Panel ("blue"), trucks.yellow = Panel ("yellow") };
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("red", Shown (colours));
		// changetruck2 steps back from red and wraps to yellow. changetruck1 twice goes yellow,
		// red, blue.
		trucks.changetruck2 ();
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("yellow", Shown (colours));
		trucks.changetruck1 ();
		trucks.changetruck1 ();
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("blue", Shown (colours));
	}

	[Fact]
	public void TrailerHitchesToTheChosenTruck ()
	{
		// trucknum 2 makes Start hinge the trailer to car2.
		changetruck.trucknum = 2;
		GameObject trailer = new GameObject ("trailer");
		HingeJoint hinge = trailer.AddComponent<HingeJoint> ();
		Attatch_joint hitch = trailer.AddComponent<Attatch_joint> ();
		hitch.car1 = new GameObject ("car1").AddComponent<Rigidbody> ();
		hitch.car2 = new GameObject ("car2").AddComponent<Rigidbody> ();
		hitch.car3 = new GameObject ("car3").AddComponent<Rigidbody> ();
		EngineHost.PlayFrame (0.02f);
		Assert.Same (hitch.car2, hinge.connectedBody);
	}

	[Fact]
	public void SteeringModeCyclesButtonsWheelAndAccelerometer ()
	{
		Control_change control = new GameObject ("controls").AddComponent<Control_change> ();
		RCC_Settings settings = RCC_Settings.instance;
		// RCC_Settings.instance is shared and static. Both flags are set first to show that Start
		// clears them, which is the buttons mode.
		settings.useSteeringWheelForSteering = settings.useAccelerometerForSteering = true;
		string Mode () => settings.useSteeringWheelForSteering + " " + settings.useAccelerometerForSteering;
		EngineHost.PlayFrame (0.02f);
		Assert.Equal ("False False", Mode ());
		// Each press cycles buttons, wheel, accelerometer, then back to buttons.
		control.changeControl ();
		Assert.Equal ("True False", Mode ());
		control.changeControl ();
		Assert.Equal ("False True", Mode ());
		control.changeControl ();
		Assert.Equal ("False False", Mode ());
		control.changeControl ();
		Assert.Equal ("True False", Mode ());
	}

	[Fact]
	public void CameraDistanceIsSetOnTheCarCamera ()
	{
		GameObject camera = new GameObject ("camera");
		// Only the rccCam tag links the follow camera to Camera_distance.
		camera.tag = "rccCam";
		RCC_Camera follow = camera.AddComponent<RCC_Camera> ();
		new GameObject ("distance").AddComponent<Camera_distance> ().distance1 = 8;
		EngineHost.PlayFrame (0.02f);
		Assert.Equal (8, follow.distance);
	}

	[Fact]
	public void RandomTruckShowsOneOfFiveColoursAt60FramesASecond ()
	{
		randomtruck_manager truck = new GameObject ("truck").AddComponent<randomtruck_manager> ();
		truck.colors = Enumerable.Range (0, 5).Select (i => Panel ("colour" + i)).ToArray ();
		EngineHost.PlayFrame (0.02f);
		// num is picked at random, and only that colour is shown. Start also sets the target frame
		// rate to 60, which Reset puts back to -1 for the next test.
		Assert.Equal ("colour" + truck.num, Shown (truck.colors));
		Assert.Equal (60, Application.targetFrameRate);
	}
}
