// A stand-in for the Unity engine: a box lined up with the axes.
using System;

namespace UnityEngine;

/// <summary>
/// A box lined up with the axes, by its center and size.
/// </summary>
public struct Bounds {
	public Vector3 center;
	public Vector3 size;

	public Bounds (Vector3 center, Vector3 size)
	{
		this.center = center;
		this.size = size;
	}

	public bool Contains (Vector3 point)
	{
		return Intersects(new Bounds(point, Vector3.zero));
	}

	/// <summary>
	/// True where the two boxes overlap; boxes that only touch do not.
	/// </summary>
	public bool Intersects (Bounds other)
	{
		return Math.Abs(center.x - other.center.x) < (size.x + other.size.x) / 2
			&& Math.Abs(center.y - other.center.y) < (size.y + other.size.y) / 2
			&& Math.Abs(center.z - other.center.z) < (size.z + other.size.z) / 2;
	}
}
