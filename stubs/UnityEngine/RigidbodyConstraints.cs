// A stand-in for the Unity engine: the axes a body is held on.
using System;

namespace UnityEngine;

/// <summary>
/// The axes a body is held on.
/// </summary>
[Flags]
public enum RigidbodyConstraints {
	FreezePositionY = 1,
	FreezeRotationX = 2,
	FreezeRotationZ = 4
}
