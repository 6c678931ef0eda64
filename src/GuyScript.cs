/*
 * A character that runs its ActionsBar each frame and, unless limp, zeroes its rigidbody
 * velocities so that movement comes only from its actions. Collisions decide whether it dies or
 * whether its current ForwardAction's executed value is moved forward.
 */
using UnityEngine;

public class GuyScript : MonoBehaviour {
	public ActionsBar actions;
	public Transform shoulders;
	public Transform rightArm;
	public bool deadly;
	public bool limp;
	public bool isPlayer;
	public bool isMummy;

	// Use this for initialization
	void Start () {
		shoulders = transform.FindChild("Shoulders");
		rightArm = transform.FindChild("RightArm");
	}
	
	// Update is called once per frame
	void Update () {
		if(actions != null)
		{
			actions.Execute(this);
		}
		
		if(!limp && !rigidbody.isKinematic)
		{
			rigidbody.velocity = Vector3.zero;
			rigidbody.angularVelocity = Vector3.zero;
		}
	}
	
	void OnCollisionEnter(Collision collision)
	{
		GuyScript guy = collision.gameObject.GetComponent<GuyScript>();
		// Touching a deadly guy interrupts the queue with BloodyDeathAction and hands that action
		// the collision. This is skipped while already dying or when actions.render is false.
		if(guy != null && actions.render && guy.deadly && !(actions.current is BloodyDeathAction))
		{
			var action = actions.Interrupt(typeof(BloodyDeathAction).ToString()) as BloodyDeathAction;
			action.collision = collision;			
		}
		else if(guy != null && guy.isMummy && isMummy)
		{
			if(actions.current is ForwardAction)
			{
				// A mummy touching another mummy gets executed set to duration divided by turbo;
				// for example, a duration of 1 at turbo 2 gives 0.5.
				actions.current.executed = actions.current.duration/actions.current.turbo;
			}
		}
		else if(isMummy && collision.gameObject.name == "Wall")
		{
			if(actions.current is ForwardAction)
			{
				actions.current.executed = actions.current.duration/actions.current.turbo;
			}
		}
	}
}
