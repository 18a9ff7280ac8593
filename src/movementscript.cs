using UnityEngine;

public class movementscript : MonoBehaviour {
	public float speed;
	private Vector3 startposition;

	void Awake () {
		startposition = transform.position;
	}

	void Update () {
		transform.position = transform.position + Vector3.forward * speed * Time.deltaTime;
	}
	//back to where it stood, so the walk plays again
	public void restart(){
		transform.position = startposition;
	}
}
