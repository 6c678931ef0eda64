// A stand-in for the Unity engine: a body's physics settings, held only (no forces are worked out).
namespace UnityEngine;

/// <summary>
/// A body's physics settings; the values are held only.
/// </summary>
public class Rigidbody : Component {
	public bool useGravity = true;
	public bool isKinematic;
	public Vector3 velocity;
	public Vector3 angularVelocity;
	public RigidbodyConstraints constraints;
}
