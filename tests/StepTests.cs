/*
 * Drives the four preparation scenes through taps, drags, keys and waits, and checks each one's
 * end. Grinding needs the packet poured; mixing needs five spoonfuls carried from bowl to machine;
 * the freezer needs four boxes dropped in; the cone step needs dough and cover placed. Each scene
 * ends with NextBtn moving from y -6 to (3.93, -0.28) and loading the following level. Several
 * tests preset GameManager counters or flags before entering, to show the scene resets or honours
 * them.
 */
using UnityEngine;
using Xunit;

public class StepTests : GameTest
{
	[Fact]
	public void GrindingPoursTheSugarGrindsForSixSecondsThenNextLoadsMixing()
	{
		Enter(1);
		// The packet is tapped only after 7.5 s in the scene, and then stops being pressable.
		Run("wait 7.5");
		string pour = Run("tap Packet", "wait 1");
		Assert.Contains("particles Par1", pour);
		Assert.Contains("sound SugarPouring", pour);
		Assert.False(Get<tk2dButton>("Packet").enabled);

		// Twelve seconds after the pour, NextBtn is still hidden at y -6. It appears with
		// "Fantastic" within 1.5 s more, when the bowl contents are hidden.
		Run("wait 12");
		Assert.Equal(-6f, Find("NextBtn").transform.position.y);
		string done = Run("wait 1.5");
		Assert.Contains("sound Fantastic", done);
		Assert.False(Get<GrandingScene>("GrandingScene").InBowl.activeSelf);
		AssertAt(3.93f, -0.28f, "NextBtn");
		Assert.Contains("level 2 Mixing", Run("tap NextBtn"));
	}

	[Theory]
	[InlineData(SystemLanguage.German, "gmn")]
	[InlineData(SystemLanguage.Chinese, "ch")]
	[InlineData(SystemLanguage.Indonesian, "ind")]
	[InlineData(SystemLanguage.Thai, "thi")]
	[InlineData(SystemLanguage.English, "ch")]
	public void TheGrindingDialogAndTheEatPromptFollowTheLanguage(SystemLanguage language, string suffix)
	{
		Application.systemLanguage = language;
		Enter(1);
		// German has its own suffix, while English uses the Chinese one, as in the menu.
		Assert.Equal("text-" + suffix, Get<tk2dSprite>("Dialog").CurrentSpriteName);
		Enter(5);
		Assert.Equal("TapToEat-" + suffix, Get<tk2dSprite>("TapToEat").CurrentSpriteName);
	}

	[Fact]
	public void BackAndEscapeLeaveTheGrindingForTheMenu()
	{
		Enter(1);
		Assert.Contains("level 0 MainMenu", Run("tap BackBtn"));
		Enter(1);
		Assert.Contains("level 0 MainMenu", Run("key Escape"));
	}

	[Fact]
	public void FiveSpoonfulsInTheMachineFinishTheMixing()
	{
		Enter(2);
		// Each round fills the spoon at the bowl (0, 0.8) and empties it at the machine (2.7, 3).
		// After five rounds the bowl is at scale 0 and the machine full.
		for (int i = 0; i < 5; i++) Run("drag Spoon 0 0.8", "drag Spoon 2.7 3", "wait 0.6");
		Assert.Equal(0f, Find("CreamInBowl").transform.localScale.y, 3);
		Assert.Equal(1f, Find("CreamMachine").transform.localScale.y, 3);
		AssertAt(3.93f, -0.28f, "NextBtn");
		Assert.Contains("level 3 Freezer", Run("tap NextBtn"));
	}

	[Fact]
	public void TheSpoonFillsOnlyWhenEmptyAndAtMostFiveTimesFromAFreshCount()
	{
		// The counter set to 5 before entry is reset by entering: two bowl drags leave it at 1,
		// since a full spoon does not fill again. The bowl's scale drops by 0.2 from 1 to 0.8.
		GameManager.Instance.i_SpoonCounter = 5;
		Enter(2);
		Run("drag Spoon 0 0.8", "drag Spoon 0 0.8");
		Assert.Equal(1, GameManager.Instance.i_SpoonCounter);
		Assert.Equal(0.8f, Find("CreamInBowl").transform.localScale.y, 3);

		// Emptying twice hides the cream on the spoon, and the spoon goes back to its rest point.
		Run("drag Spoon 2.7 3", "drag Spoon 2.7 3");
		Assert.Equal(0f, Get<tk2dSprite>("CreamSpoon").color.a);
		AssertAt(0.4236f, 1.9613f, "Spoon");

		// With the counter at 5 the bowl gives no more cream.
		GameManager.Instance.i_SpoonCounter = 5;
		Run("drag Spoon 0 0.8");
		Assert.Equal(0f, Get<tk2dSprite>("CreamSpoon").color.a);
	}

	[Fact]
	public void FourBoxesInTheFreezerFinishTheStep()
	{
		Enter(3);
		// Boxes dropped at one point line up in slots from x -3.9 to -0.6 at y 0.8, 1.1 apart.
		for (int i = 1; i <= 4; i++) Run("drag CreamBox" + i + " -2 1");
		Run("wait 0.6");
		AssertAt(-3.9f, 0.8f, "CreamBox1");
		AssertAt(-0.6f, 0.8f, "CreamBox4");
		AssertAt(3.93f, -0.28f, "NextBtn");
		Assert.Contains("level 4 Cone", Run("tap NextBtn"));
	}

	[Fact]
	public void ABoxDroppedOutsideTheFreezerGoesBackAndOneInsideStays()
	{
		// A counter of 3 is reset on entry too: one box inside does not bring NextBtn up.
		GameManager.Instance.i_FreezerBoxCounter = 3;
		Enter(3);
		Run("drag CreamBox2 5 1");
		AssertAt(3f, -0.05f, "CreamBox2");

		// A box dropped inside snaps to its slot and loses its Drag component, so the later drag
		// outside leaves it there.
		Run("drag CreamBox2 -2 1", "wait 0.6", "drag CreamBox2 5 1");
		AssertAt(-3.9f, 0.8f, "CreamBox2");
		Assert.Null(Get<Drag>("CreamBox2"));
		Assert.Equal(-6f, Find("NextBtn").transform.position.y);
	}

	[Fact]
	public void DoughAndCoverOnTheConeMakerFinishTheConeOnAReplayToo()
	{
		// Both flags set true, as a replay would leave them, still require both drags before
		// NextBtn comes up.
		GameManager.Instance.b_IsDoughDone = true;
		GameManager.Instance.b_IsCoverDone = true;
		Enter(4);
		Run("drag DoughDrag 0 0", "wait 0.6");
		AssertAt(0.07f, -0.39f, "DoughDrag");
		Assert.Equal(-6f, Find("NextBtn").transform.position.y);

		// The cover dropped at (3, 3), away from the cone, stays where it was dropped. At (0.5,
		// 0.5) it snaps to (0.07, -0.19).
		Run("drag CoverDrag 3 3");
		AssertAt(3f, 3f, "CoverDrag");
		Run("drag CoverDrag 0.5 0.5", "wait 0.6");
		AssertAt(0.07f, -0.19f, "CoverDrag");
		AssertAt(3.93f, -0.28f, "NextBtn");
		Assert.Contains("level 5 Decoration", Run("tap NextBtn"));
	}
}
