// Stand-in for the outside free-look camera rig that the match switches on: nothing renders here,
// so it is a bare MonoBehaviour.
using UnityEngine;

public class FreeCameraLook : MonoBehaviour {
}
