using UnityEngine;


public class AdManager : MonoBehaviour 
{

	
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
	}

	public  void Show_Ad(  )
	{
		if (AndroidCall.Instance.KeyAd != 0) 
		{

			AndroidCall.s_jo.CallStatic("TableScreenAd", new object[] { "0" });
			print("======UnityAds");
		}

	}

	public  void Pause_Ad()
	{
		// Zero stops play behind the pause ad.
		Time.timeScale = 0;
		AndroidCall.s_jo.CallStatic("TableScreenAd", new object[] { "0" });
		print("======Pause_Ads");
	}

	public void Time_Pause()
	{
		// Zero halts scaled time until it is reset.
		Time.timeScale = 0;
	}
}
