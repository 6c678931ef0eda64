// A stand-in for the Unity engine: the base of the game's scripts.
using System.Reflection;

namespace UnityEngine;

/// <summary>
/// A script, whose methods the engine calls by name.
/// </summary>
public class MonoBehaviour : Behaviour {
	internal bool awake;
	internal bool started;

	internal void Call (string methodName, params object[] args)
	{
		MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		if(method != null)
		{
			method.Invoke(this, args);
		}
	}
}
