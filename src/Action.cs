using UnityEngine;

/// <summary>
/// One action of a guy's bar. The bar counts executed up each frame and drops the action once it
/// reaches duration/turbo.
/// </summary>
public abstract class Action {
	public float duration = 1;
	public float executed;
	public float turbo = 1;
	
	/// <summary>
	/// One frame of the action on that guy.
	/// </summary>
	public abstract void Execute(GuyScript guy);
}
