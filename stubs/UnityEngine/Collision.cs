// A stand-in for the Unity engine: what OnCollisionEnter is told.
namespace UnityEngine;

/// <summary>
/// A collision, naming the other object.
/// </summary>
public class Collision {
	public GameObject gameObject;
}
