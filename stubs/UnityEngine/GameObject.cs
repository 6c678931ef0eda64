// A stand-in for the Unity engine: a thing in the scene.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// A thing in the scene: its transform and the components added to it.
/// </summary>
public class GameObject : Object {
	internal static List<GameObject> all = new List<GameObject>();
	internal List<Component> components = new List<Component>();
	public Transform transform { get; private set; }
	public bool activeSelf { get; private set; } = true;

	public GameObject (string name)
	{
		this.name = name;
		transform = AddComponent<Transform>();
		all.Add(this);
	}

	public bool activeInHierarchy {
		get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
	}

	public void SetActive (bool value)
	{
		activeSelf = value;
	}

	/// <summary>
	/// The first active object of that name, else null.
	/// </summary>
	public static GameObject Find (string name)
	{
		return all.FirstOrDefault(gameObject => gameObject.name == name && gameObject.activeInHierarchy);
	}

	public T AddComponent<T> () where T : Component, new()
	{
		T component = new T();
		component.gameObject = this;
		components.Add(component);
		return component;
	}

	public T GetComponent<T> () where T : Component
	{
		return components.OfType<T>().FirstOrDefault();
	}

	public T GetComponentInChildren<T> () where T : Component
	{
		return GetComponentsInChildren<T>().FirstOrDefault();
	}

	/// <summary>
	/// The components of this object and of its descendants that are active in the hierarchy.
	/// </summary>
	public T[] GetComponentsInChildren<T> () where T : Component
	{
		List<T> found = new List<T>();
		if(activeInHierarchy)
		{
			found.AddRange(components.OfType<T>());
			foreach(Transform child in transform.children)
			{
				found.AddRange(child.gameObject.GetComponentsInChildren<T>());
			}
		}
		return found.ToArray();
	}

	public void SendMessage (string methodName, object value)
	{
		foreach(MonoBehaviour behaviour in components.OfType<MonoBehaviour>().ToList())
		{
			behaviour.Call(methodName, value);
		}
	}
}
