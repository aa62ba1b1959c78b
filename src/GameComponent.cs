using UnityEngine;

public abstract class GameComponent : MonoBehaviour
{
	public abstract bool SingleInstance { get; }

	/// <summary>
	/// The scene's GameManager, or null where it has none
	/// </summary>
	protected GameManager GMgr
	{
		get { return FindObjectOfType<GameManager>(); }
	}

	void Awake()
	{
		// A second live instance removes itself before it initializes; the first goes on.
		if (SingleInstance && FindObjectsOfType(GetType()).Length > 1)
		{
			Destroy(this);
			return;
		}

		InternalInitialize();
	}

	protected virtual void InternalInitialize()
	{
	}
}
