using UnityEngine;

/// <summary>
/// Added to Bg by Decoration.eatStart for the eat stage: each press takes a bite at the pressed point.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Eating : MonoBehaviour
{
	void OnMouseDown()
	{
		Vector3 point = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		GameObject.Find("Decoration").GetComponent<Decoration>().AddMask(point.x, point.y);
	}
}
