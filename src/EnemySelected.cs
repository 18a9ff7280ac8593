/*
 * Shows only the enemy model indexed by the EnemySelected pref, hiding the rest.
 */
using UnityEngine;

public class EnemySelected : MonoBehaviour {
	public GameObject[] enemies;

	public void EnemyEnabled(){
		foreach (GameObject go in enemies) {
			go.SetActive (false);
		}
		enemies [PlayerPrefs.GetInt ("EnemySelected")].SetActive (true);
	}
}
