// A stand-in for the Unity engine: the keys and the mouse, as the host sets them for one frame.
using System.Collections.Generic;

namespace UnityEngine;

/// <summary>
/// The input of one frame: the host sets the keys down, the button pressed and the button
/// released, and Engine.Step clears them after the frame.
/// </summary>
public static class Input {
	public static List<KeyCode> keysDown = new List<KeyCode>();
	public static bool mouseDown;
	public static bool mouseUp;
	public static Vector3 mousePosition;

	public static bool GetKeyDown (KeyCode key)
	{
		return keysDown.Contains(key);
	}

	public static bool GetMouseButtonDown (int button)
	{
		return button == 0 && mouseDown;
	}

	public static bool GetMouseButtonUp (int button)
	{
		return button == 0 && mouseUp;
	}
}
