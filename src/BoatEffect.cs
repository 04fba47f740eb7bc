/*
 * Tilts the object 3 degrees, then rocks it linearly to -3 and back forever.
 */
using UnityEngine;

public class BoatEffect : MonoBehaviour 
{
	void Start () 
	{
		transform.Rotate(new Vector3(0,0,3));
		iTween.RotateTo(gameObject, iTween.Hash("z",-3f,"loopType",iTween.LoopType.pingPong,"speed",2f,"easeType",iTween.EaseType.linear));
	}
}
