using UnityEngine;

/// <summary>
/// A match sets this to 10, then draws it from 3 to 5.
/// </summary>
public class GameManager : MonoBehaviour {
	//seconds the fight's AI waits between attack turns
	public float MaxTicketTimer;
}
