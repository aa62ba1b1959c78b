/*
 * Boots the player and builds the objects the game scripts use: a GameManager, a trip panel and a
 * condition display on sized rect transforms, a time-scale label, a moving ship and a camera rig
 * following it. Frames runs frames of 1/60 second under one scroll value, and ToString reports the
 * texts and positions.
 */
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scene that the game's scripts expect, as Unity would load it, and its frames
/// </summary>
public class Scene
{
	public GameManager manager;
	public TripProgressPanel panel;
	public ShipConditionDisplay condition;
	public TextMeshProUGUI label;
	public CameraController rig;
	public Transform ship;

	public Scene(float tripLength)
	{
		// Boot empties the live script list, so FindObjectOfType cannot return an earlier scene's
		// GameManager, and resets time settings a previous run may have changed.
		Player.Boot();
		manager = new GameObject().AddComponent<GameManager>();
		manager.tripLength = tripLength;

		panel = new GameObject().AddComponent<TripProgressPanel>();
		panel.timeRemaining = new GameObject().AddComponent<Text>();
		panel.percentage = new GameObject().AddComponent<Text>();
		panel.sliderContainer = Rect(400);
		panel.sliderTrack = Rect(0);
		panel.sliderShip = Rect(20);

		condition = new GameObject().AddComponent<ShipConditionDisplay>();
		condition.indicatorIcon = Rect(20).gameObject.AddComponent<Image>();
		condition.indicatorContainer = Rect(200);

		label = new GameObject().AddComponent<TextMeshProUGUI>();
		label.text = "Time Scale : 1";
		label.gameObject.AddComponent<AdjustTimeScale>();

		ship = new GameObject().AddComponent<Ship>().transform;
		var cameraRig = new GameObject();
		// The camera is a child object of the rig, placed 5 up and 10 back in local coordinates.
		new GameObject(cameraRig).AddComponent<Camera>().transform.localPosition = new Vector3(0, 5, -10);
		rig = cameraRig.AddComponent<CameraController>();
		rig.Follow(ship);
	}

	static RectTransform Rect(float width)
	{
		var rect = new GameObject().AddComponent<RectTransform>();
		rect.rect.width = width;
		return rect;
	}

	public void Frames(int count, float scroll = 0)
	{
		// The scroll holds this value for all count frames; a call without it sets 0.
		Input.axes["Mouse ScrollWheel"] = scroll;
		for (int i = 0; i < count; i++)
		{
			Player.Frame(1 / 60f);
		}
	}

	public override string ToString()
	{
		return $"{panel.timeRemaining.text} {panel.percentage.text} | ship icon {panel.sliderShip.anchoredPosition.x:0.#} | condition "
			+ $"{condition.indicatorIcon.rectTransform.anchoredPosition.x:0.#} | {label.text} | rig {rig.transform.position} ship {ship.position}";
	}

	// The ship moves forward each frame.
	class Ship : MonoBehaviour
	{
		void Update()
		{
			// With forward (0, 0, 1) this is 5 units per scaled second, so one 1/60 frame adds
			// about 0.083 to z.
			transform.position = transform.position + transform.forward * (5 * Time.deltaTime);
		}
	}
}
