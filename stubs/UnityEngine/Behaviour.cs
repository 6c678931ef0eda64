// A stand-in for the Unity engine: a component that can be turned off.
namespace UnityEngine;

/// <summary>
/// A component that takes part only while enabled.
/// </summary>
public class Behaviour : Component {
	public bool enabled = true;
}
