/*
 * Hides every player model, then shows the one indexed by the selectedplayer pref.
 */
using UnityEngine;

public class PlayerSelected : MonoBehaviour {
	public GameObject[] players;

	public void playerEnabled(){
		foreach (GameObject go in players) {
			go.SetActive (false);
		}
		players [PlayerPrefs.GetInt ("selectedplayer")].SetActive (true);
	}
}
