/*
 * Runs the scene where scoop sprites are stacked on a cone, the dessert is decorated, and then the
 * player eats it by tapping. Most tap handlers start iTween tweens whose oncomplete callbacks name
 * methods of this component. Those callbacks swap sprites, release locks and start a 0.55 s
 * coroutine that plays a sparkle and a sound. Progress is shared through GameManager.Instance
 * flags: the scoop and cone handlers raise ice_cream and ice_cone, and the five *_Select handlers
 * raise decora1 to decora5. Update polls these flags every frame and turns on the single Next
 * button once for each stage. The private clr1 flag lets one cone, glasses or hat flight run at a
 * time, and the shared b_IsScrollFree flag lets one scroll move at a time.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;

/// <summary>
/// iTween calls back into this component by method name, through oncomplete together with
/// oncompletetarget set to this gameObject. If you rename a method such as cone1Done, bearDone or
/// eatStart, change the matching string in its hash as well, or that step never finishes.
/// </summary>
public class Decoration : MonoBehaviour
{
	/// <summary>
	/// cone, glass and hat each hold the one copy that is flying in while clr1 is false, so the
	/// completion callback can destroy it. bear, candy and sprin hold only the latest copy and are
	/// never destroyed, because those copies stay on the dessert.
	/// </summary>
	GameObject cone, bear, candy, glass, hat, sprin;
	/// <summary>
	/// The lock for cone, glasses and hat picks. True lets a new pick start and false drops the
	/// tap. Start sets it to true. A handler sets it to false once its flight is queued, and the
	/// matching completion callback sets it back to true.
	/// </summary>
	bool clr1;
	/// <summary>
	/// Set in the Inspector. BearsS, CandyS, GlassesS, HatS and SprinkS are the five panels that
	/// the *_Select handlers show one at a time. TapToEat is the sprite that Start swaps by system
	/// language.
	/// </summary>
	public GameObject BearsS, CandyS, GlassesS, HatS, SprinkS, TapToEat, EatSound;
	/// <summary>
	/// Holds the GameObject name of the panel that is currently scrolled. Each *_Select handler
	/// writes it, and up2B, up2BDone, down2B and down2BDone pass it to GameObject.Find, so those
	/// four need a panel to have been selected first.
	/// </summary>
	public String nam;
	/// <summary>
	/// Runs once before this component's first Update. It puts the scene into its first stage:
	/// flags cleared, decoration panels and buttons off, Next hidden and the first ad shown.
	/// </summary>
	void Start ()
	{
		// Compares the SystemLanguage enum by its ToString name. A language that matches none of
		// the four names here falls through to the final else branch.
		if (Application.systemLanguage.ToString () == "Chinese") {
			// The sprite id is looked up by name in the collection the sprite already uses, so
			// each TapToEat variant must live in that same collection.
			TapToEat.GetComponent<tk2dSprite> ().SetSprite (
				TapToEat.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("TapToEat-ch")
			);
		} else if (Application.systemLanguage.ToString () == "German") {
			// German gets the TapToEat-gmn sprite, looked up in the same collection as the other
			// variants.
			TapToEat.GetComponent<tk2dSprite> ().SetSprite (
				TapToEat.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("TapToEat-gmn")
			);
		} else if (Application.systemLanguage.ToString () == "Indonesian") {
			// Indonesian gets the TapToEat-ind sprite, looked up in the same collection.
			TapToEat.GetComponent<tk2dSprite> ().SetSprite (
				TapToEat.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("TapToEat-ind")
			);
		} else if (Application.systemLanguage.ToString () == "Thai") {
			// Thai gets the TapToEat-thi sprite, looked up in the same collection.
			TapToEat.GetComponent<tk2dSprite> ().SetSprite (
				TapToEat.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("TapToEat-thi")
			);
		} else {
			TapToEat.GetComponent<tk2dSprite> ().SetSprite (
				TapToEat.GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("TapToEat-ch")
			);
		}

		// GameManager.Instance is shared state outside this component. Every flag that Update and
		// the handlers read is therefore reset here explicitly rather than left to field defaults.
		GameManager.Instance.decora1 = false;
		GameManager.Instance.decora2 = false;
		GameManager.Instance.decora3 = false;
		GameManager.Instance.decora4 = false;
		GameManager.Instance.decora5 = false;
		// Clearing decora_A arms the second block in Update again, so Next can be rebound to
		// next2nd once all five categories are visited.
		GameManager.Instance.decora_A = false;
		// While eat is false, AddMask ignores every call; eatStart sets it to true.
		GameManager.Instance.eat = false;
		// All five decoration panels start hidden. Each *_Select handler later turns on one panel
		// and turns off the other four.
		BearsS.SetActive (false);
		CandyS.SetActive (false);
		GlassesS.SetActive (false);
		HatS.SetActive (false);
		SprinkS.SetActive (false);
		// Eat starts at zero scale, so it is invisible until eatText grows it to full size.
		GameObject.Find ("Eat").transform.localScale = new Vector3 (0, 0, 0);
		// Opens the lock so the first cone pick is accepted.
		clr1 = true;
		// Opens the scroll lock shared by the Con arrows and the panel arrows, so the first scroll
		// tap is accepted.
		GameManager.Instance.b_IsScrollFree = true;
		// Starting at 0 makes the first scoop handler's increment land on 1, so the first scoop
		// used is Cream1 and it drops to local y 0.9.
		GameManager.Instance.iceCream_Select = 0;
		// ice_cone, ice_cream and both_L feed the first block of Update. Next appears once a cone
		// and a scoop have both been picked, and both_L keeps that block from running twice.
		GameManager.Instance.ice_cone = false;
		GameManager.Instance.ice_cream = false;
		GameManager.Instance.both_L = false;
		// DecoBtn1 to DecoBtn5 are switched off here and switched on by next1st, so decoration
		// categories can't be opened during the scoop-and-cone stage.
		for (int i = 1; i <= 5; i++) {
			// The loop covers DecoBtn1 through DecoBtn5 inclusive. GameObject.Find must locate
			// each of them, and it only finds active objects.
			GameObject.Find ("DecoBtn" + i).GetComponent<tk2dButton> ().enabled = false;
		}
		// Next stays disabled until Update sees both a cone and a scoop.
		GameObject.Find ("Next").GetComponent<tk2dButton> ().enabled = false;
		// Alpha 0 makes Next invisible as well as inert, so there is no visible button to tap.
		GameObject.Find ("Next").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Down starts disabled. It becomes usable after the first upB moves Con upward.
		GameObject.Find ("Down").GetComponent<tk2dButton> ().enabled = false;
		// This dim, 60 % alpha tint is the colour every disabled arrow button gets in this class;
		// enabled arrows go back to opaque white.
		GameObject.Find ("Down").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
		// Down22 starts disabled; a *_Select handler turns Up22 on and keeps Down22 off until the
		// panel has been scrolled up.
		GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
		// Moves Dot linearly from where it starts to (0, -3.16) over 10 s. LoopType.loop then
		// snaps it back to the start and repeats for as long as the scene runs.
		iTween.MoveTo (GameObject.Find ("Dot"), iTween.Hash (
					"x", 0f,
					"y", -3.16f,
					"time", 10f,
					"easetype", iTween.EaseType.linear,
					"looptype", iTween.LoopType.loop
		));
		// An interstitial is shown as soon as the scene starts. next1st later calls
		// InitializeAdmobInterstitial.
		TsAdsManager.ShowAdmobInterstitial ();
	}
	/// <summary>
	/// One of four scoop handlers. They differ only in the sprite: cream3 here, cream2, cream1 and
	/// cream4 in cream_2nd to cream_4th. The shared counter picks which Cream object is used and
	/// how high it lands, so the sprite sets the look and the counter sets the slot.
	/// </summary>
	void cream_1st ()
	{
		// The counter is shared by all four scoop handlers. Taps go 1, 2, 3, 4, and a fifth tap
		// reaches 5, which the next check wraps back to 1, re-skinning Cream1 instead of adding a
		// fifth scoop.
		GameManager.Instance.iceCream_Select++;
		// Keeps the counter between 1 and 4, because there are Cream1 to Cream4 objects and four
		// landing heights.
		if (GameManager.Instance.iceCream_Select > 4) {
			GameManager.Instance.iceCream_Select = 1;
		}
		// Starts the squash before the scoop moves. The MoveTo below calls creamSquash again on
		// landing, so the squash-and-settle plays at both ends of the drop.
		creamSquash ();
		// Reparenting under Cone is what makes Cone's child count work as the scoop count read by
		// next1st and by every decoration handler. Reparenting a Cream that is already under Cone,
		// as happens after the wrap, leaves that count unchanged.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).transform.parent = GameObject.Find ("Cone").transform;
		// Replaces the chosen scoop's sprite in place. After the wrap this changes the look of a
		// scoop that is already on the cone.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cream3")
		);
		// Landing heights in Cone's local space are 0.9, 1.35, 1.88 and 2.42 for slots 1 to 4,
		// which are steps of 0.45, 0.53 and 0.54. The x stays at 0.07 for every slot so the stack
		// lines up.
		if (GameManager.Instance.iceCream_Select == 1) {
			// A 0.5 s linear drop. On arrival creamSquash runs again and squashes whichever Cream
			// the counter names at that moment.
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 0.9f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 2 lands at local y 1.35, 0.45 above slot 1.
		if (GameManager.Instance.iceCream_Select == 2) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.35f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 3 lands at local y 1.88.
		if (GameManager.Instance.iceCream_Select == 3) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.88f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 4, the top slot, lands at local y 2.42. The wrap keeps the counter from going past
		// it.
		if (GameManager.Instance.iceCream_Select == 4) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 2.42f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// The sparkle coroutine waits 0.55 s, so it fires just after the 0.5 s drop has landed.
		StartCoroutine (task ());
		Debug.Log ("ST");
		// Update turns Next on once this flag and ice_cone are both true.
		GameManager.Instance.ice_cream = true;
	}

	/// <summary>
	/// Waits 0.55 s, then plays the StarPar1 particle system and the TaskCompSound audio. Each
	/// StartCoroutine call runs its own copy, so quick repeated taps queue several delayed
	/// sparkles.
	/// </summary>
	IEnumerator task(){
		// 0.55 s is 0.05 s longer than the 0.5 s drops and scale tweens that start this coroutine,
		// so the effect follows the landing rather than the tap.
		yield return new WaitForSeconds (0.55f);
		// StarPar1 is found by name when the coroutine resumes, so it must be active at that
		// moment for GameObject.Find to return it.
		GameObject.Find ("StarPar1").GetComponent<ParticleSystem> ().Play ();
		// TaskCompSound is the completion sound, played on the same frame as the particles.
		GameObject.Find ("TaskCompSound").GetComponent<AudioSource> ().Play ();


	}

	/// <summary>
	/// Squash: scale to (1.1, 0.8159615) in 0.05 s, then creamSettle springs it back. It reads
	/// iceCream_Select when it runs, not when it was queued. So a landing callback that fires after
	/// another scoop tap squashes the newer scoop, not the one that landed.
	/// </summary>
	void creamSquash ()
	{
		// Squashes to 1.1 wide by about 0.816 high in 0.05 s. That is almost instant, so the
		// settle that follows carries most of the visible motion.
		iTween.ScaleTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
			"x", 1.1f,
			"y", 0.8159615f,
			"time", 0.05f,
			"easetype", iTween.EaseType.linear,
			"oncomplete", "creamSettle",
				"oncompletetarget", gameObject
		));
	
	}

	/// <summary>
	/// Second half of the squash: called by creamSquash's scale tween when it finishes.
	/// </summary>
	void creamSettle ()
	{
		// Scales back to (1, 1) over 0.5 s with easeOutElastic, which overshoots and wobbles
		// before resting. Like creamSquash, it looks up the Cream named by the current counter
		// value.
		iTween.ScaleTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
			"x", 1f,
			"y", 1f,
			"time", 0.5f,
			"easetype", iTween.EaseType.easeOutElastic
		));
	}

	/// <summary>
	/// Same as cream_1st except the scoop gets the cream2 sprite.
	/// </summary>
	void cream_2nd ()
	{
		// Shares the counter with the other three scoop handlers, so the slot depends on how many
		// scoop taps came before, not on which handler is tapped.
		GameManager.Instance.iceCream_Select++;
		if (GameManager.Instance.iceCream_Select > 4) {
			GameManager.Instance.iceCream_Select = 1;
		}
		// The squash starts before the counter's Cream is reparented or moved. The same squash
		// runs again when the drop finishes.
		creamSquash ();
		// Puts the scoop under Cone so it counts toward Cone's child count.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).transform.parent = GameObject.Find ("Cone").transform;
		// The cream2 sprite is what sets this handler apart from the other three.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cream2")
		);
		// Slot 1 again lands at local (0.07, 0.9) and squashes on arrival.
		if (GameManager.Instance.iceCream_Select == 1) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 0.9f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 2 lands at local y 1.35.
		if (GameManager.Instance.iceCream_Select == 2) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.35f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 3 lands at local y 1.88.
		if (GameManager.Instance.iceCream_Select == 3) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.88f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 4 lands at local y 2.42.
		if (GameManager.Instance.iceCream_Select == 4) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 2.42f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Sparkle and sound follow 0.55 s later.
		StartCoroutine (task ());
		// Marks that a scoop has been picked for Update's first check.
		GameManager.Instance.ice_cream = true;
	}


	/// <summary>
	/// Same as cream_1st except the scoop gets the cream1 sprite.
	/// </summary>
	void cream_3rd ()
	{
		// Advances the shared counter from 1 to 4, wrapping a fifth tap back to 1.
		GameManager.Instance.iceCream_Select++;
		if (GameManager.Instance.iceCream_Select > 4) {
			GameManager.Instance.iceCream_Select = 1;
		}
		creamSquash ();
		// Reparenting under Cone raises Cone's child count only when this Cream was not already
		// there.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).transform.parent = GameObject.Find ("Cone").transform;
		// The cream1 sprite is what sets this handler apart.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cream1")
		);
		// Slot heights match the other scoop handlers, so a mixed set of taps still stacks evenly.
		if (GameManager.Instance.iceCream_Select == 1) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 0.9f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 2 lands at local y 1.35.
		if (GameManager.Instance.iceCream_Select == 2) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.35f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 3 lands at local y 1.88.
		if (GameManager.Instance.iceCream_Select == 3) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.88f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 4 lands at local y 2.42.
		if (GameManager.Instance.iceCream_Select == 4) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 2.42f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Starts the delayed sparkle.
		StartCoroutine (task ());
		// Flags that a scoop has been picked.
		GameManager.Instance.ice_cream = true;
	}

	/// <summary>
	/// Same as cream_1st except the scoop gets the cream4 sprite.
	/// </summary>
	void cream_4th ()
	{
		// Uses the same shared counter and the same wrap from 5 back to 1.
		GameManager.Instance.iceCream_Select++;
		if (GameManager.Instance.iceCream_Select > 4) {
			GameManager.Instance.iceCream_Select = 1;
		}
		creamSquash ();
		// Moves the scoop under Cone before its drop starts, so the local target below is read in
		// Cone's space.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).transform.parent = GameObject.Find ("Cone").transform;
		// The cream4 sprite is what sets this handler apart.
		GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select).GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cream4")
		);
		// Slot 1 lands at local y 0.9.
		if (GameManager.Instance.iceCream_Select == 1) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 0.9f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 2 lands at local y 1.35.
		if (GameManager.Instance.iceCream_Select == 2) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.35f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 3 lands at local y 1.88.
		if (GameManager.Instance.iceCream_Select == 3) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 1.88f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Slot 4 lands at local y 2.42.
		if (GameManager.Instance.iceCream_Select == 4) {
			iTween.MoveTo (GameObject.Find ("Cream" + GameManager.Instance.iceCream_Select), iTween.Hash (
					"x", 0.07f,
					"y", 2.42f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "creamSquash",
				"oncompletetarget", gameObject
			));
		}
		// Starts the delayed sparkle.
		StartCoroutine (task ());
		// Flags that a scoop has been picked.
		GameManager.Instance.ice_cream = true;
	}

	/// <summary>
	/// Moves Con up by one world unit for each accepted tap, with the bounds checked in upBDone.
	/// </summary>
	void upB ()
	{
		// b_IsScrollFree is the single scroll lock shared by this pair and the Up22/Down22 pair.
		// Closing it here blocks every scroll until upBDone reopens it.
		if (GameManager.Instance.b_IsScrollFree) {
			// The target is Con's world y at tap time plus 1. Because the lock rejects taps until
			// the previous move ends, each move starts from a resting stop, so the stops sit
			// exactly 1 apart.
			iTween.MoveTo (GameObject.Find ("Con"), iTween.Hash (
						"y", GameObject.Find ("Con").transform.position.y + 1.0f,
						"time", 0.5f,
						"easetype", iTween.EaseType.easeOutElastic,
						"oncomplete", "upBDone",
						"oncompletetarget", gameObject
			));
			// Down turns on as soon as Con starts moving up, because there is now room to go back
			// down.
			GameObject.Find ("Down").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			// The button is enabled after its colour is set to opaque white, so it looks live on
			// the same frame it starts working.
			GameObject.Find ("Down").GetComponent<tk2dButton> ().enabled = true;
			GameManager.Instance.b_IsScrollFree = false;
		}
	}


	/// <summary>
	/// Callback for upB's move. It frees the scroll lock and greys out Up at the top bound.
	/// </summary>
	void upBDone ()
	{
		// The lock is freed before the bound check, so the next scroll tap is accepted whatever
		// the check decides.
		GameManager.Instance.b_IsScrollFree = true;
		// World y 6 is the upper bound. For example, from y 5 a tap moves Con to 6, this test
		// passes and Up is disabled; from y 4 the move ends at 5 and Up stays active.
		if (GameObject.Find ("Con").transform.position.y >= 6) {
			Debug.Log ("nextBtn");
			// Disabling the button is what stops further upward moves; the colour change only
			// shows it.
			GameObject.Find ("Up").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Up").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
			// Down is set opaque and enabled again so the way back stays open at the top bound.
			GameObject.Find ("Down").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Down").GetComponent<tk2dButton> ().enabled = true;
		}
	}


	/// <summary>
	/// Moves Con down by one world unit for each accepted tap, with the bounds checked in
	/// downBDone.
	/// </summary>
	void downB ()
	{
		if (GameManager.Instance.b_IsScrollFree) {
			// Target is the current world y minus 1, reached in 0.5 s with the same elastic ease
			// as upB.
			iTween.MoveTo (GameObject.Find ("Con"), iTween.Hash (
						"y", GameObject.Find ("Con").transform.position.y - 1.0f,
						"time", 0.5f,
						"easetype", iTween.EaseType.easeOutElastic,
						"oncomplete", "downBDone",
						"oncompletetarget", gameObject
			));
			// Moving down leaves room above, so Up is restored right away.
			GameObject.Find ("Up").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Up").GetComponent<tk2dButton> ().enabled = true;
			// Closes the shared scroll lock until downBDone runs.
			GameManager.Instance.b_IsScrollFree = false;
		}
	}


	/// <summary>
	/// Callback for downB's move. It frees the scroll lock and greys out Down at the bottom bound.
	/// </summary>
	void downBDone ()
	{
		GameManager.Instance.b_IsScrollFree = true;
		// World y 1 is the lower bound. For example, from y 2 a tap lands Con at 1, this test
		// passes and Down is disabled; from 3 it lands at 2 and Down stays usable.
		if (GameObject.Find ("Con").transform.position.y <= 1) {
			Debug.Log ("BackBtn");
			// Disables Down and tints it dim at the bottom bound.
			GameObject.Find ("Down").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Down").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
			// Up is made opaque and enabled so the player can scroll back up from the bottom.
			GameObject.Find ("Up").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Up").GetComponent<tk2dButton> ().enabled = true;
		}
	}

	/// <summary>
	/// Cone handler. ice_cone is set on every tap, even one the clr1 lock drops. A copy of Cone1Btn
	/// grows and flies to Cone; when its scale tween ends, cone1Done swaps the Cone sprite and removes
	/// the copy.
	/// </summary>
	void cone1B ()
	{
		// Raising the flag here, before the lock test, means Update treats a cone as chosen from
		// the first tap on any cone button.
		GameManager.Instance.ice_cone = true;
		Debug.Log ("1");
		// While another cone, glasses or hat flight is running, the tap is dropped and nothing is
		// spawned.
		if (clr1) {	
			// Clones the tapped button at its own x and y with z forced to 0 and no rotation, so
			// the copy appears to lift off the button.
			cone = Instantiate (GameObject.Find ("Cone1Btn"), new Vector3 (
				            GameObject.Find ("Cone1Btn").transform.position.x,
				            GameObject.Find ("Cone1Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// The copy lives under Decoration while it flies; cone1Done destroys it one second
			// later.
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// The completion callback sits on the scale tween. That tween ends after its 0.5 s
			// delay plus 0.5 s run, so cone1Done fires 1 s after the tap.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone1Done",
				"oncompletetarget", gameObject
			));
			// No time is given, so this move runs for iTween's default duration. Its target is
			// read from Cone's position at tap time.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Locks cones, glasses and hats until cone1Done runs.
			clr1 = false;
		}
	}


	/// <summary>
	/// Reopens the lock, shows the chosen cone on Cone and removes the flying copy held in cone.
	/// Setting cone's target before clearing it here relies on only one copy existing at a time.
	/// </summary>
	void cone1Done ()
	{
		// Reopens the lock first, so a cone, glasses or hat tap in the same frame after this
		// callback is accepted.
		clr1 = true;
		// The real Cone object takes the chosen look. The flying copy was only the animation.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone1")
		);
		// Destroys the copy held in cone, which is the one this flight created because the lock
		// allowed no second flight.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone2Btn. cone2Done completes it with sprite "cone8".
	/// </summary>
	void cone2B ()
	{
		// Raised on every tap, before the lock test, just as in cone1B.
		GameManager.Instance.ice_cone = true;
		// Drops the tap while another cone, glasses or hat flight holds the lock.
		if (clr1) {
			// The copy starts at Cone2Btn's own position with z 0.
			cone = Instantiate (GameObject.Find ("Cone2Btn"), new Vector3 (
				            GameObject.Find ("Cone2Btn").transform.position.x,
				            GameObject.Find ("Cone2Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// Parenting matches cone1B, so the copy is removed by cone2Done.
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// The callback fires after the 0.5 s delay plus the 0.5 s grow, one second after the
			// tap.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone2Done",
				"oncompletetarget", gameObject
			));
			// Flies toward Cone for iTween's default duration.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Closes the lock until cone2Done.
			clr1 = false;
		}
	}

	void cone2Done ()
	{
		// Reopens the lock before swapping the sprite.
		clr1 = true;
		// Cone2Btn's flight ends by showing cone8 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone8")
		);
		// Removes this flight's copy.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone3Btn. cone3Done completes it with sprite "cone2".
	/// </summary>
	void cone3B ()
	{
		// Counts as a cone pick for Update even if the lock drops the tap.
		GameManager.Instance.ice_cone = true;
		// Accepts the tap only while no flight holds the lock.
		if (clr1) {
			// Copies Cone3Btn at its x and y, z 0.
			cone = Instantiate (GameObject.Find ("Cone3Btn"), new Vector3 (
				            GameObject.Find ("Cone3Btn").transform.position.x,
				            GameObject.Find ("Cone3Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// One-second path to cone3Done: 0.5 s wait, then 0.5 s of growth to scale 1.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone3Done",
				"oncompletetarget", gameObject
			));
			// Flies toward Cone's position as read at tap time.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Blocks cones, glasses and hats until cone3Done.
			clr1 = false;
		}
	}

	void cone3Done ()
	{
		// Reopens the shared lock.
		clr1 = true;
		// Cone3Btn's flight ends by showing cone2 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone2")
		);
		// Removes the flying copy.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone4Btn. cone4Done completes it with sprite "cone5".
	/// </summary>
	void cone4B ()
	{
		// Marks a cone as picked before the lock test.
		GameManager.Instance.ice_cone = true;
		// The lock check keeps at most one flying copy referenced by cone.
		if (clr1) {
			// Copies Cone4Btn at its on-screen spot.
			cone = Instantiate (GameObject.Find ("Cone4Btn"), new Vector3 (
				            GameObject.Find ("Cone4Btn").transform.position.x,
				            GameObject.Find ("Cone4Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// cone4Done is due one second after the tap.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone4Done",
				"oncompletetarget", gameObject
			));
			// Moves the copy toward Cone over iTween's default duration.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Holds the lock until cone4Done.
			clr1 = false;
		}
	}

	void cone4Done ()
	{
		// Releases the lock taken by cone4B.
		clr1 = true;
		// Cone4Btn's flight ends by showing cone5 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone5")
		);
		// Destroys the copy.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone5Btn. cone5Done completes it with sprite "cone9".
	/// </summary>
	void cone5B ()
	{
		// Flags the cone pick before the lock test.
		GameManager.Instance.ice_cone = true;
		// Ignores the tap while a flight is in progress.
		if (clr1) {
			// Copies Cone5Btn at its x and y with z 0.
			cone = Instantiate (GameObject.Find ("Cone5Btn"), new Vector3 (
				            GameObject.Find ("Cone5Btn").transform.position.x,
				            GameObject.Find ("Cone5Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// Grows to scale 1 after a 0.5 s delay; cone5Done runs when the growth ends.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone5Done",
				"oncompletetarget", gameObject
			));
			// Heads for Cone's position.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Holds the lock until cone5Done.
			clr1 = false;
		}
	}

	void cone5Done ()
	{
		// Releases the lock.
		clr1 = true;
		// Cone5Btn's flight ends by showing cone9 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone9")
		);
		// Destroys the copy.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone6Btn. cone6Done completes it with sprite "cone6".
	/// </summary>
	void cone6B ()
	{
		// Flags the cone pick even if the tap is dropped.
		GameManager.Instance.ice_cone = true;
		// Accepts the tap only while the lock is open.
		if (clr1) {
			// Copies Cone6Btn where it sits.
			cone = Instantiate (GameObject.Find ("Cone6Btn"), new Vector3 (
				            GameObject.Find ("Cone6Btn").transform.position.x,
				            GameObject.Find ("Cone6Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// Callback cone6Done arrives one second after the tap.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone6Done",
				"oncompletetarget", gameObject
			));
			// Flies toward Cone.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Holds the lock until cone6Done.
			clr1 = false;
		}
	}

	void cone6Done ()
	{
		// Releases the lock.
		clr1 = true;
		// Cone6Btn's flight ends by showing cone6 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone6")
		);
		// Destroys the copy.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone7Btn. cone7Done completes it with sprite "cone7".
	/// </summary>
	void cone7B ()
	{
		// Flags the cone pick.
		GameManager.Instance.ice_cone = true;
		// Drops the tap while another flight holds the lock.
		if (clr1) {
			// Copies Cone7Btn at its x and y.
			cone = Instantiate (GameObject.Find ("Cone7Btn"), new Vector3 (
				            GameObject.Find ("Cone7Btn").transform.position.x,
				            GameObject.Find ("Cone7Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// cone7Done runs when this scale tween ends, after 0.5 s of delay and 0.5 s of growth.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone7Done",
				"oncompletetarget", gameObject
			));
			// Moves the copy toward Cone.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Holds the lock until cone7Done.
			clr1 = false;
		}
	}

	void cone7Done ()
	{
		// Releases the lock.
		clr1 = true;
		// Cone7Btn's flight ends by showing cone7 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone7")
		);
		// Destroys the copy.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone8Btn. cone8Done completes it with sprite "cone3".
	/// </summary>
	void cone8B ()
	{
		// Flags the cone pick.
		GameManager.Instance.ice_cone = true;
		// Proceeds only with the lock open.
		if (clr1) {
			// Copies Cone8Btn at its x and y, z 0.
			cone = Instantiate (GameObject.Find ("Cone8Btn"), new Vector3 (
				            GameObject.Find ("Cone8Btn").transform.position.x,
				            GameObject.Find ("Cone8Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// One second until cone8Done.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone8Done",
				"oncompletetarget", gameObject
			));
			// Flies toward Cone over the default duration.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Holds the lock until cone8Done.
			clr1 = false;
		}
	}

	void cone8Done ()
	{
		// Releases the lock.
		clr1 = true;
		// Cone8Btn's flight ends by showing cone3 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone3")
		);
		// Destroys the copy.
		Destroy (cone);
	}

	/// <summary>
	/// Same as cone1B for Cone9Btn. cone9Done completes it with sprite "cone4".
	/// </summary>
	void cone9B ()
	{
		// Flags the cone pick.
		GameManager.Instance.ice_cone = true;
		// Proceeds only with the lock open.
		if (clr1) {
			// Copies Cone9Btn at its position.
			cone = Instantiate (GameObject.Find ("Cone9Btn"), new Vector3 (
				            GameObject.Find ("Cone9Btn").transform.position.x,
				            GameObject.Find ("Cone9Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			cone.transform.parent = GameObject.Find ("Decoration").transform;
			// cone9Done is due one second after the tap.
			iTween.ScaleTo (cone, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "cone9Done",
				"oncompletetarget", gameObject
			));
			// Flies toward Cone.
			iTween.MoveTo (cone, iTween.Hash (
					"x", GameObject.Find ("Cone").transform.position.x,
					"y", GameObject.Find ("Cone").transform.position.y,
					"islocal", true,
					"easetype", iTween.EaseType.linear
			));
			// Holds the lock until cone9Done.
			clr1 = false;
		}
	}

	void cone9Done ()
	{
		// Releases the lock.
		clr1 = true;
		// Cone9Btn's flight ends by showing cone4 on Cone.
		GameObject.Find ("Cone").GetComponent<tk2dSprite> ().SetSprite (
			GameObject.Find ("Cone").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("cone4")
		);
		// Destroys the last cone copy; the Cone sprite keeps the chosen look.
		Destroy (cone);
	}

	/// <summary>
	/// First Next handler. It closes the scoop-and-cone stage, opens the five decoration category
	/// buttons and swaps the dialog boxes. Update later rebinds the same Next button to next2nd.
	/// </summary>
	void next1st ()
	{
		// Plays the NiceWork audio the moment Next is pressed.
		GameObject.Find ("NiceWork").GetComponent<AudioSource> ().Play ();
		// Disables Next at once so a second tap can't rerun this stage change. both_L stays true,
		// so Update's first block won't turn it back on.
		GameObject.Find ("Next").GetComponent<tk2dButton> ().enabled = false;
		// Alpha 0 hides Next until Update's second block shows it for the final stage.
		GameObject.Find ("Next").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// Turns on DecoBtn1 to DecoBtn5, which Start switched off.
		for (int i = 1; i <= 5; i++) {
			GameObject.Find ("DecoBtn" + i).GetComponent<tk2dButton> ().enabled = true;
		}
		// Cone's child count is the number of scoops reparented under it. Only the one-scoop case
		// writes the four GameManager values below; with 2, 3 or 4 scoops they are left as they
		// were.
		if (GameObject.Find ("Cone").transform.childCount == 1) {
			Debug.Log ("1 Cream Hai");
			// Sets the first of the four shared C1_V values that GameManager holds for the
			// one-scoop case.
			GameManager.Instance.C1_V1 = -0.818f;
			GameManager.Instance.C1_V2 = 0.196f;
			GameManager.Instance.C1_V3 = 0.591f;
			GameManager.Instance.C1_V4 = 1.061f;
		}
		if (GameObject.Find ("Cone").transform.childCount == 2) {
			Debug.Log ("2 Cream Hai");
		}
		if (GameObject.Find ("Cone").transform.childCount == 3) {
			Debug.Log ("3 Cream Hai");
		}
		if (GameObject.Find ("Cone").transform.childCount == 4) {
			Debug.Log ("4 Cream Hai");
		}

		// DialogBox1 slides to local x -6.55 and DialogBox11 to 7.21 over 0.5 s. next2nd later
		// sends DialogBox2 and DialogBox22 to these same x values.
		iTween.MoveTo (GameObject.Find ("DialogBox1"), iTween.Hash (
					"x", -6.55f,
					"y", 0.5275519f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear
		));
		// DialogBox11 leaves toward local x 7.21 at the same time as DialogBox1.
		iTween.MoveTo (GameObject.Find ("DialogBox11"), iTween.Hash (
					"x", 7.21f,
					"y", 0.5275519f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear
		));
		// The second pair waits 1 s, so it arrives after the first pair has finished its 0.5 s
		// exit: DialogBox2 at local x about -3.54 and DialogBox22 at 3.57, both at y 0.5275519.
		iTween.MoveTo (GameObject.Find ("DialogBox2"), iTween.Hash (
					"x", -3.543615f,
					"y", 0.5275519f,
					"time", 0.5f,
					"islocal", true,
					"delay", 1f,
					"easetype", iTween.EaseType.linear
		));
		// DialogBox22 uses the same 1 s delay as DialogBox2, so the pair moves together.
		iTween.MoveTo (GameObject.Find ("DialogBox22"), iTween.Hash (
					"x", 3.57f,
					"y", 0.5275519f,
					"time", 0.5f,
					"islocal", true,
					"delay", 1f,
					"easetype", iTween.EaseType.linear
		));
		// Calls the interstitial setup at the end of this stage change.
		TsAdsManager.InitializeAdmobInterstitial ();
	}

	/// <summary>
	/// Opens the bear panel: marks the category as visited, shows only BearsS and points the panel
	/// scroll at the Bears object.
	/// </summary>
	void bear_Select ()
	{
		// One of the five flags that Update needs all true before it rebinds Next to next2nd.
		// Opening the category is enough; no bear has to be placed.
		GameManager.Instance.decora1 = true;
		// Shows only BearsS, so a single decoration panel is visible at a time.
		BearsS.SetActive (true);
		CandyS.SetActive (false);
		GlassesS.SetActive (false);
		HatS.SetActive (false);
		SprinkS.SetActive (false);
		// Names the scroll target for up2B and down2B, which look it up with GameObject.Find on
		// every tap.
		nam = "Bears";
		// A freshly shown panel can scroll up, so Up22 is enabled and set opaque.
		GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Resets the panel to local (0, 0, 0), so each time the category is opened it starts from
		// the same place whatever scroll was left from before.
		BearsS.transform.localPosition = new Vector3 (0, 0, 0);
		// Down22 is disabled at the reset position, matching the way down2BDone treats the bottom
		// bound.
		GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
	}

	/// <summary>
	/// Same steps as bear_Select, for the candy panel.
	/// </summary>
	void candy_Select ()
	{
		// Records that the candy category was opened.
		GameManager.Instance.decora2 = true;
		BearsS.SetActive (false);
		// Shows only CandyS.
		CandyS.SetActive (true);
		GlassesS.SetActive (false);
		HatS.SetActive (false);
		SprinkS.SetActive (false);
		// up2B and down2B now scroll the object named Candys.
		nam = "Candys";
		// Enables Up22 for the newly shown panel.
		GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Starts CandyS at its local origin.
		CandyS.transform.localPosition = new Vector3 (0, 0, 0);
		// Greys out Down22 at the start position.
		GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
	}

	/// <summary>
	/// Same steps as bear_Select, for the glasses panel.
	/// </summary>
	void glasses_Select ()
	{
		// Records that the glasses category was opened.
		GameManager.Instance.decora3 = true;
		BearsS.SetActive (false);
		CandyS.SetActive (false);
		// Shows only GlassesS.
		GlassesS.SetActive (true);
		HatS.SetActive (false);
		SprinkS.SetActive (false);
		// up2B and down2B now scroll the object named Glasses.
		nam = "Glasses";
		// Enables Up22.
		GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Starts GlassesS at its local origin.
		GlassesS.transform.localPosition = new Vector3 (0, 0, 0);
		// Greys out Down22.
		GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
	}

	/// <summary>
	/// Same steps as bear_Select, for the hat panel.
	/// </summary>
	void hat_Select ()
	{
		// Records that the hat category was opened.
		GameManager.Instance.decora4 = true;
		BearsS.SetActive (false);
		CandyS.SetActive (false);
		GlassesS.SetActive (false);
		// Shows only HatS.
		HatS.SetActive (true);
		SprinkS.SetActive (false);
		// up2B and down2B now scroll the object named Hats.
		nam = "Hats";
		// Enables Up22.
		GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Starts HatS at its local origin.
		HatS.transform.localPosition = new Vector3 (0, 0, 0);
		// Greys out Down22.
		GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
	}

	/// <summary>
	/// Same steps as bear_Select, for the sprinkle panel.
	/// </summary>
	void sprink_Select ()
	{
		// Records that the sprinkle category was opened. With the other four already true,
		// Update's next frame shows Next bound to next2nd.
		GameManager.Instance.decora5 = true;
		BearsS.SetActive (false);
		CandyS.SetActive (false);
		GlassesS.SetActive (false);
		HatS.SetActive (false);
		// Shows only SprinkS.
		SprinkS.SetActive (true);
		// up2B and down2B now scroll the object named Sprinks.
		nam = "Sprinks";
		// Enables Up22.
		GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = true;
		GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
		// Starts SprinkS at its local origin.
		SprinkS.transform.localPosition = new Vector3 (0, 0, 0);
		// Greys out Down22.
		GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = false;
		GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
	}

	/// <summary>
	/// Moves the panel named in nam up by one world unit, with the bounds checked in up2BDone.
	/// </summary>
	void up2B ()
	{
		// Shares b_IsScrollFree with the Con scroll, so neither can move while the other is moving.
		if (GameManager.Instance.b_IsScrollFree) {
			// The panel is found by name twice, once to move it and once to read its world y, and
			// both lookups need the panel to be active.
			iTween.MoveTo (GameObject.Find (nam), iTween.Hash (
						"y", GameObject.Find (nam).transform.position.y + 1.0f,
						"time", 0.5f,
						"easetype", iTween.EaseType.easeOutElastic,
						"oncomplete", "up2BDone",
						"oncompletetarget", gameObject
			));
			// Moving up leaves room below, so Down22 is made opaque and enabled.
			GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = true;
			// Holds the shared lock until up2BDone runs, which also blocks the Con arrows.
			GameManager.Instance.b_IsScrollFree = false;
		}
	}


	/// <summary>
	/// Callback for up2B. It frees the shared lock and disables Up22 at the top bound.
	/// </summary>
	void up2BDone ()
	{
		// Frees the lock before the bound test.
		GameManager.Instance.b_IsScrollFree = true;
		// The bound is world y 6, the same as for Con. From y 5 a tap lands at 6 and Up22 is
		// turned off.
		if (GameObject.Find (nam).transform.position.y >= 6) {
			Debug.Log ("nextBtn");
			// Stops further upward scrolling of the panel.
			GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
			// Down22 stays enabled at the top bound so the panel can return.
			GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = true;
		}
	}


	/// <summary>
	/// Moves the named panel down by one world unit, with the bounds checked in down2BDone.
	/// </summary>
	void down2B ()
	{
		// Ignored while either scroll pair is moving.
		if (GameManager.Instance.b_IsScrollFree) {
			// The target is the panel's world y at tap time minus 1.
			iTween.MoveTo (GameObject.Find (nam), iTween.Hash (
						"y", GameObject.Find (nam).transform.position.y - 1.0f,
						"time", 0.5f,
						"easetype", iTween.EaseType.easeOutElastic,
						"oncomplete", "down2BDone",
						"oncompletetarget", gameObject
			));
			// Up22 becomes usable as soon as the panel moves down.
			GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = true;
			// Holds the lock until down2BDone.
			GameManager.Instance.b_IsScrollFree = false;
		}
	}


	/// <summary>
	/// Callback for down2B. It frees the lock and disables Down22 at the bottom bound.
	/// </summary>
	void down2BDone ()
	{
		// Frees the shared lock.
		GameManager.Instance.b_IsScrollFree = true;
		// The bottom bound is world y 1. A move that ends at 1 or lower greys out Down22 and
		// restores Up22.
		if (GameObject.Find (nam).transform.position.y <= 1) {
			Debug.Log ("BackBtn");
			// Disables Down22 and tints it at the lower bound.
			GameObject.Find ("Down22").GetComponent<tk2dButton> ().enabled = false;
			GameObject.Find ("Down22").GetComponent<tk2dSprite> ().color = new Color (77.0f / 255, 45.0f / 255, 45.0f / 255, 0.6f);
			// Keeps Up22 usable at the lower bound.
			GameObject.Find ("Up22").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			GameObject.Find ("Up22").GetComponent<tk2dButton> ().enabled = true;
		}
	}

	/// <summary>
	/// Adds one bear for each call with num from 1 to 9; any other num does nothing. No lock
	/// applies, so repeated taps pile up copies on the dessert.
	/// </summary>
	void bearB (int num)
	{
		// Each of the nine branches differs only in which BearNBtn is cloned; the completion
		// callback gets num back so it can find the same button.
		if (num == 1) {
			// Clones the tapped bear button at its own x and y, z 0, no rotation.
			bear = Instantiate (GameObject.Find ("Bear1Btn"), new Vector3 (
				          GameObject.Find ("Bear1Btn").transform.position.x,
				          GameObject.Find ("Bear1Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// Bears sit under Decoration rather than Cone, so they don't change Cone's child count
			// or the scoop-based ranges used for later taps.
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			// Stripping the button leaves the placed bear unable to trigger bearB when tapped.
			// Destroy takes effect at the end of the frame.
			Destroy (bear.GetComponent<tk2dButton> ());
			// The collider goes too, so the copy no longer receives touches.
			Destroy (bear.GetComponent<BoxCollider> ());
			// Shrinks to half size over 0.5 s after a 0.5 s delay. bearDone receives num through
			// oncompleteparams and fires 1 s after the tap.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// With one scoop, the bear lands at a random local x between -0.57 and 0.386 and a
			// random y between 0.19 and 1.223. It is written UnityEngine.Random because the using
			// System directive would otherwise make Random ambiguous.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				// Random.Range is drawn fresh for x and y on every tap, so copies scatter. The
				// move uses iTween's default duration.
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				// With two scoops the y ceiling rises to 1.62, so a bear can land on the second
				// scoop too.
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				// With three scoops the y ceiling is 2.21.
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				// With four scoops the y ceiling is 2.76. A child count of 0 or above 4 starts no
				// move, and the copy still shrinks where it spawned.
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 2 follows the same spawn, shrink and scatter steps with Bear2Btn.
		if (num == 2) {
			// Clones Bear2Btn at its on-screen position.
			bear = Instantiate (GameObject.Find ("Bear2Btn"), new Vector3 (
				          GameObject.Find ("Bear2Btn").transform.position.x,
				          GameObject.Find ("Bear2Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// Parents the copy under Decoration.
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			// Strips the copy's button and collider.
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// Shrinks to 0.5 over 0.5 s after a 0.5 s wait, then bearDone(2).
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Random landing spot; the y ceiling goes 1.223, 1.62, 2.21 or 2.76 for 1 to 4 scoops.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 3 uses Bear3Btn.
		if (num == 3) {
			// Clones Bear3Btn.
			bear = Instantiate (GameObject.Find ("Bear3Btn"), new Vector3 (
				          GameObject.Find ("Bear3Btn").transform.position.x,
				          GameObject.Find ("Bear3Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// bearDone receives 3 one second after the tap.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Scatters over the scoop height range, as for bear 1.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 4 uses Bear4Btn.
		if (num == 4) {
			// Clones Bear4Btn.
			bear = Instantiate (GameObject.Find ("Bear4Btn"), new Vector3 (
				          GameObject.Find ("Bear4Btn").transform.position.x,
				          GameObject.Find ("Bear4Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// bearDone(4) follows the 0.5 s delay and 0.5 s shrink.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Random spot with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 5 uses Bear5Btn.
		if (num == 5) {
			// Clones Bear5Btn.
			bear = Instantiate (GameObject.Find ("Bear5Btn"), new Vector3 (
				          GameObject.Find ("Bear5Btn").transform.position.x,
				          GameObject.Find ("Bear5Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// bearDone(5) after one second.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Scatters within x -0.57 to 0.386.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 6 uses Bear6Btn.
		if (num == 6) {
			// Clones Bear6Btn.
			bear = Instantiate (GameObject.Find ("Bear6Btn"), new Vector3 (
				          GameObject.Find ("Bear6Btn").transform.position.x,
				          GameObject.Find ("Bear6Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// bearDone(6) after one second.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Scatters, with the y ceiling set by scoop count.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 7 uses Bear7Btn.
		if (num == 7) {
			// Clones Bear7Btn.
			bear = Instantiate (GameObject.Find ("Bear7Btn"), new Vector3 (
				          GameObject.Find ("Bear7Btn").transform.position.x,
				          GameObject.Find ("Bear7Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// bearDone(7) after one second.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Scatters over the stack.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 8 uses Bear8Btn.
		if (num == 8) {
			// Clones Bear8Btn.
			bear = Instantiate (GameObject.Find ("Bear8Btn"), new Vector3 (
				          GameObject.Find ("Bear8Btn").transform.position.x,
				          GameObject.Find ("Bear8Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// bearDone(8) after one second.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Scatters over the stack.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Bear 9, the last bear branch, uses Bear9Btn.
		if (num == 9) {
			// Clones Bear9Btn.
			bear = Instantiate (GameObject.Find ("Bear9Btn"), new Vector3 (
				          GameObject.Find ("Bear9Btn").transform.position.x,
				          GameObject.Find ("Bear9Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			bear.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (bear.GetComponent<tk2dButton> ());
			Destroy (bear.GetComponent<BoxCollider> ());
			// bearDone(9) after one second.
			iTween.ScaleTo (bear, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "bearDone",
					"oncompleteparams", num,
					"oncompletetarget", gameObject
			));
			// Scatters over the stack; the 2, 3 and 4 scoop cases below raise the y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (bear, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
	}


	/// <summary>
	/// Completion for bears. Sets the source button Bear&lt;num&gt;Btn to sprite bear&lt;num&gt;
	/// and starts the sparkle. The placed copy is left as it is.
	/// </summary>
	void bearDone (int num)
	{
		// Each branch re-applies the bearN sprite to the button of the same number; a num outside
		// 1 to 9 changes no sprite but still starts the sparkle.
		if (num == 1) {
			GameObject.Find ("Bear1Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear1Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear1")
			);
		}
		if (num == 2) {
			GameObject.Find ("Bear2Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear2Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear2")
			);
		}
		if (num == 3) {
			GameObject.Find ("Bear3Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear3Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear3")
			);
		}
		if (num == 4) {
			GameObject.Find ("Bear4Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear4Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear4")
			);
		}
		if (num == 5) {
			GameObject.Find ("Bear5Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear5Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear5")
			);
		}
		if (num == 6) {
			GameObject.Find ("Bear6Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear6Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear6")
			);
		}
		if (num == 7) {
			GameObject.Find ("Bear7Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear7Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear7")
			);
		}
		if (num == 8) {
			GameObject.Find ("Bear8Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear8Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear8")
			);
		}
		if (num == 9) {
			GameObject.Find ("Bear9Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Bear9Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("bear9")
			);
		}
		// Starts the 0.55 s delayed sparkle, which lands about 1.55 s after the original tap.
		StartCoroutine (B_task ());
	}

	/// <summary>
	/// Same timing and effects as task; the bear, candy, glasses, hat and sprinkle callbacks start
	/// this one.
	/// </summary>
	IEnumerator B_task(){
		// 0.55 s after the completion callback, not after the tap.
		yield return new WaitForSeconds (0.55f);
		// StarPar1 must be active for GameObject.Find to return it when this resumes.
		GameObject.Find ("StarPar1").GetComponent<ParticleSystem> ().Play ();
		// Plays the completion sound together with the particles.
		GameObject.Find ("TaskCompSound").GetComponent<AudioSource> ().Play ();


	}

	/// <summary>
	/// Candy handler. Same rules as bearB: cand 1 to 9, an unlimited number of copies, half size,
	/// and a random spot over the scoops; candyDone completes it.
	/// </summary>
	void candyB (int cand)
	{
		// Candy 1 clones Candy1Btn; branches 2 to 9 differ only in the button name.
		if (cand == 1) {
			// Spawns at the button's x and y with z 0.
			candy = Instantiate (GameObject.Find ("Candy1Btn"), new Vector3 (
				          GameObject.Find ("Candy1Btn").transform.position.x,
				          GameObject.Find ("Candy1Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// Parented under Decoration, outside Cone's child count.
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			// Removes the button so the placed candy does not call candyB again.
			Destroy (candy.GetComponent<tk2dButton> ());
			// Removes the collider as well.
			Destroy (candy.GetComponent<BoxCollider> ());
			// Shrinks to 0.5 after a 0.5 s delay; candyDone receives cand when the 0.5 s shrink
			// ends.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// One scoop: random local x -0.57 to 0.386, y 0.19 to 1.223.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				// Two scoops: y up to 1.62.
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				// Three scoops: y up to 2.21.
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				// Four scoops: y up to 2.76.
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 2 uses Candy2Btn.
		if (cand == 2) {
			candy = Instantiate (GameObject.Find ("Candy2Btn"), new Vector3 (
				          GameObject.Find ("Candy2Btn").transform.position.x,
				          GameObject.Find ("Candy2Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(2) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 3 uses Candy3Btn.
		if (cand == 3) {
			candy = Instantiate (GameObject.Find ("Candy3Btn"), new Vector3 (
				         GameObject.Find ("Candy3Btn").transform.position.x,
				         GameObject.Find ("Candy3Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(3) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 4 uses Candy4Btn.
		if (cand == 4) {
			candy = Instantiate (GameObject.Find ("Candy4Btn"), new Vector3 (
				          GameObject.Find ("Candy4Btn").transform.position.x,
				          GameObject.Find ("Candy4Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(4) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 5 uses Candy5Btn.
		if (cand == 5) {
			candy = Instantiate (GameObject.Find ("Candy5Btn"), new Vector3 (
				          GameObject.Find ("Candy5Btn").transform.position.x,
				          GameObject.Find ("Candy5Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(5) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 6 uses Candy6Btn.
		if (cand == 6) {
			candy = Instantiate (GameObject.Find ("Candy6Btn"), new Vector3 (
				          GameObject.Find ("Candy6Btn").transform.position.x,
				          GameObject.Find ("Candy6Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(6) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 7 uses Candy7Btn.
		if (cand == 7) {
			candy = Instantiate (GameObject.Find ("Candy7Btn"), new Vector3 (
				          GameObject.Find ("Candy7Btn").transform.position.x,
				          GameObject.Find ("Candy7Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(7) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 8 uses Candy8Btn.
		if (cand == 8) {
			candy = Instantiate (GameObject.Find ("Candy8Btn"), new Vector3 (
				          GameObject.Find ("Candy8Btn").transform.position.x,
				          GameObject.Find ("Candy8Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(8) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Candy 9 uses Candy9Btn.
		if (cand == 9) {
			candy = Instantiate (GameObject.Find ("Candy9Btn"), new Vector3 (
				          GameObject.Find ("Candy9Btn").transform.position.x,
				          GameObject.Find ("Candy9Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			candy.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (candy.GetComponent<tk2dButton> ());
			Destroy (candy.GetComponent<BoxCollider> ());
			// candyDone(9) one second after the tap.
			iTween.ScaleTo (candy, iTween.Hash (
					"x", 0.5f,
					"y", 0.5f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "candyDone",
					"oncompleteparams", cand,
					"oncompletetarget", gameObject
			));
			// Scatters with the scoop-based y ceiling.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (candy, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
	}

	/// <summary>
	/// Completion for candies. It re-applies candyN to CandyNBtn for cn from 1 to 9, then starts
	/// the sparkle.
	/// </summary>
	void candyDone (int cn)
	{
		// One branch per candy number; only the one matching cn runs.
		if (cn == 1) {
			GameObject.Find ("Candy1Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy1Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy1")
			);
		}
		if (cn == 2) {
			GameObject.Find ("Candy2Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy2Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy2")
			);
		}
		if (cn == 3) {
			GameObject.Find ("Candy3Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy3Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy3")
			);
		}
		if (cn == 4) {
			GameObject.Find ("Candy4Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy4Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy4")
			);
		}
		if (cn == 5) {
			GameObject.Find ("Candy5Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy5Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy5")
			);
		}
		if (cn == 6) {
			GameObject.Find ("Candy6Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy6Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy6")
			);
		}
		if (cn == 7) {
			GameObject.Find ("Candy7Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy7Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy7")
			);
		}
		if (cn == 8) {
			GameObject.Find ("Candy8Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy8Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy8")
			);
		}
		if (cn == 9) {
			GameObject.Find ("Candy9Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Candy9Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("candy9")
			);
		}
		// Starts the sparkle for any cn, including values with no matching branch.
		StartCoroutine (B_task ());
	}

	/// <summary>
	/// Glasses handler. The copy is only a growing flourish; the MoveTo moves the single Glas
	/// object, and glassesDone later gives Glas the chosen sprite. So there is one pair of glasses at a
	/// time, and picking another replaces it. Guarded by clr1 like the cones.
	/// </summary>
	void glasessB (int gls)
	{
		// Both the number and the lock must match, so a glasses tap during any cone, glasses or
		// hat flight is dropped.
		if (gls == 1 && clr1) {
			// Clones Glass1Btn at its position for the grow effect.
			glass = Instantiate (GameObject.Find ("Glass1Btn"), new Vector3 (
				           GameObject.Find ("Glass1Btn").transform.position.x,
				           GameObject.Find ("Glass1Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// The copy is parented under Decoration until glassesDone destroys it.
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			// Strips the copy's button and collider so it can't be tapped during its one-second
			// life.
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// Unlike bears and candies the copy grows to scale 1. Its tween drives the callback
			// one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			// Glas moves to fixed spots, local x -0.13 and y 0.81, 1.31, 1.82 or 2.42 for 1 to 4
			// scoops, so the glasses sit on the top scoop. It keeps its old sprite until
			// glassesDone.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				// No time is given, so Glas travels for iTween's default duration.
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				// Two scoops put the glasses 0.5 higher, at 1.31.
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				// Three scoops put them at 1.82.
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				// Four scoops put them at 2.42. With no scoops Glas stays where it is, and the
				// flourish and callback still run.
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Locks cones, glasses and hats until glassesDone runs.
			clr1 = false;
		}
		// Glasses 2 clones Glass2Btn under the same lock.
		if (gls == 2 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass2Btn"), new Vector3 (
				           GameObject.Find ("Glass2Btn").transform.position.x,
				           GameObject.Find ("Glass2Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(2) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			// Glas moves to the height for the current scoop count.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock until glassesDone.
			clr1 = false;
		}
		// Glasses 3 clones Glass3Btn.
		if (gls == 3 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass3Btn"), new Vector3 (
				           GameObject.Find ("Glass3Btn").transform.position.x,
				           GameObject.Find ("Glass3Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(3) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Glasses 4 clones Glass4Btn.
		if (gls == 4 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass4Btn"), new Vector3 (
				           GameObject.Find ("Glass4Btn").transform.position.x,
				           GameObject.Find ("Glass4Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(4) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Glasses 5 clones Glass5Btn.
		if (gls == 5 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass5Btn"), new Vector3 (
				           GameObject.Find ("Glass5Btn").transform.position.x,
				           GameObject.Find ("Glass5Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(5) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Glasses 6 clones Glass6Btn.
		if (gls == 6 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass6Btn"), new Vector3 (
				           GameObject.Find ("Glass6Btn").transform.position.x,
				           GameObject.Find ("Glass6Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(6) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Glasses 7 clones Glass7Btn.
		if (gls == 7 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass7Btn"), new Vector3 (
				           GameObject.Find ("Glass7Btn").transform.position.x,
				           GameObject.Find ("Glass7Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(7) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Glasses 8 clones Glass8Btn.
		if (gls == 8 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass8Btn"), new Vector3 (
				           GameObject.Find ("Glass8Btn").transform.position.x,
				           GameObject.Find ("Glass8Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(8) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Glasses 9 clones Glass9Btn.
		if (gls == 9 && clr1) {
			glass = Instantiate (GameObject.Find ("Glass9Btn"), new Vector3 (
				           GameObject.Find ("Glass9Btn").transform.position.x,
				           GameObject.Find ("Glass9Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			glass.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (glass.GetComponent<tk2dButton> ());
			Destroy (glass.GetComponent<BoxCollider> ());
			// glassesDone(9) one second after the tap.
			iTween.ScaleTo (glass, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "glassesDone",
					"oncompleteparams", gls,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 0.81f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 1.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Glas"), iTween.Hash (
						"x", -0.13f,
						"y", 2.42f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock; by now only one branch has run, because gls matches just one
			// number.
			clr1 = false;
		}
	}

	/// <summary>
	/// Completion for glasses. For num 1 to 9 it reopens the lock, applies glasses&lt;num&gt; to Glas
	/// and destroys the flourish copy. Any other num leaves clr1 false, which keeps cones, glasses
	/// and hats blocked.
	/// </summary>
	void glassesDone (int num)
	{
		// One branch per glasses number, each reopening clr1, re-skinning Glas and destroying the
		// copy.
		if (num == 1) {
			// Reopens the lock before the sprite change.
			clr1 = true;
			// The single Glas object now shows glasses1, replacing any earlier pair.
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses1")
			);
			// Removes the flourish copy made by glasessB.
			Destroy (glass);
		}
		if (num == 2) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses2")
			);
			Destroy (glass);
		}
		if (num == 3) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses3")
			);
			Destroy (glass);
		}
		if (num == 4) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses4")
			);
			Destroy (glass);
		}
		if (num == 5) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses5")
			);
			Destroy (glass);
		}
		if (num == 6) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses6")
			);
			Destroy (glass);
		}
		if (num == 7) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses7")
			);
			Destroy (glass);
		}
		if (num == 8) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses8")
			);
			Destroy (glass);
		}
		if (num == 9) {
			clr1 = true;
			GameObject.Find ("Glas").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Glas").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("glasses9")
			);
			Destroy (glass);
		}
		// Starts the sparkle for any num.
		StartCoroutine (B_task ());
	}

	/// <summary>
	/// Hat handler. Same pattern as glassesB, with the single Haat object and the callback hatDone,
	/// under the shared clr1 lock.
	/// </summary>
	void hatB (int ht)
	{
		// Hat 1 needs the lock open, the same lock used by cones and glasses.
		if (ht == 1 && clr1) {
			// Clones Hat1Btn at its position for the grow effect.
			hat = Instantiate (GameObject.Find ("Hat1Btn"), new Vector3 (
				        GameObject.Find ("Hat1Btn").transform.position.x,
				        GameObject.Find ("Hat1Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// The copy sits under Decoration until hatDone destroys it.
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			// Strips the copy's button and collider.
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// Grows to scale 1; hatDone(1) runs one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			// Haat moves to local x -0.13 and y 1.31, 1.77, 2.32 or 2.82 for 1 to 4 scoops. That
			// is 0.5, 0.46, 0.5 and 0.4 above the glasses height for the same count, so a hat sits
			// over the glasses.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				// Haat keeps its old sprite while moving, for iTween's default duration.
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				// Two scoops: Haat goes to y 1.77.
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				// Three scoops: Haat goes to y 2.32.
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				// Four scoops: Haat goes to y 2.82.
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Locks cones, glasses and hats until hatDone runs.
			clr1 = false;
		}
		// Hat 2 clones Hat2Btn under the lock.
		if (ht == 2 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat2Btn"), new Vector3 (
				        GameObject.Find ("Hat2Btn").transform.position.x,
				        GameObject.Find ("Hat2Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(2) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Hat 3 clones Hat3Btn.
		if (ht == 3 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat3Btn"), new Vector3 (
				        GameObject.Find ("Hat3Btn").transform.position.x,
				        GameObject.Find ("Hat3Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(3) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Hat 4 clones Hat4Btn.
		if (ht == 4 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat4Btn"), new Vector3 (
				        GameObject.Find ("Hat4Btn").transform.position.x,
				        GameObject.Find ("Hat4Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(4) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Hat 5 clones Hat5Btn.
		if (ht == 5 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat5Btn"), new Vector3 (
				        GameObject.Find ("Hat5Btn").transform.position.x,
				        GameObject.Find ("Hat5Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(5) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Hat 6 clones Hat6Btn.
		if (ht == 6 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat6Btn"), new Vector3 (
				        GameObject.Find ("Hat6Btn").transform.position.x,
				        GameObject.Find ("Hat6Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(6) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Hat 7 clones Hat7Btn.
		if (ht == 7 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat7Btn"), new Vector3 (
				        GameObject.Find ("Hat7Btn").transform.position.x,
				        GameObject.Find ("Hat7Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(7) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Hat 8 clones Hat8Btn.
		if (ht == 8 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat8Btn"), new Vector3 (
				        GameObject.Find ("Hat8Btn").transform.position.x,
				        GameObject.Find ("Hat8Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(8) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock.
			clr1 = false;
		}
		// Hat 9 clones Hat9Btn.
		if (ht == 9 && clr1) {
			hat = Instantiate (GameObject.Find ("Hat9Btn"), new Vector3 (
				        GameObject.Find ("Hat9Btn").transform.position.x,
				        GameObject.Find ("Hat9Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			hat.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (hat.GetComponent<tk2dButton> ());
			Destroy (hat.GetComponent<BoxCollider> ());
			// hatDone(9) one second after the tap.
			iTween.ScaleTo (hat, iTween.Hash (
					"x", 1f,
					"y", 1f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "hatDone",
					"oncompleteparams", ht,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.31f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 1.77f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.32f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (GameObject.Find ("Haat"), iTween.Hash (
						"x", -0.13f,
						"y", 2.82f,
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
			// Closes the lock until hatDone.
			clr1 = false;
		}
	}

	/// <summary>
	/// Completion for hats, mirroring glassesDone. For num 1 to 9 it reopens the lock, applies hat&lt;num&gt;
	/// to Haat and removes the copy; other values leave the lock closed.
	/// </summary>
	void hatDone (int num)
	{
		// One branch per hat number.
		if (num == 1) {
			// Reopens the shared lock.
			clr1 = true;
			// The single Haat object takes hat1, so a new pick replaces the old hat.
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat1")
			);
			// Removes the copy held in hat.
			Destroy (hat);
		}
		if (num == 2) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat2")
			);
			Destroy (hat);
		}
		if (num == 3) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat3")
			);
			Destroy (hat);
		}
		if (num == 4) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat4")
			);
			Destroy (hat);
		}
		if (num == 5) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat5")
			);
			Destroy (hat);
		}
		if (num == 6) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat6")
			);
			Destroy (hat);
		}
		if (num == 7) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat7")
			);
			Destroy (hat);
		}
		if (num == 8) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat8")
			);
			Destroy (hat);
		}
		if (num == 9) {
			clr1 = true;
			GameObject.Find ("Haat").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Haat").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("hat9")
			);
			Destroy (hat);
		}
		// Starts the sparkle for any num.
		StartCoroutine (B_task ());
	}

	/// <summary>
	/// Sprinkle handler. Like bearB, but copies shrink to 0.7 instead of 0.5 and sprinkDone completes
	/// them. Unguarded, so each tap adds another sprinkle.
	/// </summary>
	void sprinkB (int sp)
	{
		// Sprinkle 1 clones Sprink1Btn; branches 2 to 9 change only the button name.
		if (sp == 1) {
			// Spawns at the button's x and y, z 0.
			sprin = Instantiate (GameObject.Find ("Sprink1Btn"), new Vector3 (
				           GameObject.Find ("Sprink1Btn").transform.position.x,
				           GameObject.Find ("Sprink1Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			// Parented under Decoration, outside Cone's child count.
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			// Removes the copy's button so it can't call sprinkB.
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// Shrinks to 0.7 rather than bears' 0.5, so sprinkles stay larger; sprinkDone receives
			// sp after one second.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			// Scatters over the same x range and scoop-based y ceilings as bears and candies.
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				// Two scoops: y up to 1.62.
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				// Three scoops: y up to 2.21.
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				// Four scoops: y up to 2.76.
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 2 uses Sprink2Btn.
		if (sp == 2) {
			sprin = Instantiate (GameObject.Find ("Sprink2Btn"), new Vector3 (
				           GameObject.Find ("Sprink2Btn").transform.position.x,
				           GameObject.Find ("Sprink2Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(2) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 3 uses Sprink3Btn.
		if (sp == 3) {
			sprin = Instantiate (GameObject.Find ("Sprink3Btn"), new Vector3 (
				           GameObject.Find ("Sprink3Btn").transform.position.x,
				           GameObject.Find ("Sprink3Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(3) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 4 uses Sprink4Btn.
		if (sp == 4) {
			sprin = Instantiate (GameObject.Find ("Sprink4Btn"), new Vector3 (
				           GameObject.Find ("Sprink4Btn").transform.position.x,
				           GameObject.Find ("Sprink4Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(4) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 5 uses Sprink5Btn.
		if (sp == 5) {
			sprin = Instantiate (GameObject.Find ("Sprink5Btn"), new Vector3 (
				           GameObject.Find ("Sprink5Btn").transform.position.x,
				           GameObject.Find ("Sprink5Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(5) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 6 uses Sprink6Btn.
		if (sp == 6) {
			sprin = Instantiate (GameObject.Find ("Sprink6Btn"), new Vector3 (
				           GameObject.Find ("Sprink6Btn").transform.position.x,
				           GameObject.Find ("Sprink6Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(6) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 7 uses Sprink7Btn.
		if (sp == 7) {
			sprin = Instantiate (GameObject.Find ("Sprink7Btn"), new Vector3 (
				           GameObject.Find ("Sprink7Btn").transform.position.x,
				           GameObject.Find ("Sprink7Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(7) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 8 uses Sprink8Btn.
		if (sp == 8) {
			sprin = Instantiate (GameObject.Find ("Sprink8Btn"), new Vector3 (
				           GameObject.Find ("Sprink8Btn").transform.position.x,
				           GameObject.Find ("Sprink8Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(8) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
		// Sprinkle 9 uses Sprink9Btn.
		if (sp == 9) {
			sprin = Instantiate (GameObject.Find ("Sprink9Btn"), new Vector3 (
				           GameObject.Find ("Sprink9Btn").transform.position.x,
				           GameObject.Find ("Sprink9Btn").transform.position.y, 0.0f), Quaternion.identity) as GameObject;
			sprin.transform.parent = GameObject.Find ("Decoration").transform;
			Destroy (sprin.GetComponent<tk2dButton> ());
			Destroy (sprin.GetComponent<BoxCollider> ());
			// sprinkDone(9) one second after the tap.
			iTween.ScaleTo (sprin, iTween.Hash (
					"x", 0.7f,
					"y", 0.7f,
					"time", 0.5f,
					"delay", 0.5f,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "sprinkDone",
					"oncompleteparams", sp,
					"oncompletetarget", gameObject
			));
			if (GameObject.Find ("Cone").transform.childCount == 1) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.223f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+2 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 2) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 1.62f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+3 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 3) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.21f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}

			//======Cone+4 cream======//
			if (GameObject.Find ("Cone").transform.childCount == 4) {
				iTween.MoveTo (sprin, iTween.Hash (
						"x", UnityEngine.Random.Range (-0.57f, 0.386f),
						"y", UnityEngine.Random.Range (0.19f, 2.76f),
						"islocal", true,
						"easetype", iTween.EaseType.linear
				));
			}
		}
	}

	/// <summary>
	/// Completion for sprinkles. Sets Sprink&lt;num&gt;Btn to sprite sprinkle&lt;num&gt; for num 1
	/// to 9 and starts the sparkle.
	/// </summary>
	void sprinkDone (int num)
	{
		// One branch per sprinkle number; only the matching one changes a sprite.
		if (num == 1) {
			GameObject.Find ("Sprink1Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink1Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle1")
			);
		}
		if (num == 2) {
			GameObject.Find ("Sprink2Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink2Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle2")
			);
		}
		if (num == 3) {
			GameObject.Find ("Sprink3Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink3Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle3")
			);
		}
		if (num == 4) {
			GameObject.Find ("Sprink4Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink4Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle4")
			);
		}
		if (num == 5) {
			GameObject.Find ("Sprink5Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink5Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle5")
			);
		}
		if (num == 6) {
			GameObject.Find ("Sprink6Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink6Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle6")
			);
		}
		if (num == 7) {
			GameObject.Find ("Sprink7Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink7Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle7")
			);
		}
		if (num == 8) {
			GameObject.Find ("Sprink8Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink8Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle8")
			);
		}
		if (num == 9) {
			GameObject.Find ("Sprink9Btn").GetComponent<tk2dSprite> ().SetSprite (
				GameObject.Find ("Sprink9Btn").GetComponent<tk2dSprite> ().Collection.GetSpriteIdByName ("sprinkle9")
			);
		}
		// Starts the sparkle for any num.
		StartCoroutine (B_task ());

	}

	/// <summary>
	/// Last-stage Next handler, bound by Update through ActionUp. Hides Next, slides the second
	/// dialog pair out and plays the final sound. The chain eatText → eatTextOut → eatStart hangs off
	/// DialogBox22's tween.
	/// </summary>
	void next2nd ()
	{
		// Disables Next first so this handler can't run twice; decora_A keeps Update from turning
		// it back on.
		GameObject.Find ("Next").GetComponent<tk2dButton> ().enabled = false;
		// Hides Next with alpha 0.
		GameObject.Find ("Next").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 0);
		// DialogBox2 leaves to local x -6.55, the same spot DialogBox1 was sent to in next1st.
		iTween.MoveTo (GameObject.Find ("DialogBox2"), iTween.Hash (
					"x", -6.55f,
					"y", 0.5275519f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear
		));
		// DialogBox22 leaves to x 7.21. Its oncomplete starts the eat chain 0.5 s after the tap.
		iTween.MoveTo (GameObject.Find ("DialogBox22"), iTween.Hash (
					"x", 7.21f,
					"y", 0.5275519f,
					"time", 0.5f,
					"islocal", true,
					"easetype", iTween.EaseType.linear,
					"oncomplete", "eatText",
				"oncompletetarget", gameObject
		));
		// FinalSound starts at the tap and doesn't wait for the dialogs.
		GameObject.Find ("FinalSound").GetComponent<AudioSource> ().Play ();

	}



	/// <summary>
	/// Pops the eat prompt to full size after a 1 s delay; eatTextOut runs when it has settled.
	/// </summary>
	void eatText(){

		// Eat was scaled to zero in Start. This grows it to (1, 1) with easeOutElastic after a 1 s
		// wait, using iTween's default duration.
		iTween.ScaleTo (GameObject.Find ("Eat"), iTween.Hash (
					"x", 1f,
					"y", 1f,
					"delay", 1f,
					"easetype", iTween.EaseType.easeOutElastic,
					"oncomplete", "eatTextOut",
				"oncompletetarget", gameObject
		));

	}

	/// <summary>
	/// Shrinks the Eat prompt back to zero after another 1 s wait, then calls eatStart.
	/// </summary>
	void eatTextOut(){
		// Scales to 0 so the prompt disappears before the buttons arrive.
		iTween.ScaleTo (GameObject.Find ("Eat"), iTween.Hash (
					"x", 0f,
					"y", 0f,
					"delay", 1f,
					"easetype", iTween.EaseType.easeOutElastic,
					"oncomplete", "eatStart",
				"oncompletetarget", gameObject
		));

	}

	/// <summary>
	/// Final step of the chain. It brings in the end buttons, attaches Eating to Bg and opens
	/// AddMask.
	/// </summary>
	void eatStart(){

		Debug.Log ("Yeeeeee");
		// HomeBtn goes to world (3.68, 2.18) in 1 s after a 0.5 s delay.
		iTween.MoveTo (GameObject.Find ("HomeBtn"), iTween.Hash (
				"x",3.68f,
				"y",2.18f,
				"time",1f,
				"delay",0.5f,
					"easetype", iTween.EaseType.easeOutElastic
		));
		// ReplayBtn goes to (3.68, 0.69) after 0.6 s, so the buttons arrive 0.1 s apart and about
		// 1.5 units apart in y.
		iTween.MoveTo (GameObject.Find ("ReplayBtn"), iTween.Hash (
				"x",3.68f,
				"y",0.69f,
				"time",1f,
				"delay",0.6f,
					"easetype", iTween.EaseType.easeOutElastic
		));
		// RateBtn goes to (3.68, -0.84) after 0.7 s.
		iTween.MoveTo (GameObject.Find ("RateBtn"), iTween.Hash (
				"x",3.68f,
				"y",-0.84f,
				"time",1f,
				"delay",0.7f,
					"easetype", iTween.EaseType.easeOutElastic
		));

		// Eating is added to Bg here, so it exists only from the eat stage on. Calling eatStart again
		// would add a second one.
		GameObject.Find ("Bg").AddComponent<Eating>();

		// From here on AddMask accepts bite positions.
		GameManager.Instance.eat = true;

		// Calls ShowChartboost once the eat stage opens.
		TsAdsManager.ShowChartboost ();
	}

	/// <summary>
	/// Called from outside this class with a bite position. Clones the AddMask template there at z
	/// 0 and plays the bite sound. It does nothing before eatStart has run, and every accepted call adds
	/// one more clone.
	/// </summary>
	public void AddMask (float x, float y)
	{

		// Calls made before eatStart are ignored silently.
		if (GameManager.Instance.eat) {
			
			// Clones the AddMask scene object at (x, y, 0). GameObject.Find only returns active
			// objects, so the template must stay active.
			Instantiate (GameObject.Find ("AddMask"), new Vector3 (x, y, 0), Quaternion.identity);
			// Plays the bite sound for every accepted call.
			GameObject.Find ("EatSound").GetComponent<AudioSource> ().Play ();
		} 
	}

	/// <summary>
	/// Polls the shared flags each frame and turns Next on at the end of each stage.
	/// </summary>
	void Update ()
	{
		// Stage one: once a scoop and a cone are both picked, Next is shown. both_L makes this run
		// a single time.
		if (!GameManager.Instance.both_L && GameManager.Instance.ice_cream && GameManager.Instance.ice_cone) {
			// Enables Next with whatever ActionUp it already has; next1st is the handler that then
			// opens the decoration stage.
			GameObject.Find ("Next").GetComponent<tk2dButton> ().enabled = true;
			GameObject.Find ("Next").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			// Latches so Next is not turned on again after next1st hides it.
			GameManager.Instance.both_L = true;
		}
		// Stage two: all five categories opened, each decora flag having been set by its *_Select
		// handler.
		if (!GameManager.Instance.decora_A && GameManager.Instance.decora1 && GameManager.Instance.decora2 && GameManager.Instance.decora3 && GameManager.Instance.decora4 && GameManager.Instance.decora5) {
			
			GameObject.Find ("Next").GetComponent<tk2dButton> ().enabled = true;
			// Rebinding ActionUp is how the same Next button leads to next2nd instead of next1st.
			GameObject.Find ("Next").GetComponent<tk2dButton>().ActionUp = "next2nd";
			// Makes Next visible again.
			GameObject.Find ("Next").GetComponent<tk2dSprite> ().color = new Color (1, 1, 1, 1);
			// Latches so the rebinding happens once.
			GameManager.Instance.decora_A = true;
		}
	}

	/// <summary>
	/// Handler for HomeBtn.
	/// </summary>
	void home ()
	{
		// Loads the scene at build index 0.
		Application.LoadLevel (0);
	}

	/// <summary>
	/// Handler for ReplayBtn.
	/// </summary>
	void replay ()
	{
		// Loads the scene at build index 1. If that is this scene again, Start resets the shared
		// GameManager flags this class reads.
		Application.LoadLevel (1);
	}

	/// <summary>
	/// Handler for RateBtn.
	/// </summary>
	void rate ()
	{
		// Passes the request to TsAdsManager.RateUs.
		TsAdsManager.RateUs ();
	}

}
