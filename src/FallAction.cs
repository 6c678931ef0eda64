using UnityEngine;

/// <summary>
/// The guy sinks one unit straight down. When the player's fall ends, he has died and the level
/// rubberbands back.
/// </summary>
public class FallAction : Action {
	
	public override void Execute(GuyScript guy)
	{
		float time = System.Math.Min(Time.deltaTime, duration/turbo - (executed - Time.deltaTime));
		guy.transform.position = guy.transform.position - Vector3.up * (time * turbo/duration);
		if(executed >= duration/turbo && guy.actions.render)
		{
			GameObject.Find("-GuyTalk-").GetComponent<GuyTalkScript>().ToggleReset();
			guy.actions.ResetState();
		}
	}
}
