/*
 * Stores an object's local transform, parent, collider-enabled flag, gravity flag and active flag,
 * and ResetState writes them back. SetState runs in Awake and again from the finish scripts at
 * each level transition, so every reset returns to the latest snapshot.
 */
using UnityEngine;

public class GameStateMemory : MonoBehaviour {
	
	protected Vector3 startPosition;
	protected Quaternion startRotation;
	protected Vector3 startScale;
	protected Transform startParent;
	protected bool colliderEnabled;
	protected bool usesGravity;
	public bool startActive = true;
	
	// Use this for initialization
	void Awake () {
		// SetState overwrites startActive with activeSelf, so the inspector value is saved and put
		// back.
		bool active = startActive;
		SetState();
		startActive = active;
	}
	
	public void SetState()
	{
		startPosition = transform.localPosition;
		startRotation = transform.localRotation;
		startScale = transform.localScale;
		startParent = transform.parent;
		// A missing collider or rigidbody is recorded as false.
		colliderEnabled = (collider != null) && (collider.enabled);
		usesGravity = rigidbody != null && rigidbody.useGravity;
		startActive = gameObject.activeSelf;
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void ResetState()
	{
		// The parent is restored first so that the local values apply relative to the original
		// parent.
		transform.parent = startParent;
		transform.localPosition = startPosition;
		transform.localRotation = startRotation;
		transform.localScale = startScale;
		gameObject.SetActive(startActive);
		if(collider != null)
		{
			collider.enabled = colliderEnabled;
		}
		if(rigidbody)
		{
			// Velocities are cleared only on non-kinematic bodies.
			if(!rigidbody.isKinematic)
			{
				rigidbody.velocity = Vector3.zero;
				rigidbody.angularVelocity = Vector3.zero;
			}
			rigidbody.useGravity = usesGravity;
		}
	}
}
