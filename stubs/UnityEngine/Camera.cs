// A stand-in for the Unity engine: a camera (nothing is drawn).
using System;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// A perspective view, 60 degrees high, from the camera's position and rotation.
/// </summary>
public class Camera : Behaviour {
	public Color backgroundColor;

	/// <summary>
	/// The first enabled camera on an active object.
	/// </summary>
	public static Camera main {
		get { return GameObject.all.Where(gameObject => gameObject.activeInHierarchy).Select(gameObject => gameObject.GetComponent<Camera>()).FirstOrDefault(camera => camera && camera.enabled); }
	}

	/// <summary>
	/// Where the point shows: 0 to 1 across and up the screen, and its distance ahead as z.
	/// </summary>
	public Vector3 WorldToViewportPoint (Vector3 position)
	{
		Vector3 seen = Quaternion.Inverse(transform.rotation) * (position - transform.position);
		float halfHeight = seen.z * (float)Math.Tan(Math.PI / 6);
		return new Vector3(0.5f + seen.x / (halfHeight * Screen.width / Screen.height) / 2, 0.5f + seen.y / halfHeight / 2, seen.z);
	}
}
