// A stand-in for the Unity engine: its frame, which the host calls.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine;

/// <summary>
/// Runs one frame: Awake, the overlap checks, Start, Update, LateUpdate and OnGUI.
/// </summary>
public static class Engine {
	static HashSet<(Collider, Collider)> touching = new HashSet<(Collider, Collider)>();

	public static void Step (float deltaTime)
	{
		Time.deltaTime = deltaTime;
		List<MonoBehaviour> behaviours = GameObject.all.SelectMany(gameObject => gameObject.components.OfType<MonoBehaviour>()).ToList();
		behaviours.ForEach(Wake);
		Collide();
		foreach(string method in new[] { "Update", "LateUpdate", "OnGUI" })
		{
			foreach(MonoBehaviour behaviour in behaviours)
			{
				// Checked at each call, as a script may deactivate an object on the way.
				if(behaviour.enabled && behaviour.gameObject.activeInHierarchy)
				{
					Wake(behaviour);
					if(!behaviour.started)
					{
						behaviour.started = true;
						behaviour.Call("Start");
					}
					behaviour.Call(method);
				}
			}
		}
		Input.keysDown.Clear();
		Input.mouseDown = false;
		Input.mouseUp = false;
	}

	/// <summary>
	/// Calls Awake once, the first time the object is active.
	/// </summary>
	static void Wake (MonoBehaviour behaviour)
	{
		if(!behaviour.awake && behaviour.gameObject.activeInHierarchy)
		{
			behaviour.awake = true;
			behaviour.Call("Awake");
		}
	}

	/// <summary>
	/// Compares every pair of enabled colliders on active objects and tells both objects of a pair
	/// that starts to overlap, a trigger pair that stays, and a trigger pair that parts.
	/// </summary>
	static void Collide ()
	{
		List<Collider> colliders = GameObject.all.Where(gameObject => gameObject.activeInHierarchy)
			.Select(gameObject => gameObject.GetComponent<Collider>()).Where(collider => collider && collider.enabled).ToList();
		HashSet<(Collider, Collider)> overlapping = new HashSet<(Collider, Collider)>();
		for(int i = 0; i < colliders.Count; i++)
		{
			for(int j = i + 1; j < colliders.Count; j++)
			{
				Collider a = colliders[i];
				Collider b = colliders[j];
				bool trigger = a.isTrigger || b.isTrigger;
				bool before = touching.Contains((a, b));
				string message = null;
				if(a.bounds.Intersects(b.bounds))
				{
					overlapping.Add((a, b));
					message = !before ? (trigger ? "OnTriggerEnter" : "OnCollisionEnter") : (trigger ? "OnTriggerStay" : null);
				}
				else if(before && trigger)
				{
					message = "OnTriggerExit";
				}
				if(message != null)
				{
					Send(message, a, b);
					Send(message, b, a);
				}
			}
		}
		touching = overlapping;
	}

	static void Send (string message, Collider to, Collider other)
	{
		if(to.gameObject.activeInHierarchy)
		{
			to.gameObject.SendMessage(message, message == "OnCollisionEnter" ? new Collision { gameObject = other.gameObject } : other);
		}
	}
}
