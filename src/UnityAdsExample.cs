using UnityEngine;

public class UnityAdsExample : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
		// Ad setup is handed to UnityAdsHelper and runs once, when this object starts.
		UnityAdsHelper.Initialize ();
	}
	
}
