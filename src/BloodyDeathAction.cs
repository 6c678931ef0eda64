using UnityEngine;

/// <summary>
/// The guy is thrown one unit away from what he ran into. When the player's throw ends, he has
/// died and the level rubberbands back.
/// </summary>
public class BloodyDeathAction : Action {
	
	public Collision collision;
	
	public override void Execute(GuyScript guy)
	{
		float time = System.Math.Min(Time.deltaTime, duration/turbo - (executed - Time.deltaTime));
		Vector3 away = (guy.transform.position - collision.gameObject.transform.position).normalized;
		guy.transform.position = guy.transform.position + away * (time * turbo/duration);
		if(executed >= duration/turbo && guy.actions.render)
		{
			GameObject.Find("-GuyTalk-").GetComponent<GuyTalkScript>().ToggleReset();
			guy.actions.ResetState();
		}
	}
}
