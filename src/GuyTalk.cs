/*
 * Places this object at the viewport position of target, offset 0.5 in z, on every OnGUI call.
 */
using UnityEngine;

public class GuyTalk : MonoBehaviour {

	public Transform target;
	
	// Use this for initialization
	void Start () {
	
	}
	
	
	void OnGUI () {
		if(target == null)
		{
			return;
		}
		transform.position = Camera.main.WorldToViewportPoint(target.position + new Vector3(0,0,0.5f));
	}
}
