// A stand-in for the Unity engine: a light (nothing is drawn).
namespace UnityEngine;

/// <summary>
/// A light and its intensity.
/// </summary>
public class Light : Behaviour {
	public float intensity = 1;
}
