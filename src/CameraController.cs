/*
 * Moves the camera rig every LateUpdate toward a target point, easing there with SmoothDamp.
 * Follow sets an object to track; each frame the target becomes that object's position plus a lead
 * along its forward axis plus its measured velocity times a speed factor. Unfollow keeps the last
 * target, so the rig still settles there.
 */
using UnityEngine;

public class CameraController : GameComponent
{
	//=> Components
	Camera cameraComponent;
	Transform cameraTransform;
	// variables
	Quaternion defaultOrientation;
	float defaultDistance;

	Transform followObject;
	Vector3 lastObjectPosition = Vector3.zero;
	float leadDistance;
	float speedFactor;

	float laziness = 0.1f;
	Vector3 velocity = Vector3.zero;

	Vector3 targetPosition = Vector3.zero;
	const float MoveThreshold = 0.01f;

	public override bool SingleInstance 
	{
		get { return true; }
	}

	/// <summary>
	/// Initialize instance
	/// </summary>
	protected override void InternalInitialize()
	{
		cameraComponent = GetComponentInChildren<Camera>();
		cameraTransform = cameraComponent.transform;
		defaultOrientation = transform.localRotation;
		defaultDistance = cameraTransform.localPosition.magnitude;

		targetPosition = transform.position;
	}
  
	void LateUpdate() 
	{
		// Skips paused frames, where the velocity estimate would divide by zero.
		if (Time.deltaTime == 0.0f)
			return;
		
		if (followObject != null)
		{
			var curObjectPosition = followObject.position;
			var curObjectDirection = followObject.forward;

			// predict position
			var objectVelocity = (curObjectPosition - lastObjectPosition) / Time.deltaTime;

			// save data for the next frame
			targetPosition = curObjectPosition + curObjectDirection * leadDistance + objectVelocity * speedFactor;
			// Stored so the next frame's velocity covers one frame; with the defaults 3 and 5, a
			// still object facing +z puts the target 3 units ahead of it.
			lastObjectPosition = curObjectPosition;
		}

		var curPosition = transform.position;

		// Within 0.01 units the rig stops and the velocity is cleared, so the next SmoothDamp
		// starts from rest.
		if (Vector3.Distance(curPosition, targetPosition) > MoveThreshold)
		{
			// smooth damp the current position
			curPosition = Vector3.SmoothDamp(curPosition, targetPosition, ref velocity, laziness);

			transform.position = curPosition;
		}
		else
		{
			// reset the velocity
			velocity = Vector3.zero;
		}
	}

	/// <summary>
	/// Follow Target
	/// </summary>
	public void Follow(Transform target, float leadDistance = 3, float speedFactor = 5)
	{
		followObject = target;
		this.leadDistance = leadDistance;
		this.speedFactor = speedFactor;
		// Seeding this keeps the first frame's velocity from measuring a jump from a stale
		// position.
		lastObjectPosition = followObject.position;
	}

	/// <summary>
	/// Remove follow target
	/// </summary>
	public void Unfollow()
	{
		followObject = null;
	}

	public Camera CameraComponent
	{
		get 
		{ 
			return cameraComponent; 
		}
	}
}
