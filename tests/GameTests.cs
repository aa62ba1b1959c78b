/*
 * xUnit tests that build a fresh Scene and drive it frame by frame, checking the time-scale label
 * and its reset at quit, the camera's lead, pause and settling, the trip panel's text and end, the
 * condition icon's clamping and single-instance removal. Parallel runs are disabled because the
 * stub engine keeps scripts and time settings in static fields.
 */
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void TimeScaleStopsAtATenthAndOneAndResetsAtQuit()
	{
		var scene = new Scene(60);
		for (int i = 0; i < 12; i++) scene.Frames(1, -1);
		// Twelve scroll-down frames reach the 0.1 floor, and fixedDeltaTime must follow the time
		// scale.
		Assert.Equal(("Time Scale : 0.1", 0.02f * Time.timeScale), (scene.label.text, Time.fixedDeltaTime));
		for (int i = 0; i < 12; i++) scene.Frames(1, 1);
		Assert.Equal(("Time Scale : 1", 1f), (scene.label.text, Time.timeScale));
		scene.Frames(1, -1);
		Player.Quit();
		Assert.Equal((1f, 0.02f), (Time.timeScale, Time.fixedDeltaTime));
	}

	[Fact]
	public void CameraLeadsTheShipHoldsWhenPausedAndSettlesAfterUnfollow()
	{
		var scene = new Scene(60);
		scene.Frames(61);
		var unpaused = scene.rig.transform.position;
		Assert.True(unpaused.z > scene.ship.position.z + 20);

		// The same run with a paused frame in it ends in the same place.
		scene = new Scene(60);
		scene.Frames(60);
		Time.timeScale = 0;
		scene.Frames(1);
		Time.timeScale = 1;
		scene.Frames(1);
		// A frame at time scale 0 has deltaTime 0, so the rig must end exactly where it did
		// without the pause.
		Assert.Equal(unpaused, scene.rig.transform.position);

		var heading = scene.ship.position + new Vector3(0, 0, 3 + 5 * 5);
		scene.rig.Unfollow();
		scene.Frames(120);
		Assert.True(Vector3.Distance(scene.rig.transform.position, heading) < 0.05f);
	}

	[Fact]
	public void TripPanelShowsTimeAndProgressThenEndsOnFullAndHolds()
	{
		var scene = new Scene(7450);
		// One 3725-second frame is half of 7450: 3725 / 3600 = 1 hour, 3725 / 60 % 60 = 2 minutes,
		// 3725 % 60 = 5 seconds, and the icon sits at half of 400.
		Player.Frame(3725);
		Assert.StartsWith("01:02:05 50% | ship icon 200 |", scene.ToString());
		Assert.Equal(200, scene.panel.sliderTrack.rect.width);
		Player.Frame(3725);
		Assert.StartsWith("00:00:00 100% | ship icon 400 |", scene.ToString());
		scene.panel.percentage.text = "held";
		Player.Frame(1);
		Assert.Equal("held", scene.panel.percentage.text);
	}

	[Fact]
	public void ConditionDisplayIsClamped()
	{
		var scene = new Scene(60);
		float IconX(float condition)
		{
			scene.manager.ShipCondition = condition;
			scene.Frames(1);
			return scene.condition.indicatorIcon.rectTransform.anchoredPosition.x;
		}
		Assert.Equal((-100f, -200f, 0f), (IconX(0.5f), IconX(3), IconX(-1)));
	}

	[Fact]
	public void SecondInstanceRemovesItselfBeforeItInitializes()
	{
		new Scene(60);
		new GameObject().AddComponent<CameraController>();
		Assert.Single(Object.FindObjectsOfType(typeof(CameraController)));
	}
}
