// Stand-in for GoogleMobileAdsDemoScript, the mobile ad SDK's script. No ad service runs here: it
// prints what it would show and keeps whether a banner is up.
using UnityEngine;

public class GoogleMobileAdsDemoScript : MonoBehaviour
{
	public bool bannerShown;

	public void showAddfromAnother()
	{
		print("Ad: interstitial shown");
	}

	public void RequestBannerFromOther()
	{
		bannerShown = true;
		print("Ad: banner requested");
	}

	public void destroyBanner()
	{
		bannerShown = false;
		print("Ad: banner destroyed");
	}
}
