using System;
using UnityEngine;

public class GameManager : GameComponent
{
	public float tripLength = 60; // seconds, set in the scene
	float gameTime;

	public override bool SingleInstance
	{
		get { return true; }
	}

	public float TimeRemaining
	{
		get { return Math.Max(tripLength - gameTime, 0); }
	}

	public float TripProgress
	{
		get { return Mathf.Clamp01(gameTime / tripLength); }
	}

	/// <summary>
	/// The frame that ends the trip still counts, so the panels show its end
	/// </summary>
	public bool IsRunning { get; private set; } = true;

	public float ShipCondition { get; set; } = 1;

	void Update()
	{
		IsRunning = gameTime < tripLength;
		gameTime += Time.deltaTime;
	}
}
