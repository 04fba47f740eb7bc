// The host's build order: the game's six scenes, each built in code from the named objects that the
// scripts find or hold (Unity scene files are not written here). The art is a blank placeholder:
// every sprite is a name in one collection.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Scenes
{
	/// <summary>
	/// Every sprite built here shares this one collection, so Register must fill its names before
	/// any scene builder runs.
	/// </summary>
	static readonly tk2dSpriteCollectionData collection = new tk2dSpriteCollectionData();

	public static void Register()
	{
		// Clearing first keeps a second Register call from adding each name twice.
		collection.spriteNames.Clear();
		collection.spriteNames.AddRange(new[] { "blank", "Ice cream truck", "Ice cream truck Front", "text-ch", "text-gmn", "text-ind",
			"text-thi", "TapToEat-ch", "TapToEat-gmn", "TapToEat-ind", "TapToEat-thi" });
		foreach (string kind in new[] { "cream", "cone", "bear", "candy", "glasses", "hat", "sprinkle" })
		{
			// Cream runs from cream1 to cream4 and every other kind from 1 to 9, for example bear1
			// to bear9. That matches the four scoops and the nine buttons of each panel built
			// below.
			for (int i = 1; i <= (kind == "cream" ? 4 : 9); i++) collection.spriteNames.Add(kind + i);
		}
		// The list index is the level number: MainMenu is 0 and Decoration is 5. Each step's
		// NextBtnUp loads loadedLevel + 1, so this order is the order of play.
		Engine.Levels.Clear();
		Engine.Levels.Add(new KeyValuePair<string, Action>("MainMenu", MainMenuScene));
		Engine.Levels.Add(new KeyValuePair<string, Action>("Grinding", GrindingScene));
		Engine.Levels.Add(new KeyValuePair<string, Action>("Mixing", MixingScene));
		Engine.Levels.Add(new KeyValuePair<string, Action>("Freezer", FreezerScene));
		Engine.Levels.Add(new KeyValuePair<string, Action>("Cone", ConeScene));
		Engine.Levels.Add(new KeyValuePair<string, Action>("Decoration", DecorationScene));
	}

	static GameObject Obj(string name, float x, float y, GameObject parent = null)
	{
		GameObject gameObject = new GameObject(name);
		if (parent != null) gameObject.transform.parent = parent.transform;
		// localPosition is set after parenting, so x and y are relative to the parent, and z is
		// always 0.
		gameObject.transform.localPosition = new Vector3(x, y, 0f);
		return gameObject;
	}

	static GameObject Sprite(string name, float x, float y, GameObject parent = null, string sprite = "blank")
	{
		GameObject gameObject = Obj(name, x, y, parent);
		tk2dSprite tk2d = gameObject.AddComponent<tk2dSprite>();
		tk2d.Collection = collection;
		tk2d.SetSprite(collection.GetSpriteIdByName(sprite));
		return gameObject;
	}

	/// <summary>
	/// The tk2dButton is wired to target, with actionUp as the method name and an optional
	/// argument; the sprite defaults to blank.
	/// </summary>
	static GameObject Button(string name, float x, float y, GameObject target, string actionUp, object argument = null, GameObject parent = null, string sprite = "blank")
	{
		GameObject gameObject = Sprite(name, x, y, parent, sprite);
		tk2dButton button = gameObject.AddComponent<tk2dButton>();
		button.targetObject = target;
		button.ActionUp = actionUp;
		button.ActionArgument = argument;
		return gameObject;
	}

	/// <summary>
	/// The sound sits at the origin. isPlaying stays true for length seconds after Play, or until
	/// Stop when loop is set.
	/// </summary>
	static GameObject Sound(string name, float length = 1f, bool loop = false)
	{
		GameObject gameObject = Obj(name, 0f, 0f);
		AudioSource audio = gameObject.AddComponent<AudioSource>();
		audio.length = length;
		audio.loop = loop;
		return gameObject;
	}

	static GameObject Particles(string name, float x, float y)
	{
		GameObject gameObject = Obj(name, x, y);
		// ParticleSystem requires a Renderer, so AddComponent adds one first.
		gameObject.AddComponent<ParticleSystem>();
		return gameObject;
	}

	static void MainCamera()
	{
		GameObject camera = Obj("MainCamera", 0f, 0f);
		// Camera sits at z -10 over the origin; ScreenToWorldPoint adds the camera position, so
		// the screen centre maps to world (0, 0).
		camera.transform.localPosition = new Vector3(0f, 0f, -10f);
		camera.AddComponent<Camera>();
		camera.AddComponent<tk2dCamera>();
	}

	/// <summary>The Next button of a step, off screen until the step is done.</summary>
	static void NextButton(GameObject scene) => Button("NextBtn", 3.93f, -6f, scene, "NextBtnUp");

	static void MainMenuScene()
	{
		MainCamera();
		Sound("BgSound", loop: true);
		Sound("SteelDoor");
		Sound("HornSound");
		Sound("Welcome", 2f);
		Sound("PopSound", 0.3f);
		// A zero scale hides the logo until Logo.StartLogo grows it to full size.
		Sprite("LogoObject", 0f, 0f).AddComponent<Logo>().transform.localScale = Vector3.zero;

		// Off screen until the logo has gone (or at once on later entries).
		GameObject root = Obj("MainMenu", 0f, 10f);
		// Logo.ShowMenu finds this object by the name MenuObj to start the menu, so the name must
		// stay.
		GameObject menuObj = Obj("MenuObj", 0f, 0f, root);
		MainMenu menu = menuObj.AddComponent<MainMenu>();
		menu.Shutter = Sprite("Shutter", 0f, -0.5f, root);
		menu.Truck = Sprite("Truck", -9f, -0.6f, root, "Ice cream truck");
		// The wheels are children of the truck, so they follow its position; only the parent's
		// position carries over, not its rotation or scale.
		menu.Wheel1 = Sprite("Wheel1", -0.8f, -0.6f, menu.Truck);
		menu.Wheel2 = Sprite("Wheel2", 0.8f, -0.6f, menu.Truck);
		menu.Character = Sprite("Character", 9f, -1f, root);
		menu.Character.AddComponent<BoatEffect>();
		menu.Hand = Sprite("Hand", -0.5f, 0.4f, menu.Character);
		menu.Title_En = Sprite("Title_En", 0f, 6f, root);
		menu.Title_Ch = Sprite("Title_Ch", 0f, 6f, root);
		menu.Title_Ind = Sprite("Title_Ind", 0f, 6f, root);
		menu.Title_Thi = Sprite("Title_Thi", 0f, 6f, root);
		// Inactive objects are skipped by GameObject.Find, so the titles stay reachable only
		// through these fields.
		foreach (GameObject title in new[] { menu.Title_En, menu.Title_Ch, menu.Title_Ind, menu.Title_Thi }) title.SetActive(false);
		Sprite("BtnPlay", 0f, -2.5f, root).transform.localScale = Vector3.zero;
		Sprite("BtnRate", 3f, -2.5f, root).transform.localScale = Vector3.zero;
		Button("BtnMoreFun", -3.5f, -2.5f, menuObj, "MoreFunBtn", parent: root);

		TsAdsManager ads = Obj("TsAdsManager", 0f, 0f).AddComponent<TsAdsManager>();
		ads.PSBannerID = "android-banner-id";
		ads.PSInterstitialID = "android-interstitial-id";
		ads.PSUnityID = "android-unity-id";
		ads.GooglePackage = "com.example.icecream";
		ads.APBannerID = "ios-banner-id";
		ads.APInterstitialID = "ios-interstitial-id";
		ads.APUnityID = "ios-unity-id";
		ads.AppleURL = "https://apps.apple.com/app/id0000000000";
		ads.BannerPosition = AMPosition.Bottom;
		ads.GameAccount = AccountName.PublisherAccount;
		ads.GameGenre = GameType.Game2D;
		Obj("LockInApps", 0f, 0f).AddComponent<LockInApps>();
	}

	static void GrindingScene()
	{
		MainCamera();
		Sound("SugarPouring", loop: true);
		Sound("ClockDrop");
		Sound("ClockSound", loop: true);
		Sound("Fantastic", 1.5f);
		Sound("TaskCompSound");
		// The object name must match what the scripts search for, spelling included.
		GameObject scene = Obj("GrandingScene", 0f, 0f);
		GrandingScene grinding = scene.AddComponent<GrandingScene>();
		grinding.Character = Sprite("Character", -9f, -1f);
		grinding.Character.AddComponent<tk2dSpriteAnimator>().DefaultClip = new tk2dSpriteAnimationClip { length = 2f };
		grinding.Dialog = Sprite("Dialog", 8f, 1.5f);
		grinding.Mixer = Sprite("Mixer", 0f, 0.21f);
		grinding.Packet = Sprite("Packet", 9f, 2f);
		grinding.InBowl = Sprite("InBowl", 0f, -0.5f);
		// A y scale of 0 gives the bowl contents no height at the start; Powder starts at zero in
		// every axis.
		grinding.InBowl.transform.localScale = new Vector3(1f, 0f, 0f);
		grinding.Powder = Sprite("Powder", 0f, -0.5f);
		grinding.Powder.transform.localScale = Vector3.zero;
		grinding.Clock = Sprite("Clock", -3f, 6f);
		grinding.Clock.AddComponent<tk2dSpriteAnimator>().DefaultClip = new tk2dSpriteAnimationClip { loop = true };
		grinding.ClockNeedle = Sprite("ClockNeedle", 0f, 0f, grinding.Clock);
		// Four emitters sit in a row, 0.1 apart from x 1.5 to x 1.8.
		grinding.Par1 = Particles("Par1", 1.5f, 1.2f);
		grinding.Par2 = Particles("Par2", 1.6f, 1.2f);
		grinding.Par3 = Particles("Par3", 1.7f, 1.2f);
		grinding.Par4 = Particles("Par4", 1.8f, 1.2f);
		grinding.StarPar = Particles("StarPar", 0f, 0f);
		Sprite("DownArrow", 2.11f, 3.2f).AddComponent<DownArrowEffect>();
		NextButton(scene);
		Button("BackBtn", -4.3f, 3.2f, scene, "BackBtnUp");
	}

	static void MixingScene()
	{
		MainCamera();
		Sound("BowlSound", 0.5f);
		Sound("TaskCompSound");
		GameObject scene = Obj("MixingScene", 0f, 0f);
		// MixingScene finds CreamMachine, NextBtn and TaskCompSound by name, so those names must
		// stay.
		scene.AddComponent<MixingScene>();
		Sprite("Bowl", 0f, 0.5f, scene);
		Sprite("CreamInBowl", 0f, 0.8f, scene);
		Sprite("Machine", 2.7f, 2.5f, scene);
		GameObject machineCream = Sprite("CreamMachine", 2.7f, 3f, scene);
		machineCream.GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		// The machine cream starts transparent and flat. MoveCreamInMachine sets its y scale to
		// the spoon count × 0.2, so the third spoonful gives 0.6 and the fifth gives 1.
		machineCream.transform.localScale = new Vector3(1f, 0f, 1f);
		GameObject spoon = Sprite("Spoon", 0.4236012f, 1.961297f, scene);
		spoon.AddComponent<Drag>();
		Sprite("CreamSpoon", 0f, -0.3f, spoon).GetComponent<tk2dSprite>().color = new Color(1, 1, 1, 0);
		NextButton(scene);
	}

	static void FreezerScene()
	{
		MainCamera();
		Sound("TaskCompSound");
		GameObject scene = Obj("FreezerScene", 0f, 0f);
		scene.AddComponent<FreezerScene>();
		Sprite("Freezer", -2.3f, 0.9f, scene);
		// All four boxes start stacked at one point. MoveBoxInFreezer sends the nth box to local x
		// -3.9 + n × 1.1, which is -3.9 for the first and -0.6 for the fourth.
		for (int i = 1; i <= 4; i++) Sprite("CreamBox" + i, 3f, -0.05f, scene).AddComponent<Drag>();
		NextButton(scene);
	}

	static void ConeScene()
	{
		MainCamera();
		Sound("TaskCompSound");
		GameObject scene = Obj("ConeScene", 0f, 0f);
		scene.AddComponent<ConeScene>();
		// ConeScene settles the dough at this same local point, and the cover 0.2 higher.
		Sprite("ConeMaker", 0.07f, -0.39f, scene);
		Sprite("DoughDrag", -4.5f, 2.5f, scene).AddComponent<Drag>();
		Sprite("CoverDrag", 4.5f, 2.5f, scene).AddComponent<Drag>();
		NextButton(scene);
	}

	static void DecorationScene()
	{
		MainCamera();
		Sound("NiceWork", 1.5f);
		Sound("FinalSound", 2f);
		Sound("TaskCompSound");
		// StarPar1 stands at the scene root, outside Decoration.
		Particles("StarPar1", 0f, 1f);
		GameObject root = Obj("Decoration", 0f, 0f);
		Decoration decoration = root.AddComponent<Decoration>();
		decoration.EatSound = Sound("EatSound", 0.5f);
		Sprite("Bg", 0f, 0f, root);
		GameObject dot = Obj("Dot", 0f, 3.16f, root);
		// Colr is handed the SpriteRenderer that is added on the same line.
		dot.AddComponent<Colr>().sprite = dot.AddComponent<SpriteRenderer>();
		// The field holds the inner TapToEat sprite, a child of Eat.
		decoration.TapToEat = Sprite("TapToEat", 0f, 0f, Sprite("Eat", 0f, 0f, root));
		Sprite("AddMask", 0f, -8f, root);

		// The cone at the origin of Decoration: scoops, glasses, hats and toppings land relative to it.
		Sprite("Cone", 0f, 0f, root, "cone1");
		string[] scoops = { "cream_1st", "cream_2nd", "cream_3rd", "cream_4th" };
		for (int i = 1; i <= 4; i++)
		{
			Sprite("Cream" + i, 0f, 6f, root);
			// Scoop i sends the i-th name of scoops; the buttons sit at x 2.9, 3.8, 4.7 and 5.6.
			Button("Scoop" + i, 2f + i * 0.9f, -3.2f, root, scoops[i - 1], parent: root);
		}
		Sprite("Glas", 0f, 8f, root);
		Sprite("Haat", 0f, 9f, root);

		// The cone list scrolls between world y 1 and 6.
		GameObject list = Obj("Con", -6.2f, 1f, root);
		// Button i sits at local y 2.4 - i × 1.1, which is world y 2.3 for Cone1Btn and -6.5 for
		// Cone9Btn. It sends "cone" + i + "B" and shows sprite cone i.
		for (int i = 1; i <= 9; i++) Button("Cone" + i + "Btn", 0f, 2.4f - i * 1.1f, root, "cone" + i + "B", parent: list, sprite: "cone" + i);
		Button("Up", -4.8f, 3.4f, root, "upB", parent: root);
		Button("Down", -4.8f, -3.4f, root, "downB", parent: root);

		// The item panels, each scrolling between world y 1 and 6; Up22 opens with the first tab.
		GameObject items = Obj("Items", 6.2f, 1f, root);
		// Each row gives the panel name, the button prefix, the action shared by its nine buttons
		// and the sprite kind.
		string[][] panels =
		{
			new[] { "Bears", "Bear", "bearB", "bear" }, new[] { "Candys", "Candy", "candyB", "candy" },
			new[] { "Glasses", "Glass", "glasessB", "glasses" }, new[] { "Hats", "Hat", "hatB", "hat" },
			new[] { "Sprinks", "Sprink", "sprinkB", "sprinkle" }
		};
		string[] tabs = { "bear_Select", "candy_Select", "glasses_Select", "hat_Select", "sprink_Select" };
		GameObject[] panel = new GameObject[5];
		for (int p = 0; p < 5; p++)
		{
			panel[p] = Obj(panels[p][0], 0f, 0f, items);
			// The nine buttons of a panel share one action and differ only by the argument i. For
			// example, Bear3Btn sends bearB with 3 and shows bear3.
			for (int i = 1; i <= 9; i++) Button(panels[p][1] + i + "Btn", 0f, 2.4f - i * 1.1f, root, panels[p][2], i, panel[p], panels[p][3] + i);
			// The tabs DecoBtn1 to DecoBtn5 sit at x -4, -2.8, -1.6, -0.4 and 0.8.
			Button("DecoBtn" + (p + 1), -4f + p * 1.2f, 3.4f, root, tabs[p], parent: root);
		}
		decoration.BearsS = panel[0];
		decoration.CandyS = panel[1];
		decoration.GlassesS = panel[2];
		decoration.HatS = panel[3];
		decoration.SprinkS = panel[4];
		// The button component starts disabled; show prints it as "off".
		Button("Up22", 4.8f, 3.4f, root, "up2B", parent: root).GetComponent<tk2dButton>().enabled = false;
		Button("Down22", 4.8f, -3.4f, root, "down2B", parent: root);

		Sprite("DialogBox1", -3.543615f, 0.5275519f, root);
		Sprite("DialogBox11", 3.57f, 0.5275519f, root);
		Sprite("DialogBox2", -6.55f, 0.5275519f, root);
		Sprite("DialogBox22", 7.21f, 0.5275519f, root);
		// The home, replay and rate buttons form a column at x 7.
		Button("Next", 3.9f, -2.2f, root, "next1st", parent: root);
		Button("HomeBtn", 7f, 2.18f, root, "home", parent: root);
		Button("ReplayBtn", 7f, 0.69f, root, "replay", parent: root);
		Button("RateBtn", 7f, -0.84f, root, "rate", parent: root);
	}
}
