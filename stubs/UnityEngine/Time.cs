// A stand-in for the Unity engine: the frame's time.
namespace UnityEngine;

/// <summary>
/// The seconds of the frame that Engine.Step runs.
/// </summary>
public static class Time {
	public static float deltaTime;
}
