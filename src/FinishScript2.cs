/*
 * Once the player has entered this trigger, each frame raises the "Door2" object at 3 units per
 * second until its y reaches 0.5. It then moves the player to a fixed start point, resets its
 * action queue and switches the active map objects to map 3. Every GameStateMemory under
 * "-GameState-" is re-snapshotted so that later resets return to this point. Finally it disables
 * its own object, so the sequence runs once.
 */
using UnityEngine;

public class FinishScript2 : MonoBehaviour {
	
	bool finished;
	GuyScript guy;
	Transform door;
	public GameObject map1;
	public GameObject map2;
	public GameObject map23;
	public GameObject map3;
	public GameObject map34;
	
	// Use this for initialization
	void Start () {
		door = GameObject.Find("Door2").transform;
	}
	
	// Update is called once per frame
	void Update () {
		if(finished)
		{
			if(door.transform.position.y < 0.5f)
			{
				door.transform.Translate(Vector2.up*Time.deltaTime*3);
			}
			else
			{
				// The player gets a fixed pose with gravity off and Y position frozen, so it can
				// only move in the XZ plane.
				guy.transform.eulerAngles = new Vector3(90,270,0);
				guy.transform.position = new Vector3(3,0,-21);
				guy.rigidbody.useGravity = false;
				guy.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ |RigidbodyConstraints.FreezePositionY;
				GameObject.Find("Main Camera").transform.position = new Vector3(3.3f,12,-23);
				if(GameObject.Find("Torch"))
				{
					GameObject.Find("Torch").transform.Find("Point light1").gameObject.SetActive(false);
					GameObject.Find("Torch").transform.Find("Point light2").gameObject.SetActive(false);	
				}
				GameObject.Find("Amulet").GetComponent<Light>().intensity = 5;
				GameObject.Find("-GuyTalk-").GetComponent<GuyTalkScript>().map = 3;
				
				// SetState runs after the player has been repositioned, so the saved state records
				// the new start and a later ResetState returns here.
				foreach(GameStateMemory memory in GameObject.Find("-GameState-").GetComponentsInChildren<GameStateMemory>())
				{
					memory.SetState();
				}
			
				guy.actions.timeSpent = 0;
				guy.actions.Clear();
				guy.actions.ResetState();
				guy.actions.GetComponent<AudioSource>().Play();
				ActionsBar.running = true;
				ActionsBar.paused = false;

				// Clearing finished and deactivating this object stops Update from repeating the
				// transition.
				finished = false;
				map1.SetActive(false);
				map2.SetActive(false);
				map3.SetActive(true);
				map34.SetActive(true);
				gameObject.SetActive(false);
			}
		}
	}
	
	void OnTriggerEnter(Collider collider)
	{
		GuyScript other = collider.GetComponent<GuyScript>();
		// Only a GuyScript with isPlayer set starts the sequence, so mummies walking through are
		// ignored.
		if(other && other.isPlayer)
		{
			guy = other;
			finished = true;
		}
	}
}
