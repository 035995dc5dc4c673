// Stand-ins for the two ad services (AdMob interstitials and ChartBoost): each prints one line and shows no ad.
using UnityEngine;

public class AdmobVNTISInterstitial : MonoBehaviour {
	void initializeInterstitial () {
		print("ad stand-in: AdMob interstitial asked for, none shown");
	}
}

public class ChartBoostAds : MonoBehaviour {
	void showAds () {
		print("ad stand-in: ChartBoost ad asked for, none shown");
	}
}
