/*
 * Interrupts a guy's action queue with FallAction once the guy's pivot point lies inside this
 * trigger's bounds, unless it is already falling. The check repeats on enter and on every stay
 * frame, so a guy whose collider overlaps first and whose pivot crosses in later still falls.
 */
using UnityEngine;

public class HoleSquare : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider collider)
	{
		GuyScript guy = collider.GetComponent<GuyScript>();
		if(guy == null){ return; }
		
		if(guy != null)
		{
			if(this.collider.bounds.Contains(guy.transform.position) 
				&& !(guy.actions.current is FallAction))
			{
				guy.actions.Interrupt(typeof(FallAction).ToString());
			}
		}
	}
	
	void OnTriggerStay(Collider collider)
	{
		GuyScript guy = collider.GetComponent<GuyScript>();
		
		if(guy == null){ return; }
		
		if(guy != null)
		{
			if(this.collider.bounds.Contains(guy.transform.position) 
				&& !(guy.actions.current is FallAction))
			{
				guy.actions.Interrupt(typeof(FallAction).ToString());
			}
		}
	}
}
