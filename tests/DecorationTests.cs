/*
 * Drives the decoration scene (level 5) through taps and waits on the virtual clock. Then it reads
 * sprite names, button enabled flags, positions and counts of cloned objects to check each rule.
 * Each rule is checked this way: choosing a cone and scoop, stacking scoops, scrolling the two
 * lists, ignoring choices while one flies, unlocking Next after all five tabs, and the eating
 * stage. SecondStage is the shared setup for every test past the cone-and-scoop stage.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class DecorationTests : GameTest
{
	/// <summary>
	/// Picks a cone and a scoop, waits out their tweens, taps Next and waits 2.1 s so the
	/// decoration tabs are in place.
	/// </summary>
	void SecondStage()
	{
		Enter(5);
		Run("tap Cone1Btn", "tap Scoop1", "wait 1.1", "tap Next", "wait 2.1");
	}

	/// <summary>
	/// Counts active objects by exact name, so flying copies are counted by their "(Clone)" suffix.
	/// </summary>
	static int Copies(string name) => Engine.Active().Count(g => g.name == name);

	[Fact]
	public void AConeAndAScoopChosenShowNext()
	{
		Enter(5);
		Assert.False(Get<tk2dButton>("Next").enabled);
		Run("tap Cone3Btn", "wait 1.1");
		// Cone3Btn gives the sprite named cone2, so this button's number and the sprite's name
		// differ.
		Assert.Equal("cone2", Get<tk2dSprite>("Cone").CurrentSpriteName);
		// After 1.1 s the copy that flew to the cone is gone again.
		Assert.Equal(0, Copies("Cone3Btn(Clone)"));
		Assert.False(Get<tk2dButton>("Next").enabled);

		Assert.Contains("particles StarPar1", Run("tap Scoop4", "wait 0.6"));
		Assert.Equal("cream4", Get<tk2dSprite>("Cream1").CurrentSpriteName);
		AssertAt(0.07f, 0.9f, "Cream1");
		Assert.True(Get<tk2dButton>("Next").enabled);
		Assert.Equal(1f, Get<tk2dSprite>("Next").color.a);
	}

	[Fact]
	public void ScoopsFillSlotsOneToFourThenRestyleTheFirst()
	{
		Enter(5);
		// Four scoops fill slots bottom-up: Cream1 at y 0.9, Cream3 at 1.88, Cream4 at 2.42, a
		// step of 0.54 between the top two.
		Run("tap Scoop1", "tap Scoop2", "tap Scoop3", "tap Scoop4", "wait 0.6");
		AssertAt(0.07f, 1.88f, "Cream3");
		AssertAt(0.07f, 2.42f, "Cream4");
		Assert.Equal("cream1", Get<tk2dSprite>("Cream3").CurrentSpriteName);

		// A fifth scoop restyles Cream1 instead of adding a child, so the cone keeps four
		// children.
		Run("tap Scoop2", "wait 0.6");
		Assert.Equal("cream2", Get<tk2dSprite>("Cream1").CurrentSpriteName);
		Assert.Equal(4, Find("Cone").transform.childCount);
	}

	[Fact]
	public void TheConeListScrollsBetweenItsLimits()
	{
		Enter(5);
		Assert.False(Get<tk2dButton>("Down").enabled);
		// The list starts at y 1 and moves 1 per tap. The second tap lands while the first move
		// runs and is ignored, so it ends at 2, not 3.
		Run("tap Up", "tap Up", "wait 0.6");
		AssertAt(-6.2f, 2f, "Con");
		Assert.True(Get<tk2dButton>("Down").enabled);

		// Five more taps from 2 would pass 7, but the list stops at its top limit of 6 and Up
		// disables.
		for (int i = 0; i < 5; i++) Run("tap Up", "wait 0.6");
		AssertAt(-6.2f, 6f, "Con");
		Assert.False(Get<tk2dButton>("Up").enabled);

		// Five taps down from 6 reach the bottom limit of 1, where Down disables and Up is enabled
		// again.
		for (int i = 0; i < 5; i++) Run("tap Down", "wait 0.6");
		AssertAt(-6.2f, 1f, "Con");
		Assert.False(Get<tk2dButton>("Down").enabled);
		Assert.True(Get<tk2dButton>("Up").enabled);
	}

	[Fact]
	public void APanelScrollWaitsForTheConeListAndEachTabOpensItsPanelAtTheBottom()
	{
		SecondStage();
		Assert.False(Get<tk2dButton>("Up22").enabled);
		// Up22 is tapped while the cone list is moving, so the bears panel stays at y 1.
		Run("tap DecoBtn1", "tap Up", "tap Up22", "wait 0.6");
		AssertAt(-6.2f, 2f, "Con");
		AssertAt(6.2f, 1f, "Bears");

		// Five of these six taps take the panel from 1 to 6. The sixth finds Up22 disabled at the
		// top.
		for (int i = 0; i < 6; i++) Run("tap Up22", "wait 0.6");
		AssertAt(6.2f, 6f, "Bears");
		Assert.False(Get<tk2dButton>("Up22").enabled);

		// Reopening a tab puts its panel back at y 1. Find gives null for Candys, the panel of the
		// tab left.
		Run("tap DecoBtn2", "tap DecoBtn1");
		AssertAt(6.2f, 1f, "Bears");
		Assert.Null(Find("Candys"));
		Assert.False(Get<tk2dButton>("Down22").enabled);
	}

	[Fact]
	public void ConesGlassesAndHatsWaitForTheOneInFlight()
	{
		SecondStage();
		// Glass2Btn starts a flight. Hat5Btn and Cone2Btn, tapped during it, leave the hat sprite
		// blank.
		Run("tap DecoBtn3", "tap Glass2Btn", "tap DecoBtn4", "tap Hat5Btn", "tap Cone2Btn", "wait 1.1");
		Assert.Equal("glasses2", Get<tk2dSprite>("Glas").CurrentSpriteName);
		Assert.Equal("blank", Get<tk2dSprite>("Haat").CurrentSpriteName);
		Assert.Equal("cone1", Get<tk2dSprite>("Cone").CurrentSpriteName);

		// Once nothing is in flight, the same hat tap is taken and the hat lands at (-0.13, 1.31).
		Run("tap Hat5Btn", "wait 1.1");
		Assert.Equal("hat5", Get<tk2dSprite>("Haat").CurrentSpriteName);
		AssertAt(-0.13f, 1.31f, "Haat");
	}

	[Fact]
	public void VisitingAllFiveTabsWhileDecoratingShowsNextForEating()
	{
		SecondStage();
		Assert.True(Get<tk2dButton>("DecoBtn1").enabled);
		AssertAt(-3.54f, 0.53f, "DialogBox2");

		// Bears stack as copies, each at half scale, so two taps give two clones. A candy and a
		// sprinkle give one each.
		Run("tap DecoBtn1", "tap Bear3Btn", "tap Bear3Btn", "wait 1.1", "tap DecoBtn2", "tap Candy1Btn", "wait 1.1", "tap DecoBtn5", "tap Sprink9Btn", "wait 1.1");
		Assert.Equal(2, Copies("Bear3Btn(Clone)"));
		Assert.Equal(0.5f, Find("Bear3Btn(Clone)").transform.localScale.x, 3);
		Assert.Equal(1, Copies("Candy1Btn(Clone)"));
		Assert.Equal(1, Copies("Sprink9Btn(Clone)"));

		// A second glass replaces the first sprite and leaves no clone behind.
		Run("tap DecoBtn3", "tap Glass2Btn", "wait 1.1", "tap Glass5Btn", "wait 1.1");
		Assert.Equal("glasses5", Get<tk2dSprite>("Glas").CurrentSpriteName);
		Assert.Equal(0, Copies("Glass5Btn(Clone)"));
		Assert.False(Get<tk2dButton>("Next").enabled);

		// Opening the fourth tab is the fifth tab visited here, and that alone enables Next with
		// the eating action.
		Run("tap DecoBtn4", "wait 0.1");
		Assert.True(Get<tk2dButton>("Next").enabled);
		Assert.Equal("next2nd", Get<tk2dButton>("Next").ActionUp);
	}

	[Fact]
	public void EatingTakesABiteAtEachPressThenHomeAndReplayLeave()
	{
		SecondStage();
		Run("tap DecoBtn1", "tap DecoBtn2", "tap DecoBtn3", "tap DecoBtn4", "tap DecoBtn5", "wait 0.1");
		// Before Next starts the eating stage, a tap on the background takes no bite.
		Assert.DoesNotContain("EatSound", Run("tap Bg 0.1 0.5"));

		// Next plays FinalSound and shows Eat at full scale. 3.5 s later a Chartboost interstitial
		// is shown, Eat shrinks to 0 and the three end buttons stand in a column at x 3.68.
		Assert.Contains("sound FinalSound", Run("tap Next", "wait 3.5"));
		Assert.Equal(1f, Find("Eat").transform.localScale.x, 3);
		Assert.Contains("ad chartboost interstitial shown Default", Run("wait 3.5"));
		Assert.Equal(0f, Find("Eat").transform.localScale.x, 3);
		AssertAt(3.68f, 2.18f, "HomeBtn");
		AssertAt(3.68f, 0.69f, "ReplayBtn");
		AssertAt(3.68f, -0.84f, "RateBtn");

		// Each background tap prints EatSound and leaves a bite mask at the tapped point, here two
		// masks with one at (0.1, 0.5).
		Assert.Contains("sound EatSound", Run("tap Bg 0.1 0.5"));
		Assert.Contains("sound EatSound", Run("tap Bg -0.2 1.5"));
		Assert.Equal(2, Copies("AddMask(Clone)"));
		AssertAt(0.1f, 0.5f, "AddMask(Clone)");
		Assert.Contains("level 1 Grinding", Run("tap ReplayBtn"));

		Enter(5);
		Assert.Contains("level 0 MainMenu", Run("tap HomeBtn"));
	}
}
