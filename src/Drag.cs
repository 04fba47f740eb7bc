/*
 * Lets the user drag an object with the mouse, and runs game steps when certain named objects are
 * dragged into target rectangles. OnMouseDown stores the offset between object and cursor so the
 * object does not jump to the cursor. OnMouseDrag moves the object, tests its local position
 * against hard-coded rectangles, and updates GameManager flags and scene scripts. OnMouseUp puts
 * the spoon and cream boxes back at fixed positions. Each handler raises its event last, after its
 * own work.
 */
using UnityEngine;
using System;

/// <summary>
/// Unity sends the OnMouse messages only to objects with a collider.
/// </summary>
[RequireComponent(typeof(BoxCollider))]
public class Drag : MonoBehaviour
{
	public event Action ActionDownEvent;
	public event Action ActionMoveEvent;
	public event Action ActionUpEvent;
	
	/// <summary>
	/// Only z is read, as the depth for ScreenToWorldPoint, and this class never assigns it.
	/// </summary>
	Vector3 screenPoint;
	Vector3 offset;
	
	void OnMouseDown()
	{
		// The offset keeps the point grabbed under the cursor during later drags.
		offset = gameObject.transform.position - Camera.main.ScreenToWorldPoint(
			new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		
		if(ActionDownEvent != null)
		{
			ActionDownEvent();
		}
	}
	
	void OnMouseDrag()
	{
		Vector3 cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
		
		Vector3 cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint) + offset;
		// Cream boxes keep a fixed z of -1 and follow the cursor only in x and y.
		if((gameObject.transform.name=="CreamBox1") || (gameObject.transform.name=="CreamBox2") || (gameObject.transform.name=="CreamBox3")
		   || (gameObject.transform.name=="CreamBox4"))
			gameObject.transform.position=new Vector3(cursorPosition.x, cursorPosition.y,-1);
		
		else
			gameObject.transform.position = cursorPosition;
		
		
		
		if(gameObject.transform.name=="Spoon")
		{
			// Rectangle tests use localPosition, which is relative to the parent, while the move
			// above sets the world position.
			if(gameObject.transform.localPosition.x>-0.8164997f)
			{
				if(gameObject.transform.localPosition.y>0.6051648f)
				{
					if(gameObject.transform.localPosition.x<0.8201747f)
					{
						if(gameObject.transform.localPosition.y<0.9996811f)
						{
							if(!GameManager.Instance.b_IsSpoonFilled)
							{
								// A spoon is filled only while empty and fewer than 5 times. Each
								// fill shrinks CreamInBowl's y scale by 0.2, so five fills take
								// 1.0 off it.
								if(GameManager.Instance.i_SpoonCounter<5)
								{
									
									GameManager.Instance.b_IsSpoonFilled=true;
									GameManager.Instance.i_SpoonCounter++;
									SoundManager.Instance.PlaySound("BowlSound");
									GameObject.Find("CreamSpoon").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
									
									GameObject.Find("CreamInBowl").transform.localScale= new Vector2(GameObject.Find("CreamInBowl").transform.localScale.x,GameObject.Find("CreamInBowl").transform.localScale.y-0.2f);
								}
							}
						}
					}
				}
			}
			
			
			if(gameObject.transform.localPosition.x>2.298388f)
			{
				if(gameObject.transform.localPosition.y>2.329559f)
				{
					if(gameObject.transform.localPosition.x<3.166518f)
					{
						if(gameObject.transform.localPosition.y<4.021108f)
						{
							// Emptying the spoon hides CreamSpoon with alpha 0, shows the machine,
							// and lets another fill happen over the bowl.
							if(GameManager.Instance.b_IsSpoonFilled)
							{
								GameManager.Instance.b_IsSpoonFilled=false;
								GameObject.Find("CreamSpoon").GetComponent<tk2dSprite>().color=new Color(1,1,1,0);
								GameObject.Find("CreamMachine").GetComponent<tk2dSprite>().color=new Color(1,1,1,1);
								GameObject.Find("MixingScene").GetComponent<MixingScene>().MoveCreamInMachine ();
								
							}
							
						}
					}
				}
			}
		}
		
		if((gameObject.transform.name=="CreamBox1") || (gameObject.transform.name=="CreamBox2") || (gameObject.transform.name=="CreamBox3")
		   || (gameObject.transform.name=="CreamBox4"))
		{
			if(gameObject.transform.localPosition.x>-4.61f)
			{
				if(gameObject.transform.localPosition.y>-0.02f)
				{
					if(gameObject.transform.localPosition.x<0.01f)
					{
						if(gameObject.transform.localPosition.y<1.78f)
						{
							// Destroy is deferred to the end of the frame, so the rest of this
							// method still runs. From then on the box can no longer be dragged.
							Destroy(gameObject.GetComponent<Drag>());
							Destroy(gameObject.GetComponent<BoxCollider>());
							GameObject.Find("FreezerScene").GetComponent<FreezerScene>().MoveBoxInFreezer
								(gameObject);
						}
					}
				}
			}
		}
		
		if(gameObject.transform.name=="DoughDrag")
		{
			if(gameObject.transform.localPosition.x>-1.82f)
			{
				if(gameObject.transform.localPosition.y>-1.55f)
				{
					if(gameObject.transform.localPosition.x<1.96f)
					{
						if(gameObject.transform.localPosition.y<0.78f)
						{
							// The flag lets DoughInRect run only once, even over several drag
							// frames.
							if(!GameManager.Instance.b_IsDoughDone)
							{
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameManager.Instance.b_IsDoughDone = true;
								GameObject.Find("ConeScene").GetComponent<ConeScene>().DoughInRect();

							}
						}
					}
				}
			}
		}
		
		if(gameObject.transform.name=="CoverDrag")
		{
			if(gameObject.transform.localPosition.x>-1.82f)
			{
				if(gameObject.transform.localPosition.y>-1.55f)
				{
					if(gameObject.transform.localPosition.x<1.96f)
					{
						if(gameObject.transform.localPosition.y<0.78f)
						{
							// This follows the same pattern as the dough, using its own flag and a
							// ConeScene callback.
							if(!GameManager.Instance.b_IsCoverDone)
							{
								Destroy(gameObject.GetComponent<Drag>());
								Destroy(gameObject.GetComponent<BoxCollider>());
								GameManager.Instance.b_IsCoverDone = true;
								GameObject.Find("ConeScene").GetComponent<ConeScene>().IsCoverDone();
							}
						}
					}
				}
			}
		}
		if(ActionMoveEvent != null)
		{
			ActionMoveEvent();
		}
	}
	
	void OnMouseUp() 
	{
		Cursor.visible=true;
		if(gameObject.transform.name=="Spoon")
		{
			// The spoon goes back to its rest position whether or not it was filled.
			gameObject.transform.localPosition=new Vector2(0.4236012f, 1.961297f);
		}
		if((gameObject.transform.name=="CreamBox1") || (gameObject.transform.name=="CreamBox2") || (gameObject.transform.name=="CreamBox3")
		   || (gameObject.transform.name=="CreamBox4"))
		{
			gameObject.transform.localPosition=new Vector2(3, -0.05f);

		}
			
		
		if(ActionUpEvent != null)
		{
			ActionUpEvent();
		}
	}
}
