using UnityEngine;

public class selectScene : MonoBehaviour {

    public GameObject s1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


    public void impo_track()
    {
        // Shows the track selection panel; nothing in this class hides it again.
        s1.SetActive(true);
    }
}
