// A stand-in for the Unity engine: the screen's size in pixels.
namespace UnityEngine;

/// <summary>
/// The screen's size in pixels.
/// </summary>
public static class Screen {
	public static int width = 800;
	public static int height = 600;
}
