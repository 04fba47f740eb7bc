using UnityEngine;

public class LoopRotate : MonoBehaviour 
{
	void Start () 
	{
		// One full turn a second, clockwise, restarting at each turn for good.
		iTween.RotateTo(gameObject, iTween.Hash("z", gameObject.transform.eulerAngles.z - 360.0f, "time", 1.0f, "easeType", iTween.EaseType.linear, "loopType", iTween.LoopType.loop));
	}
}
