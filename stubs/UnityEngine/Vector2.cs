// A stand-in for the Unity engine: a direction on a plane.
namespace UnityEngine;

/// <summary>
/// A direction on a plane; it turns into a Vector3 with z 0.
/// </summary>
public struct Vector2 {
	public float x;
	public float y;
	public static readonly Vector2 up = new Vector2(0, 1);

	public Vector2 (float x, float y)
	{
		this.x = x;
		this.y = y;
	}

	public static Vector2 operator - (Vector2 a)
	{
		return a * -1;
	}

	public static Vector2 operator * (Vector2 a, float d)
	{
		return new Vector2(a.x * d, a.y * d);
	}
}
