// A stand-in for the Unity engine: a sound source. It plays nothing: there is no sound device.
namespace UnityEngine;

/// <summary>
/// A sound source that plays nothing.
/// </summary>
public class AudioSource : Behaviour {

	public void Play ()
	{
	}
}
