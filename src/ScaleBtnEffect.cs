/*
 * Pulses the object's x and y scale up by 0.1 and back every half second, forever.
 */
using UnityEngine;

public class ScaleBtnEffect : MonoBehaviour 
{
	void Start () 
	{
		iTween.ScaleTo(gameObject,iTween.Hash("x",gameObject.transform.localScale.x+0.1,"y",gameObject.transform.localScale.y+0.1,
		"time",0.5f,"easetype",iTween.EaseType.easeOutElastic,"loopType",iTween.LoopType.pingPong));
	}
}
