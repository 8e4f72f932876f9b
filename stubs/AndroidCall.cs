// Plain stand-in for the Android ad bridge: KeyAd says whether ads are on (0, off, unless set) and
// s_jo is the Java class that shows them, whose calls are only printed here.
using UnityEngine;

public class AndroidCall
{
	public static readonly AndroidCall Instance = new AndroidCall ();
	public static readonly AndroidJavaClass s_jo = new AndroidJavaClass ("AndroidCall");

	public int KeyAd;
}
