/*
 * Drives level 1 through the example's typed commands and checks the charged shot, the aim, the
 * following camera, the clock, pause and the end of the level. The constructor walks from the menu
 * to level 1 and keeps the ball's body and the camera for the tests. Times follow the fixed 0.02 s
 * frame, so 50 frames make one second.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Level 1 from the menu; the shot button's middle is at 1120,660, the pause button's at 1200,80.</summary>
public class levelTests : play {
	Rigidbody ball;
	Transform camera;

	public levelTests() {
		// Play opens the level grid, and the first cell loads level1 at the end of that frame.
		run("click 668 308", "click 234 250");
		ball = GameObject.Find("ball").GetComponent<Rigidbody>();
		camera = GameObject.FindWithTag("MainCamera").transform;
	}

	static float[] powers(string printed) {
		// Substring(10) drops the "PressTime:" prefix, leaving the power printed on that line.
		return printed.Split('\n').Where(l => l.StartsWith("PressTime:")).Select(l => float.Parse(l.Substring(10))).ToArray();
	}

	[Fact]
	public void holdingTheShotButtonChargesThePowerShownOnTheBar() {
		// Ten held frames take the power from 1 to 2.2, which is 0.12 a frame.
		Assert.Equal(2.2f, powers(run("hold 1120 660 10")).Last(), 3);
		Assert.True(drawn("DrawTexture progressInnerr (1100, 575, 38, -136.4"));
	}

	[Fact]
	public void thePowerTurnsDownAtFiveAndUpAtOne() {
		float[] p = powers(run("hold 1120 660 80"));
		int top = Array.IndexOf(p, p.Max());
		int bottom = Array.IndexOf(p, p.Skip(top).Min());
		// Each bound leaves room for one 0.12 step past the turning point.
		Assert.InRange(p[top], 5, 5.12f);
		Assert.InRange(p[bottom], 0.88f, 1);
		Assert.True(p[bottom + 1] > p[bottom]);
	}

	[Fact]
	public void releaseFiresTheBallFromTheCameraCountsAStrokeAndPlaysTheHit() {
		Assert.Contains("sound hitSound", run("hold 1120 660 17"));
		Assert.Equal(1, shooterScript.TotalStokes);
		Assert.True(cameraScript.movment);
		Assert.Equal(0, ball.velocity.x);
		// The camera starts straight behind the ball on z, so the shot has no x part.
		Assert.Equal(15.2f, ball.velocity.z, 3);
	}

	[Fact]
	public void lightPressesAreRemappedToSoftPutts() {
		run("click 1120 660");
		// A one-frame press gives speed 1 and a three-frame press gives speed 4.
		Assert.Equal(1, ball.velocity.z, 3);
		run("frames 1", "hold 1120 660 3");
		Assert.Equal(4, ball.velocity.z, 3);
	}

	[Fact]
	public void aSlowBallIsStoppedDeadAndTheNextShotAllowed() {
		Assert.Contains("Now intiate", run("hold 1120 660 10", "frames 200"));
		Assert.Equal(0, ball.velocity.magnitude);
		Assert.False(shooterScript.buttonRelease2);
	}

	[Fact]
	public void theStopRulePassesOverABallAtZeroSpeed() {
		run("frames 1");
		shooterScript.once = true;
		Assert.DoesNotContain("Now intiate", run("frames 1"));
	}

	[Fact]
	public void aDragTurnsTheCameraAroundTheBall() {
		run("frames 1", "drag 45");
		// The asserted spot is RotateAround by 90 degrees: the camera's offset (0, -5) in x and z
		// goes to (-5, 0).
		Assert.Equal(-5, camera.position.x, 3);
		Assert.Equal(0, camera.position.z, 3);
	}

	[Fact]
	public void noAimWhileAShotMovesOrTheShotButtonIsHeld() {
		run("hold 1120 660 10", "drag 45", "frames 200");
		// The pointer is still on the shot button from the hold, so setting held alone presses it.
		Engine.held = true;
		run("frames 2", "drag 45");
		Assert.Equal(0, camera.eulerAngles.y);
	}

	[Fact]
	public void reachingTheHoleCompletesTheLevelWithTheHoleSoundAndHidesTheShot() {
		// The two 0.5 spheres touch once the ball is within 1 unit of the hole at z 12.
		Assert.Contains("sound holeSound", run("hold 1120 660 17", "frames 80"));
		Assert.Equal(1, nextLevel.loadNextLevel);
		Assert.False(drawn("RepeatButton"));
	}

	[Fact]
	public void theCameraKeepsItsOffsetWhileTheShotMovesAndLetsGoWhenItStops() {
		run("hold 1120 660 10", "frames 30");
		Assert.Equal(-5, camera.position.z - ball.transform.position.z, 3);
		run("frames 200");
		Assert.False(cameraScript.movment);
		Assert.False(shooterScript.resetGame);
	}

	[Fact]
	public void theClockCountsDownAndUnderOneSecondEndsTheLevelUnfinished() {
		run("frames 50");
		// The clock starts at 120, and 50 frames take off one second.
		Assert.Equal(119, cameraScript.GameTime, 2);
		// The clock falls under 1 after 5950 frames in all, so 5960 more leave a margin.
		Assert.Contains("load mainMenu", run("frames 5960"));
		Assert.Equal("", PlayerPrefs.GetString("2"));
	}

	[Fact]
	public void pauseStopsTheClockAndHidesTheShotAndItsMenuButtonLeaves() {
		// 1200,80 is the middle of the pause button at 1140,20, sized 120. 640,400 is the middle
		// of the paused menu button at 540,340, sized 200 by 120.
		run("click 1200 80");
		float time = cameraScript.GameTime;
		run("frames 50");
		Assert.Equal(time, cameraScript.GameTime);
		Assert.False(drawn("RepeatButton"));
		Assert.Contains("load mainMenu", run("click 640 400"));
	}

	[Fact]
	public void theHudShowsTheStrokesAndTheTimeLeft() {
		run("hold 1120 660 10", "frames 1");
		Assert.True(drawn("Label \"Strokes: 1\""));
		// Twelve frames leave 119.76 s, which the HUD cuts to 119.
		Assert.True(drawn("Label \"Time: 119\""));
	}

	[Fact]
	public void twoSecondsAfterTheHoleTheNextLevelOpensOnTheGridAfterAnInterstitial() {
		string printed = run("hold 1120 660 17", "frames 200");
		Assert.Contains("activity: ShowTablePlaque()\nload mainMenu", printed);
		Assert.DoesNotContain("IntialTablePlaque", printed);
		Assert.Single(Engine.objects, o => o.name == "ads(Clone)");
		// cameraScript reads 1 from "level1", so it writes key "2" and unlocks the next level.
		Assert.Equal("on", PlayerPrefs.GetString("2"));
		// The second grid cell sits 190 to the right of the first.
		Assert.Contains("load level2", run("click 424 250"));
	}
}
