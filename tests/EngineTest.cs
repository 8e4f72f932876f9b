using System;
using System.IO;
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
