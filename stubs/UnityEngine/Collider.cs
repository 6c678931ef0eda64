// A stand-in for the Unity engine: an object's box for the overlap checks.
namespace UnityEngine;

/// <summary>
/// The box round transform.position that Engine.Step checks for overlaps.
/// </summary>
public class Collider : Component {
	public bool enabled = true;
	public bool isTrigger;
	/// <summary>
	/// The stand-in's own member: the box's size.
	/// </summary>
	public Vector3 size = new Vector3(1, 1, 1);

	public Bounds bounds {
		get { return new Bounds(transform.position, size); }
	}
}
