/*
 * Randomizes this object's sprite color and repeatedly fades the alpha of the object named Dot
 * down and back up. Start launches two self-restarting coroutines that share the rColor, gColor
 * and bColor fields: CycleColor rerolls them, and FadeDot reuses them when recoloring Dot.
 */
using UnityEngine;
using System.Collections;

public class Colr : MonoBehaviour {
	public Color color;

	private float rColor,gColor,bColor,aColor;

	public SpriteRenderer sprite;
	// Use this for initialization
	void Start () {

		// This runs before any random pick, so rColor is still 0 and Dot starts black at alpha
		// 100/255, about 0.39.
		GameObject.Find ("Dot").GetComponent<SpriteRenderer> ().color = new Color (rColor, rColor, rColor, 100f / 255f);

		StartCoroutine (CycleColor ());

		StartCoroutine (FadeDot ());
	}


	void colorFunction()
	{
		#region Dot color gradient 
		rColor = Random.Range (0f, 1f);
		gColor = Random.Range (0f, 1f);
		bColor = Random.Range (0f, 1f);
		aColor = 0.2f;

		color = new Color (rColor, gColor, bColor, aColor);
		sprite.color = color;
		#endregion
	}

	IEnumerator CycleColor ()
	{
		yield return new WaitForSeconds (0.5f);
		colorFunction ();
		yield return new WaitForSeconds (1f);
		// Restarting itself gives one new color every 1.5 seconds.
		StartCoroutine (CycleColor ());
	}


	IEnumerator FadeDot (){
		yield return new WaitForSeconds (1);

		// From about 0.39, steps of 0.008 stop once alpha falls below 0.3.
		while(GameObject.Find("Dot").GetComponent<SpriteRenderer>().color.a >= 0.3f)
		{
			GameObject.Find("Dot").GetComponent<SpriteRenderer>().color = new Color (rColor,gColor,bColor,GameObject.Find("Dot").GetComponent<SpriteRenderer>().color.a - 0.008f);
			yield return new WaitForSeconds (0.001f);
		}

		Debug.Log ("end llop");
		yield return new WaitForSeconds (0.5f);

		// Alpha climbs back in smaller steps of 0.0008 until it passes 0.5.
		while(GameObject.Find("Dot").GetComponent<SpriteRenderer> ().color.a <= 0.5f)
		{
			GameObject.Find("Dot").GetComponent<SpriteRenderer>().color = new Color (rColor,gColor,bColor,GameObject.Find("Dot").GetComponent<SpriteRenderer>().color.a + 0.0008f);
			yield return new WaitForSeconds (0.001f);
		}


		StartCoroutine (FadeDot ());
	}
	


	// Update is called once per frame
	void Update () {

	}
}
