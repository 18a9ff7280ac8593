using UnityEngine;

public class CharacterMovement : MonoBehaviour {
	public static CharacterMovement cm;
	public bool matchover;

	void Awake () {
		cm = this;
	}
	//readies the ring for the next match
	public void rematch(){
		MatchManagerScript.mms.Gameplayobjectdisabled ();
	}
}
