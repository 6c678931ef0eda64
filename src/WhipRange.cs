/*
 * Keeps in mummies the non-player GuyScripts currently inside this trigger: they are added on
 * enter and removed on exit.
 */
using UnityEngine;
using System.Collections.Generic;

public class WhipRange : MonoBehaviour {
	public Transform hand;
	public Transform attack;
	public Transform floor;
	public List<GuyScript> mummies = new List<GuyScript>();
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter(Collider collider)
	{
		GuyScript other = collider.GetComponent<GuyScript>();
		// The Contains check keeps a guy listed once even if enter fires again before exit.
		if(other != null && !other.isPlayer && !mummies.Contains(other))
		{
			mummies.Add (other);
		}
	}
	
	void OnTriggerExit(Collider collider)
	{
		GuyScript other = collider.GetComponent<GuyScript>();
		// Removing a guy that is not listed leaves the list unchanged.
		if(other != null && !other.isPlayer)
		{
			mummies.Remove (other);
		}
	}
}
