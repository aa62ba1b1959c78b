/*
 * While a game manager exists and is running, shows the remaining time as whole seconds formatted
 * by Util.SecondsToHMS. Trip progress sets both the track width and the ship's x to the container
 * width times progress, and the percentage is floored.
 */
using UnityEngine;
using UnityEngine.UI;

public class TripProgressPanel : GameComponent
{
	[Header("Components")]
	public Text timeRemaining;
	public Text percentage;
	public RectTransform sliderContainer;
	public RectTransform sliderTrack;
	public RectTransform sliderShip;

	private Vector2 shipPosition = Vector2.zero;

	public override bool SingleInstance
	{
		get { return true; }
	}

	/// <summary>
	/// Updates display with Game Manager information
	/// </summary>
	void Update()
	{
		if (GMgr == null || GMgr.IsRunning == false) return;

		// update display text
		int timeInSeconds = Mathf.FloorToInt(GMgr.TimeRemaining);
		timeRemaining.text = Util.SecondsToHMS(timeInSeconds);

		// update slider
		float tripProgress = GMgr.TripProgress;
		float sliderWidth = sliderContainer.rect.width;

		sliderTrack.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, sliderWidth * tripProgress);

		// For example, progress 0.5 on a 300-wide container gives a 150-wide track, the ship at x
		// 150 and the text 50%.
		shipPosition.x = sliderWidth * tripProgress;
		sliderShip.anchoredPosition = shipPosition;

		// update percentage
		percentage.text = Mathf.FloorToInt(tripProgress * 100) + "%";
	}
}
