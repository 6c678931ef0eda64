// A stand-in for the Unity engine: a point or direction in the scene.
using System;

namespace UnityEngine;

/// <summary>
/// A point or direction in the scene.
/// </summary>
public struct Vector3 {
	public float x;
	public float y;
	public float z;
	public static readonly Vector3 zero = new Vector3(0, 0, 0);
	public static readonly Vector3 up = new Vector3(0, 1, 0);
	public static readonly Vector3 right = new Vector3(1, 0, 0);

	public Vector3 (float x, float y, float z)
	{
		this.x = x;
		this.y = y;
		this.z = z;
	}

	public float magnitude {
		get { return (float)Math.Sqrt(x * x + y * y + z * z); }
	}

	public Vector3 normalized {
		get { return this * (1 / magnitude); }
	}

	public static Vector3 operator + (Vector3 a, Vector3 b)
	{
		return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
	}

	public static Vector3 operator - (Vector3 a, Vector3 b)
	{
		return a + -b;
	}

	public static Vector3 operator - (Vector3 a)
	{
		return a * -1;
	}

	public static Vector3 operator * (Vector3 a, float d)
	{
		return new Vector3(a.x * d, a.y * d, a.z * d);
	}

	public static implicit operator Vector3 (Vector2 v)
	{
		return new Vector3(v.x, v.y, 0);
	}
}
