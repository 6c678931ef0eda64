// A stand-in for the Unity engine: a turn in the scene, worked out with System.Numerics.
using System;
using Numerics = System.Numerics;

namespace UnityEngine;

/// <summary>
/// A turn in the scene.
/// </summary>
public struct Quaternion {
	Numerics.Quaternion value;
	public static readonly Quaternion identity = new Quaternion(Numerics.Quaternion.Identity);

	Quaternion (Numerics.Quaternion value)
	{
		this.value = value;
	}

	/// <summary>
	/// Turns by degrees about z, then x, then y.
	/// </summary>
	public static Quaternion Euler (float x, float y, float z)
	{
		float radians = (float)Math.PI / 180;
		return new Quaternion(Numerics.Quaternion.CreateFromYawPitchRoll(y * radians, x * radians, z * radians));
	}

	public static Quaternion Inverse (Quaternion rotation)
	{
		return new Quaternion(Numerics.Quaternion.Inverse(rotation.value));
	}

	public static Quaternion operator * (Quaternion a, Quaternion b)
	{
		return new Quaternion(a.value * b.value);
	}

	public static Vector3 operator * (Quaternion rotation, Vector3 point)
	{
		Numerics.Vector3 turned = Numerics.Vector3.Transform(new Numerics.Vector3(point.x, point.y, point.z), rotation.value);
		return new Vector3(turned.X, turned.Y, turned.Z);
	}
}
