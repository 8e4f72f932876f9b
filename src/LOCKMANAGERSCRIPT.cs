/*
 * Shows the level buttons the player has unlocked, as saved in the PlayerPrefs int unlock. Each
 * unlocklevelN first calls the unlock for N minus 1 and then shows bN and hides lockN, so
 * unlocking is cumulative down to level 2. Level 1's button and lock are never touched here.
 */
using UnityEngine;

public class LOCKMANAGERSCRIPT : UnityEngine.MonoBehaviour
{

	public GameObject b1,b2,b3,b4,b5;
	public GameObject b6,b7,b8,b9,b10;
	public GameObject b11,b12,b13,b14,b15;
	public GameObject lock1,lock2,lock3,lock4,lock5;
	public GameObject lock6,lock7,lock8,lock9,lock10;
	public GameObject lock11,lock12,lock13,lock14,lock15;

	void Start ()
	{

				// A missing key reads as 0, and 0, 1 or any value above 15 matches no branch, so
				// no extra level is unlocked.
				if (PlayerPrefs.GetInt ("unlock") == 2) {
			unlocklevel2();
				} else if (PlayerPrefs.GetInt ("unlock") == 3) {
						unlocklevel3 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 4) {
						// Example: unlock 4 calls unlocklevel4, which calls unlocklevel3 and then
						// unlocklevel2, so b2, b3 and b4 are shown and lock2 to lock4 hidden.
						unlocklevel4 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 5) {
						unlocklevel5 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 6) {
						unlocklevel6 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 7) {
						unlocklevel7 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 8) {
						unlocklevel8 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 9) {
						unlocklevel9 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 10) {
						unlocklevel10 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 11) {
						unlocklevel11 ();
				} else if (PlayerPrefs.GetInt ("unlock") == 12) {
						unlocklevel12 ();
				}else if (PlayerPrefs.GetInt ("unlock") == 13) {
						unlocklevel13 ();
				}else if (PlayerPrefs.GetInt ("unlock") == 14) {
						unlocklevel14 ();
				}else if (PlayerPrefs.GetInt ("unlock") == 15) {
						unlocklevel15 ();
				}
	}

	void Update ()
	{
	
	}

	/// <summary>
	/// Base of the chain; every higher unlock ends here.
	/// </summary>
	public void unlocklevel2 ()
	{
		b2.SetActive (true);
		lock2.SetActive (false);
	}

	public void unlocklevel3 ()
	{
		unlocklevel2 ();
		b3.SetActive (true);
		lock3.SetActive (false);
	}

	public void unlocklevel4 ()
	{
		unlocklevel3 ();
		b4.SetActive (true);
		lock4.SetActive (false);
	}
	public void unlocklevel5 ()
	{
		unlocklevel4 ();
		b5.SetActive (true);
		lock5.SetActive (false);
	}
	public void unlocklevel6 ()
	{
		unlocklevel5 ();
		b6.SetActive (true);
		lock6.SetActive (false);
	}
public void unlocklevel7 ()
	{
		unlocklevel6 ();
		b7.SetActive (true);
		lock7.SetActive (false);
	}
	public void unlocklevel8 ()
	{
		unlocklevel7 ();
		b8.SetActive (true);
		lock8.SetActive (false);
	}


	public void unlocklevel9 ()
	{
		unlocklevel8 ();
		b9.SetActive (true);
		lock9.SetActive (false);
	}
	public void unlocklevel10 ()
	{
		unlocklevel9 ();
		b10.SetActive (true);
		lock10.SetActive (false);
	}
	public void unlocklevel11 ()
	{
		unlocklevel10 ();
		b11.SetActive (true);
		lock11.SetActive (false);
	}

	public void unlocklevel12 ()
	{
		unlocklevel11 ();
		b12.SetActive (true);
		lock12.SetActive (false);
	}
	public void unlocklevel13 ()
	{
		unlocklevel12 ();
		b13.SetActive (true);
		lock13.SetActive (false);
	}
	public void unlocklevel14 ()
	{
		unlocklevel13 ();
		b14.SetActive (true);
		lock14.SetActive (false);
	}
	/// <summary>
	/// Top of the chain: one call reveals levels 2 to 15, fourteen button and lock pairs.
	/// </summary>
	public void unlocklevel15 ()
	{
		unlocklevel14 ();
		b15.SetActive (true);
		lock15.SetActive (false);
	}
}
