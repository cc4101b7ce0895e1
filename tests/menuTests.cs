/*
 * Checks the main menu from a fresh start: the looping music and the delayed banner, the play,
 * music, sound, help and back buttons, the locked level grid, the back key's quit prompt, and taps
 * on a scaled screen. adsTests checks that each ad is a single call on the phone's activity, and
 * that with no activity only an error is logged.
 */
using UnityEngine;
using Xunit;

public class menuTests : play {
	[Fact]
	public void startMakesOneAdsObjectLoopsMusicAndShowsTheBannerTwoSecondsLater() {
		Assert.Contains("play bdSound (loop)", output.ToString());
		run("frames 100");
		// Two seconds at 0.02 s a frame is 100 frames, so the banner call comes in frame 101.
		Assert.False(Engine.activity.bannerShown);
		Assert.Contains("activity: ShowBanner(1)", run("frames 1"));
		Assert.Single(Engine.objects, o => o.name == "ads(Clone)");
	}

	[Fact]
	public void playOpensTheLevelGridWithAClickAndHidesTheBanner() {
		run("frames 100");
		Assert.Contains("sound menu_click_sound\nactivity: HideBanner()", run("click 668 308"));
		Assert.Equal(1, mainMenu.ScreenNo);
		Assert.False(Engine.activity.bannerShown);
	}

	[Fact]
	public void musicToggleStopsTheTrackAndStartsItAgain() {
		Assert.Contains("stop bdSound", run("click 532 496"));
		// A stored 1 means the music is off, and 0 means it is on.
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.Contains("play bdSound (loop)", run("click 532 496"));
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
	}

	[Fact]
	public void soundToggleSilencesEveryClickUntilTurnedOn() {
		run("click 672 496");
		Assert.Equal(1, PlayerPrefs.GetInt("sound"));
		// Play, the next grid page and back all click without a sound.
		Assert.DoesNotContain("sound", run("click 668 308", "click 977 620", "click 620 620"));
		run("click 672 496");
		Assert.Contains("sound menu_click_sound", run("click 668 308"));
	}

	[Fact]
	public void helpOpensAndATapAnywhereClosesIt() {
		run("click 812 496");
		Assert.Equal(4, mainMenu.ScreenNo);
		run("click 5 795");
		Assert.Equal(0, mainMenu.ScreenNo);
	}

	[Fact]
	public void levelGridLocksEveryLevelButTheFirstAndThoseKeyedOn() {
		PlayerPrefs.SetString("2", "1");
		PlayerPrefs.SetString("12", "on");
		run("click 668 308");
		Assert.True(drawn("Button style10 \"1\""));
		// Level 2 stays locked because its key holds "1", and only "on" unlocks a level. The style
		// index is the level plus 9: style10 is level 1 and style21 is level 12.
		Assert.True(drawn("DrawTexture lockScreenTexture (330, 170"));
		run("click 977 620", "frames 1");
		Assert.True(drawn("DrawTexture lockScreenTexture (140, 170"));
		Assert.True(drawn("Button style21 \"12\""));
		run("click 257 620");
		Assert.Contains("load level1", run("click 234 250"));
	}

	[Fact]
	public void backReturnsToTheMenuAndShowsTheBannerAgain() {
		run("click 668 308");
		Assert.Contains("activity: ShowBanner(1)", run("click 620 620"));
		Assert.Equal(0, mainMenu.ScreenNo);
	}

	[Fact]
	public void backKeyOpensTheQuitPromptWhereNoReturnsAndYesQuits() {
		run("click 668 308", "key escape");
		Assert.Equal(3, mainMenu.ScreenNo);
		// No is at 777,410 and Yes is at 447,410.
		run("click 777 410");
		Assert.Equal(0, mainMenu.ScreenNo);
		// Application.Quit logs "quit" and sets Engine.quit, which ends the frame loop, so nothing
		// prints after it.
		Assert.EndsWith("quit\n", run("key escape", "click 447 410"));
	}

	[Fact]
	public void backKeyOpensNoPromptOffAndroid() {
		Application.platform = RuntimePlatform.WindowsEditor;
		run("key escape");
		Assert.Equal(0, mainMenu.ScreenNo);
	}

	[Fact]
	public void aTapOnAScaledScreenLandsOnTheScaledButton() {
		// On the 1280 by 800 screen the help tap is 812,496. Scaled by 1.5 and 1.35 it becomes
		// 1218,669, and GUI divides the pointer back by the matrix scale.
		run("screen 1920 1080", "click 1218 669");
		Assert.Equal(4, mainMenu.ScreenNo);
	}
}

public class adsTests : play {
	[Fact]
	public void startSetsUpTheInterstitialThenTheBanner() {
		// Both setup calls come within the first two frames, and the other lines printed then are
		// dropped.
		Assert.Equal("activity: IntialTablePlaque(YOUR_APP_ID, YOUR_PLAQUE_AD_ID)\nactivity: InitalBanner(YOUR_APP_ID, YOUR_BANNER_AD_ID)\n", run("frames 2").Replace("youmi add show\n", ""));
	}

	[Fact]
	public void eachAdIsOneCallOnTheActivity() {
		run("frames 1");
		string before = output.ToString();
		BaiduAdsScript.OnShowBannerButtonClick();
		BaiduAdsScript.OnHideBannerButtonClick();
		BaiduAdsScript.OnPlaqueButtonClick();
		Assert.Equal(before + "activity: ShowBanner(1)\nactivity: HideBanner()\nactivity: ShowTablePlaque()\n", output.ToString());
	}

	[Fact]
	public void withoutAnActivityStartLogsTheErrorAndNoCallIsMade() {
		Application.platform = RuntimePlatform.WindowsEditor;
		// Off Android, GetStatic gives no activity, so no call reaches it.
		string printed = run("frames 100", "click 668 308", "click 620 620");
		Assert.Contains("error: nullll activity", printed);
		Assert.DoesNotContain("activity:", printed);
	}
}
