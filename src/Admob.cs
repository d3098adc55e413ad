using UnityEngine;
using GoogleMobileAds.Api;

public class Admob : MonoBehaviour {

	string apiid;
	string blockid;
	InterstitialAd propaganda;

	void Awake()
	{
		apiid = "ca-app-pub-0000000000000000~0000000000";
		blockid = "ca-app-pub-0000000000000000/0000000000";
		// Initialize runs in Awake so it is done before Start requests the first ad.
		MobileAds.Initialize (apiid);
	}

	// Use this for initialization
	void Start () {
		Chamarpropaganda ();
	}

	private void Chamarpropaganda()
	{
		// A new InterstitialAd is made for each request; any earlier one is destroyed first.
		if (propaganda != null) propaganda.Destroy ();
		propaganda = new InterstitialAd (blockid);
		AdRequest request = new AdRequest.Builder ().Build ();
		propaganda.LoadAd (request);

	}
	public void Mostarpropaganda()
	{
		// If no ad is ready, nothing is shown now; a new request is made so a later call can show
		// one.
		if (propaganda.IsLoaded ()) 
		{
			propaganda.Show ();
		} else 
		{
			Chamarpropaganda ();
		
		}
	}
	public bool Carregourpropaganda()
	{
		if (propaganda.IsLoaded ()) 
		{
			return true;
		}
		return false;
	}
}
