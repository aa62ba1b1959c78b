using System;
using UnityEngine;
using TMPro;

public class AdjustTimeScale : MonoBehaviour
{
	TextMeshProUGUI textMesh;

	// Start is called before the first frame update
	void Start()
	{
		textMesh = GetComponent<TextMeshProUGUI>();
	}

	// Update is called once per frame
	void Update()
	{
		float scrollWheel = Input.GetAxis("Mouse ScrollWheel");

		if (scrollWheel > 0)
		{
			if (Time.timeScale < 1)
			{
				Time.timeScale += .1f;
			}

			// Scales the physics step with the time scale, so the count of fixed updates per game
			// second stays the same.
			Time.fixedDeltaTime = 0.02f * Time.timeScale;

			if (textMesh != null)
			{
				textMesh.text = "Time Scale : " + Math.Round(Time.timeScale, 2);
			}
		} else if (scrollWheel < 0)
		{
			// Only steps down from 0.19 or above (eight steps of .1 leave it just under 0.2), so the
			// scale stays at about 0.1 or more and never hits zero.
			if (Time.timeScale >= 0.19f)
			{
				Time.timeScale -= .1f;
			}

			Time.fixedDeltaTime = 0.02f * Time.timeScale;

			if (textMesh != null)
			{
				textMesh.text = "Time Scale : " + Math.Round(Time.timeScale, 2);
			}
		}
    }

	/// <summary>
	/// Resets scene's time scale to normal
	/// </summary>
	void OnApplicationQuit()
	{
		Time.timeScale = 1;
		Time.fixedDeltaTime = 0.02f;
    }
}
