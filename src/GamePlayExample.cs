/*
 * Starts store purchases; when paid, it sets every wrestler's highest level to the last level or
 * adds boostcoins to TotalCoins.
 */
using UnityEngine;

//the game's purchases, through the store's billing
public class GamePlayExample : MonoBehaviour {
	public int boostcoins;

	public void unlocklevels(){
		InAppBilling.Purchase ("unlocklevels", levelsunlocked);
	}
	public void Boost(){
		InAppBilling.Purchase ("boost", boostbought);
	}
	private void levelsunlocked(bool paid){
		if (paid) {
			MatchManagerScript mms = GetComponent<MatchManagerScript> ();
			for (int n = 0; n < mms.Wrestlers.Length; n++) {
				// With five levelcoins entries, each HighestLevel key gets 4.
				PlayerPrefs.SetInt ("HighestLevel" + n, mms.levelcoins.Length - 1);
			}
		}
	}
	private void boostbought(bool paid){
		if (paid) {
			PlayerPrefs.SetInt ("TotalCoins", PlayerPrefs.GetInt ("TotalCoins") + boostcoins);
		}
	}
}
