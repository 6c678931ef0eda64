using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// A guy's bar: does the actions named in its queue, in turn. The shown bar is the player's: it
/// tells whether the game is running, counts the 10-second limit and rubberbands the level.
/// </summary>
public class ActionsBar : MonoBehaviour {
	
	public static bool running;
	public static bool paused;
	public bool render = true;
	public float timeSpent;
	public bool resetAttack;
	public Action current;
	public List<string> queue = new List<string>();
	// The place in the queue of the next action; a reset starts the queue over.
	int next;
	
	/// <summary>
	/// One frame of the bar on its guy, called from GuyScript.Update.
	/// </summary>
	public void Execute(GuyScript guy)
	{
		if(render && !paused)
		{
			running = current != null || next < queue.Count;
		}
		if(!running || paused)
		{
			return;
		}
		if(current == null)
		{
			if(next >= queue.Count)
			{
				return;
			}
			Interrupt(queue[next++]);
		}
		current.executed += Time.deltaTime;
		current.Execute(guy);
		// A dying action may have reset the bar already.
		if(current != null && current.executed >= current.duration/current.turbo)
		{
			current = null;
		}
		// The limit counts only up to 10, so a larger timeSpent ends it.
		if(render && !paused && timeSpent < 10)
		{
			GuyTalkScript talk = GameObject.Find("-GuyTalk-").GetComponent<GuyTalkScript>();
			timeSpent += Time.deltaTime;
			if(timeSpent >= 10)
			{
				talk.timeoutHits++;
				ResetState();
			}
			talk.counter.GetComponent<GUIText>().text = ((int)(10 - timeSpent)).ToString();
		}
	}
	
	/// <summary>
	/// Starts a new action of that class at once; the queue keeps its place.
	/// </summary>
	public Action Interrupt(string typeName)
	{
		current = (Action)System.Activator.CreateInstance(System.Type.GetType(typeName));
		return current;
	}
	
	public void Clear()
	{
		queue.Clear();
		next = 0;
		current = null;
	}
	
	/// <summary>
	/// Rubberbands the level: everything under -GameState- back as recorded, every guy's bar back
	/// to the start of its queue, and the game paused so the queue can be changed.
	/// </summary>
	public void ResetState()
	{
		GameObject state = GameObject.Find("-GameState-");
		foreach(GameStateMemory memory in state.GetComponentsInChildren<GameStateMemory>())
		{
			memory.ResetState();
		}
		foreach(GuyScript guy in state.GetComponentsInChildren<GuyScript>())
		{
			guy.actions.next = 0;
			guy.actions.current = null;
		}
		timeSpent = 0;
		paused = true;
	}
}
