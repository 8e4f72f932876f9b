/*
 * Shows the assigned completion panel whenever complete is called.
 */
using UnityEngine;

public class Game_manager : MonoBehaviour {
	public GameObject complete_panel;
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void complete(){

			complete_panel.SetActive (true);

	}
}
