// The start: plays the host's part that the engine and the scenes play in the game. It builds in
// code what the level screen and a level would hold, with the project's own classes and their
// public fields set as the scenes set them, plays frames and the finish-line contact through the
// engine stand-in, and prints what happens. It adds no game logic of its own.
using System;
using System.Linq;
using UnityEngine;

public static class Program
{
	static GameObject Add (string name, GameObject scene, bool active = true)
	{
		GameObject o = new GameObject (name);
		o.transform.SetParent (scene.transform);
		o.SetActive (active);
		return o;
	}

	/// <summary>
	/// The level screen's objects: the offroad level choice and the lock manager with its 15 level
	/// buttons, level 1's shown, the others hidden behind their locks.
	/// </summary>
	static Levelselectionoffroad LevelScreen (GameObject scene)
	{
		Levelselectionoffroad choice = Add ("Levelselection", scene).AddComponent<Levelselectionoffroad> ();
		choice.loading = Add ("loading", scene, false);
		LOCKMANAGERSCRIPT locks = Add ("LOCKMANAGER", scene).AddComponent<LOCKMANAGERSCRIPT> ();
		GameObject[] buttons = new GameObject[15];
		for (int i = 1; i <= 15; i++) {
			typeof (LOCKMANAGERSCRIPT).GetField ("b" + i).SetValue (locks, buttons [i - 1] = Add ("b" + i, scene, i == 1));
			typeof (LOCKMANAGERSCRIPT).GetField ("lock" + i).SetValue (locks, Add ("lock" + i, scene, i > 1));
		}
		EngineHost.PlayFrame (1 / 60f);
		Console.WriteLine ("Open levels: " + string.Join (" ", Enumerable.Range (1, 15).Where (i => buttons [i - 1].activeSelf)));
		return choice;
	}

	public static void Main ()
	{
		Console.WriteLine ("== The level screen");
		GameObject screen = new GameObject ("terrainmenu");
		Levelselectionoffroad choice = LevelScreen (screen);
		choice.levelslctoffroad (1);
		Console.WriteLine ("Loading shown: " + choice.loading.activeSelf);
		screen.SetActive (false);

		Console.WriteLine ("== Level " + Levelselectionoffroad.levelnum);
		GameObject scene = new GameObject ("1");
		GameObject player = Add ("Player", scene);
		player.tag = "Player";
		Collider body = player.AddComponent<Collider> ();
		gameComplete finish = Add ("finish", scene).AddComponent<gameComplete> ();
		finish.win = Add ("win", scene, false);
		Controlmanager menu = Add ("Controlmanager", scene).AddComponent<Controlmanager> ();
		menu.Pausepanel = Add ("Pausepanel", scene, false);
		menu.loding = Add ("loding", scene, false);
		for (int frame = 0; frame < 3; frame++)
			EngineHost.PlayFrame (1 / 60f);
		Console.WriteLine ("The Player drives into the finish");
		finish.gameObject.SendMessage ("OnTriggerEnter", body);
		Console.WriteLine ("Win shown: " + finish.win.activeSelf + ", time scale " + Time.timeScale);
		Console.WriteLine ("Next pressed; the level saved as unlocked:");
		menu.Next ();
		scene.SetActive (false);

		Console.WriteLine ("== The level screen again (PlayerPrefs live as long as this run)");
		LevelScreen (new GameObject ("terrainmenu"));
	}
}
