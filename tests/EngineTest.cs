using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>
/// Each test starts from a clean engine, ads off and none ready, and reads what was printed.
/// </summary>
public abstract class EngineTest
{
	protected readonly StringWriter output = new StringWriter ();

	protected EngineTest ()
	{
		EngineHost.Reset ();
		AndroidCall.Instance.KeyAd = 0;
		Advertisement.ready = false;
		AppLovin.ready = false;
		Console.SetOut (output);
	}

	protected static GameObject Panel (string name, bool active = false)
	{
		GameObject panel = new GameObject (name);
		panel.SetActive (active);
		return panel;
	}

	/// <summary>
	/// The names of the objects shown, in their order.
	/// </summary>
	protected static string Shown (params GameObject[] objects)
	{
		return string.Join (" ", objects.Where (o => o.activeSelf).Select (o => o.name));
	}

	/// <summary>
	/// The level menu of the offroad (Controlmanager) or mountain (controlmanager2) level.
	/// </summary>
	protected static dynamic LevelMenu (bool mountain)
	{
		GameObject menu = new GameObject ("Controlmanager");
		dynamic manager = mountain ? menu.AddComponent<controlmanager2> () : (object)menu.AddComponent<Controlmanager> ();
		manager.Pausepanel = Panel ("Pausepanel", true);
		manager.loding = Panel ("loding");
		return manager;
	}

	/// <summary>
	/// A collider on its own object, as the Player, the car or anything else entering a trigger.
	/// </summary>
	protected static Collider Body (string tag)
	{
		GameObject body = new GameObject (tag);
		body.tag = tag;
		return body.AddComponent<Collider> ();
	}

	protected static void Enter (Component trigger, Collider other)
	{
		trigger.gameObject.SendMessage ("OnTriggerEnter", other);
	}
}
