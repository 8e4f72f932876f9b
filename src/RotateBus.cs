/*
 * Vehicle shop: Next and Prev step through vehicles with wraparound, Update reads the saved coin
 * score each frame and shows either the price image and buy button or the select button,
 * BuyVehicles spends coins to mark a vehicle owned, and SelectVehicle stores the index in the
 * static selectedCar.
 */
using UnityEngine;
using UnityEngine.UI;

public class RotateBus : UnityEngine.MonoBehaviour
{
		public static int  selectedCar;

		public GameObject[] vehicles;
		/// <summary>
		/// Indexed like vehicles, so it must be at least as long.
		/// </summary>
		public GameObject[] coinsImages;

		public GameObject buyBtn;
		public GameObject selectBtn;

		public GameObject notEnoughPanel;
		public Text coin;

		private int scores;
		private int currentVehicle;
		void Start ()
		{
				if (!PlayerPrefs.HasKey ("score")) {
						PlayerPrefs.SetInt ("score", 0);
				}
				if (!PlayerPrefs.HasKey ("Car_1")) {
						PlayerPrefs.SetInt ("Car_1", 0);
				}
				if (!PlayerPrefs.HasKey ("Car_2")) {
						PlayerPrefs.SetInt ("Car_2", 0);
				}
		}
	
		void Update ()
		{
				scores = PlayerPrefs.GetInt ("score");
				coin.text = scores.ToString ();

				// Ownership keys are one-based, so index 0 reads Car_1.
				if (PlayerPrefs.GetInt ("Car_" + (currentVehicle + 1)) == 1) {

						coinsImages [currentVehicle].SetActive (false);
						buyBtn.SetActive (false);
						selectBtn.SetActive (true);

				} else {
						coinsImages [currentVehicle].SetActive (true);
						buyBtn.SetActive (true);
						selectBtn.SetActive (false);
					
				}
		}

		public void NextVehicle ()
		{

				if (currentVehicle == vehicles.Length - 1)
						currentVehicle = 0;
				else  
						currentVehicle++; 

				for (int i = 0; i < vehicles.Length; i++) {

						vehicles [i].SetActive (false);
						// Clears every price image; Update shows the current one again on the next
						// frame if it is not owned.
						coinsImages [i].SetActive (false);
				}

				vehicles [currentVehicle].SetActive (true);
		}

		public void PrevVehicle ()
		{
				if (currentVehicle == 0)
						currentVehicle = vehicles.Length - 1;
				else
						currentVehicle--;

				for (int i = 0; i < vehicles.Length; i++) {

						vehicles [i].SetActive (false);
						coinsImages [i].SetActive (false);
				}

				vehicles [currentVehicle].SetActive (true);

		}

		public void SelectVehicle ()
		{

				selectedCar = currentVehicle;

		}

		public void BuyVehicles ()
		{

				// Costs are 0, 1000 and 2000 for indexes 0 to 2; with 1500 coins on index 1, Car_2
				// becomes 1 and the score 500.
				if (scores >= 0 && currentVehicle == 0) {
						PlayerPrefs.SetInt ("Car_1", 1);
						PlayerPrefs.SetInt ("score", scores);
				} else if (scores >= 1000 && currentVehicle == 1) {
						PlayerPrefs.SetInt ("Car_2", 1);
						PlayerPrefs.SetInt ("score", scores - 1000);
				} else if (scores >= 2000 && currentVehicle == 2) {
						PlayerPrefs.SetInt ("Car_3", 1);
						PlayerPrefs.SetInt ("score", scores - 2000);
				} else {
						notEnoughPanel.SetActive (true);
				}
		}

}
