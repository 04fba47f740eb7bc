/*
 * Checks the main menu scene. The logo and the menu's slide-in happen on the first entry only.
 * Play and rate get their actions, and the title follows the system language. Play loads scene 1
 * only while the exit dialog flag is off. The first launch stores lock flags in the prefs once.
 */
using UnityEngine;
using Xunit;

public class MenuTests : GameTest
{
	[Fact]
	public void IntroShowsTheLogoOnTheFirstEntryOnlyThenMakesPlayAndRatePressable()
	{
		Run("wait 1");
		Assert.True(Find("LogoObject").transform.localScale.x > 0f);
		// One second in, the logo is showing and the menu still waits at y 10 above its final
		// place.
		AssertAt(0f, 10f, "MainMenu");

		string intro = Run("wait 16");
		Assert.Contains("sound HornSound", intro);
		Assert.Contains("sound Welcome", intro);
		AssertAt(0f, 0f, "MainMenu");
		AssertAt(9f, -1.45f, "Truck");
		AssertAt(3.33f, -1f, "Character");
		Assert.Equal("LoadNextLevel", Get<tk2dButton>("BtnPlay").ActionUp);
		Assert.Equal("RateUsBtn", Get<tk2dButton>("BtnRate").ActionUp);

		// A second entry skips the logo: after 0.1 s the menu is already at y 0 and the logo's
		// scale is 0.
		Application.LoadLevel(0);
		Run("wait 0.1");
		AssertAt(0f, 0f, "MainMenu");
		Assert.Equal(0f, Find("LogoObject").transform.localScale.x);
	}

	[Theory]
	[InlineData(SystemLanguage.Chinese, "Title_Ch")]
	[InlineData(SystemLanguage.Indonesian, "Title_Ind")]
	[InlineData(SystemLanguage.Thai, "Title_Thi")]
	[InlineData(SystemLanguage.English, "Title_Ch")]
	public void TheTitleShownAndMovedInFollowsTheLanguage(SystemLanguage language, string title)
	{
		Application.systemLanguage = language;
		Run("wait 16");
		MainMenu menu = Get<MainMenu>("MenuObj");
		Assert.False(menu.Title_En.activeSelf);
		AssertAt(0f, 1.13f, title);
	}

	[Fact]
	public void PlayLoadsTheFirstStepUnlessTheExitDialogIsOpen()
	{
		Run("wait 16");
		GameManager.Instance.b_ExitDialogEnable = true;
		// With the exit dialog flag set, the tap loads no level at all.
		Assert.DoesNotContain("level", Run("tap BtnPlay", "wait 0.1"));

		GameManager.Instance.b_ExitDialogEnable = false;
		string play = Run("tap BtnPlay", "wait 0.1");
		Assert.Contains("sound PopSound", play);
		Assert.Contains("level 1 Grinding", play);
	}

	[Fact]
	public void TheFirstLaunchLocksLevelsTwoToFourOnce()
	{
		Run("wait 0");
		// Each default is the opposite of the expected value, so these pass only if the flags were
		// stored: level 1 unlocked, levels 2 to 4 locked.
		Assert.False(PlayerPrefsX.GetBool("LEVEL_1_LOCKED", true));
		for (int level = 2; level <= 4; level++) Assert.True(PlayerPrefsX.GetBool("LEVEL_" + level + "_LOCKED", false));

		// A relaunch on the same prefs file keeps level 2 unlocked, so the locks are written on
		// the first launch only.
		PlayerPrefsX.SetBool("LEVEL_2_LOCKED", false);
		Engine.Reset();
		Engine.Load(0);
		Run("wait 0");
		Assert.False(PlayerPrefsX.GetBool("LEVEL_2_LOCKED", true));
	}
}
