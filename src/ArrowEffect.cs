using UnityEngine;

public class ArrowEffect : MonoBehaviour {

	void Start () 
	{
		// Nudges 0.2 units to the right of its start and back, half a second each way, forever.
		iTween.MoveTo(gameObject,iTween.Hash("position",new Vector3(gameObject.transform.position.x+0.2f,gameObject.transform.position.y,gameObject.transform.position.z),"easeType",iTween.EaseType.easeOutSine,"time",0.5f,"loopType",iTween.LoopType.pingPong));
	}
}
