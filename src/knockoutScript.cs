/*
 * Holds the knockout object that a lost match's tween plays from.
 */
using UnityEngine;

public class knockoutScript : MonoBehaviour {
	public GameObject knockout;
}
