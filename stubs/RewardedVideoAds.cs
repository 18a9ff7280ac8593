// Stand-in for the rewarded-video ad service (Unity Ads): there is no ad network here,
// so every video is reported as watched to its end.
using System;
using UnityEngine;

public static class RewardedVideoAds {
	public static void Show (Action<bool> watched) {
		Debug.Log ("RewardedVideoAds: video watched");
		watched (true);
	}
}
