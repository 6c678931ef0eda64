using UnityEngine;

/// <summary>
/// Moves the guy one unit along his own up axis, the way he faces from above.
/// </summary>
public class ForwardAction : Action {
	
	public override void Execute(GuyScript guy)
	{
		// The last frame moves only what is left, so a whole move is exactly one unit.
		float time = System.Math.Min(Time.deltaTime, duration/turbo - (executed - Time.deltaTime));
		guy.transform.Translate(Vector3.up * (time * turbo/duration));
	}
}
