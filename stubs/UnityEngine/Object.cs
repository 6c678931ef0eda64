// A stand-in for the Unity engine: the base of its objects.
namespace UnityEngine;

/// <summary>
/// A named engine object; it reads as true where it is not null.
/// </summary>
public class Object {
	public string name;

	public static implicit operator bool (Object value)
	{
		return (object)value != null;
	}
}
