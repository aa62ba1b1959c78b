/*
 * Each frame slides the indicator icon left by the game manager's ship condition, clamped to 0..1,
 * times the container width. Nothing updates while no manager exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class ShipConditionDisplay : GameComponent
{
	[Header("Components")]
	public Image indicatorIcon;
	public RectTransform indicatorContainer;

	private Vector2 position = Vector2.zero;

	public override bool SingleInstance
	{
		get { return true; }
	}

	/// <summary>
	/// Updates display with Game Manager information
	/// </summary>
	void Update()
	{
		if (GMgr == null) return;

		float shipConditionRatio = GMgr.ShipCondition;
		// At a ratio of 0.5 and a width of 200, the icon sits at x = -100.
		position.x = -Mathf.Clamp01(shipConditionRatio) * indicatorContainer.rect.width;

		indicatorIcon.rectTransform.anchoredPosition = position;
	}
}
