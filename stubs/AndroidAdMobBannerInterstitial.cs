// Stand-in for the AdMob plug-in's banner and interstitial controller: there is no ad network here,
// so ShowBanner only says that the banner shows.
using UnityEngine;

public class AndroidAdMobBannerInterstitial : MonoBehaviour {
	public void ShowBanner () {
		Debug.Log ("AdMob: banner shown");
	}
}
