/*
 * Carousel over this object's child models: Start collects the children, hides them all and shows
 * the first, the next and previous buttons step through them with wraparound, and _Select stores
 * the chosen index in the static carSelectionStatus and swaps the car panel for the level panel.
 */
using UnityEngine;
using System.Collections.Generic;

public class CharacterCreation : UnityEngine.MonoBehaviour
{
		public GameObject CarSelectionPanel;
		public GameObject LevelSelectionPanel;
		List<GameObject> models;

		public int selectionIndex;

		public static int carSelectionStatus;

		void Start ()
		{
				selectionIndex = 0;

				models = new List<GameObject> ();
				foreach (Transform t in transform) {
						models.Add (t.gameObject);
						t.gameObject.SetActive (false);
				}
				// Needs at least one child; with none, index 0 is out of range.
				models [selectionIndex].SetActive (true);
		}

		void Update ()
		{
	
		}

		
		public void NextModelSelectionButton ()
		{


				// Steps only while the shown model is active; with three models, index 2 wraps to
				// 0.
				if (models [selectionIndex].activeSelf) {
						if (selectionIndex == models.Count - 1) {
								models [selectionIndex].SetActive (false);
								selectionIndex = 0;
								models [selectionIndex].SetActive (true);
						} else {
								if (selectionIndex < models.Count) {
										models [selectionIndex].SetActive (false);
										selectionIndex = selectionIndex + 1;
										models [selectionIndex].SetActive (true);
								}
						}

				}
		}

		public void PreiousModelSelectionButton ()
		{
				// Wraps the other way: with three models, index 0 goes to 2.
				if (models [selectionIndex].activeSelf) {
						if (selectionIndex == 0) {
								models [selectionIndex].SetActive (false);
								selectionIndex = models.Count - 1;
								models [selectionIndex].SetActive (true);
						} else {
								if (selectionIndex > 0) {
										models [selectionIndex].SetActive (false);
										selectionIndex = selectionIndex - 1;
										models [selectionIndex].SetActive (true);
								}
						}

				}
		}


		public void _Select ()
		{
				carSelectionStatus = selectionIndex;
				CarSelectionPanel.SetActive (false);
				LevelSelectionPanel.SetActive (true);
				print ("carSelectionStatus = " + carSelectionStatus);
		}

	
}
