/*
 * Gun selection screen with four guns held in current as 1 to 4: Update redraws the matching gun
 * and arrow buttons every frame, while nextgun and previousgun change current and apply the same
 * view at once. The previous button is hidden at 1 and the next button at 4, so pressing only the
 * shown buttons keeps current in range.
 */
using UnityEngine;

public class Gunselection : UnityEngine.MonoBehaviour
{
		public GameObject pistol,m4,rifle,sniper,next,prev,lock1;
		
		/// <summary>
		/// Starts on the pistol; values outside 1 to 4 match no branch and leave the view as it
		/// was.
		/// </summary>
		int current=1;
		void Start ()
		{
			// Restores normal game speed, since the pause and countdown screens lower
			// Time.timeScale to 0.001.
			Time.timeScale=1;
		}
	
		void Update ()
		{
				if (current == 1) {
					Debug.Log("i m called");
						// lock1 is hidden only here, on the pistol; no branch shows it again.
						lock1.SetActive(false);
						pistol.SetActive (true);
						m4.SetActive (false);
						rifle.SetActive (false);
						sniper.SetActive (false);
					prev.SetActive(false);
					next.SetActive(true);
				} else if (current == 2) {
					Debug.Log("2 m called");
						prev.SetActive(true);
						pistol.SetActive (false);
						m4.SetActive (true);
						rifle.SetActive (false);
						sniper.SetActive (false);
					next.SetActive(true);
				} else if (current == 3) {
						prev.SetActive(true);
						pistol.SetActive (false);
						m4.SetActive (false);
						rifle.SetActive (true);
						sniper.SetActive (false);
					next.SetActive(true);
				} else if (current == 4) {
						prev.SetActive(true);
						pistol.SetActive (false);
						m4.SetActive (false);
						rifle.SetActive (false);
						sniper.SetActive (true);
					next.SetActive(false);
				}
		}

		public void nextgun ()
		{
			// Increments before redrawing, so from 2 a press shows the rifle at 3; at 4 the next
			// button is already hidden.
			current++;
			Debug.Log("next gun");
				if (current == 1) {
				Debug.Log("i m called");
						lock1.SetActive(false);
						pistol.SetActive (true);
						m4.SetActive (false);
						rifle.SetActive (false);
						sniper.SetActive (false);
										prev.SetActive(false);
										next.SetActive(true);
								} else if (current == 2) {
				Debug.Log("2 m called");
										prev.SetActive(true);
										pistol.SetActive (false);
										m4.SetActive (true);
										rifle.SetActive (false);
										sniper.SetActive (false);
										next.SetActive(true);
								}else if (current == 3) {
										prev.SetActive(true);
										pistol.SetActive (false);
										m4.SetActive (false);
										rifle.SetActive (true);
										sniper.SetActive (false);
										next.SetActive(true);
								}else if (current == 4) {
										prev.SetActive(true);
										pistol.SetActive (false);
										m4.SetActive (false);
										rifle.SetActive (false);
										sniper.SetActive (true);
										next.SetActive(false);
								}
	
		}
		public void previousgun(){
			// Decrements before redrawing; from 2 a press returns to the pistol at 1 and hides the
			// previous button.
			current--;
				if (current == 1) {
				Debug.Log("i m called");
										lock1.SetActive(false);
										pistol.SetActive (true);
										m4.SetActive (false);
										rifle.SetActive (false);
										sniper.SetActive (false);
										prev.SetActive(false);
										next.SetActive(true);
								} else if (current == 2) {
				Debug.Log("2 m called");
										prev.SetActive(true);
										pistol.SetActive (false);
										m4.SetActive (true);
										rifle.SetActive (false);
										sniper.SetActive (false);
										next.SetActive(true);
								}else if (current == 3) {
										prev.SetActive(true);
										pistol.SetActive (false);
										m4.SetActive (false);
										rifle.SetActive (true);
										sniper.SetActive (false);
										next.SetActive(true);
								}else if (current == 4) {
										prev.SetActive(true);
										pistol.SetActive (false);
										m4.SetActive (false);
										rifle.SetActive (false);
										sniper.SetActive (true);
										next.SetActive(false);
								}
		}
}
