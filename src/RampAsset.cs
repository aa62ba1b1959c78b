/*
 * Asset holding a gradient, a size defaulting to 16, and flip and overwrite flags.
 */
using UnityEngine;

[CreateAssetMenu]
public class RampAsset : ScriptableObject
{
	public bool up; // check for flipping coords
	public Gradient gradient = new Gradient();
	public int size = 16;
	public bool overwriteExisting = true;
}
