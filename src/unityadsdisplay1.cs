using UnityEngine;

public class unityadsdisplay1 : MonoBehaviour {
	//rewarded video: watched to its end, it counts toward the wrestler's unlock
	public void freecoins(){
		RewardedVideoAds.Show (videoresult);
	}
	private void videoresult(bool watched){
		if (watched) {
			MatchManagerScript.mms.watchedvideo ();
		}
	}
}
