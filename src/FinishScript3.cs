/*
 * Runs the next level transition in the same way, with two extra moving parts: a sand object
 * slides in negative x, and "Door3Other" sinks slowly. Once the player triggers it, the first
 * phase raises "Door3" until y reaches 0.5. The second phase keeps moving the sand until its x is
 * at most -1. Then the player is moved and its actions are reset, all GameStateMemory objects are
 * re-snapshotted and map 4 is enabled. The object then disables itself. Start looks up the guy by
 * the name "Guy", and the trigger overwrites it.
 */
using UnityEngine;

public class FinishScript3 : MonoBehaviour {
	
	public bool finished;
	GuyScript guy;
	Transform door;
	Transform doorOut;
	public GameObject map1;
	public GameObject map2;
	public GameObject map23;
	public GameObject map3;
	public GameObject map34;
	public GameObject map4;
	public Transform sand;
	
	// Use this for initialization
	void Start () {
		door = GameObject.Find("Door3").transform;
		doorOut = GameObject.Find("Door3Other").transform;
		guy = GameObject.Find("Guy").GetComponent<GuyScript>();
	}
	
	// Update is called once per frame
	void Update () {
		if(finished)
		{
			// Sand is activated every frame while finished, before either phase moves it.
			sand.gameObject.SetActive(true);
			if(door.transform.position.y < 0.5f)
			{
				door.transform.Translate(Vector2.up*Time.deltaTime*3);
				// doorOut sinks at 0.05 units per second, a sixtieth of the speed at which door
				// rises.
				doorOut.transform.Translate(-Vector2.up*Time.deltaTime*0.05f);
				sand.transform.Translate(-Vector3.right * Time.deltaTime * 3);
				
			}
			else
			{
				// The door is already up, so this waits for the sand to reach x of -1 or less
				// before teleporting the player.
				if(sand.transform.position.x > -1)
				{
					doorOut.transform.Translate(-Vector2.up*Time.deltaTime*0.05f);
					sand.transform.Translate(-Vector3.right * Time.deltaTime * 3);
				}
				else
				{
					guy.transform.eulerAngles = new Vector3(90,0,0);
					guy.transform.position = new Vector3(-9,0,-27);
					// Only rotation about X and Z is frozen here; gravity and Y position are left
					// as they are.
					guy.rigidbody.constraints = RigidbodyConstraints.FreezeRotationX | RigidbodyConstraints.FreezeRotationZ;
					// doorOut is snapped to y -2, whatever height it reached while sinking.
					doorOut.transform.position = new Vector3(doorOut.transform.position.x,-2,doorOut.transform.position.z);
					GameObject.Find("-GuyTalk-").GetComponent<GuyTalkScript>().map = 4;
					
					foreach(GameStateMemory memory in GameObject.Find("-GameState-").GetComponentsInChildren<GameStateMemory>())
					{
						memory.SetState();
					}
				
					guy.actions.timeSpent = 0;
					guy.actions.Clear();
					guy.actions.ResetState();
					guy.actions.resetAttack = false;
					guy.actions.GetComponent<AudioSource>().Play();

					// FindChild returns null when the child is absent, so each object is checked
					// before it is hidden.
					if(guy.transform.FindChild("Spotlight"))
						guy.transform.FindChild("Spotlight").gameObject.SetActive(false);
					if(guy.shoulders.FindChild("Amulet"))
						guy.shoulders.FindChild("Amulet").gameObject.SetActive(false);
					
					// This replaces the 0 assigned before Clear and ResetState, so ActionsBar is
					// left with 1000.
					guy.actions.timeSpent = 1000;
					ActionsBar.running = true;
					ActionsBar.paused = false;
					
					finished = false;
					map1.SetActive(false);
					map2.SetActive(false);
					map23.SetActive(false);
					map3.SetActive(false);
					map34.SetActive(true);
					map4.SetActive(true);
					Camera.main.backgroundColor = new Color(1f,1f,0.874509811f,1f);
					gameObject.SetActive(false);
				}
			}
		}
	}
	
	void OnTriggerEnter(Collider collider)
	{
		GuyScript other = collider.GetComponent<GuyScript>();
		if(other && other.isPlayer)
		{
			guy = other;
			finished = true;
		}
	}
}
