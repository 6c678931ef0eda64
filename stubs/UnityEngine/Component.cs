// A stand-in for the Unity engine: a part of a GameObject.
namespace UnityEngine;

/// <summary>
/// A part of a GameObject, with the ways to its object's other parts.
/// </summary>
public class Component : Object {
	public GameObject gameObject { get; internal set; }
	public Transform transform { get { return gameObject.transform; } }
	public Rigidbody rigidbody { get { return GetComponent<Rigidbody>(); } }
	public Collider collider { get { return GetComponent<Collider>(); } }

	public T GetComponent<T> () where T : Component
	{
		return gameObject.GetComponent<T>();
	}

	public T GetComponentInChildren<T> () where T : Component
	{
		return gameObject.GetComponentInChildren<T>();
	}

	public T[] GetComponentsInChildren<T> () where T : Component
	{
		return gameObject.GetComponentsInChildren<T>();
	}
}
