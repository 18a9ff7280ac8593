// Stand-in for NGUI's tweens (TweenPosition, TweenScale), an outside UI plug-in: nothing renders here,
// so a tween only keeps its delay and records that it was played forward.
using UnityEngine;

public class UITweener : MonoBehaviour {
	public float delay;
	public bool playedforward;

	/// <summary>
	/// No animation runs, unlike NGUI.
	/// </summary>
	public void PlayForward () {
		playedforward = true;
		enabled = true;
	}
}

public class TweenPosition : UITweener {
}

public class TweenScale : UITweener {
}
