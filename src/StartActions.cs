using UnityEngine;

public class StartActions : MonoBehaviour {
	
	public ActionsBar actionsBar;
	
	// Use this for initialization
	void Start () {
		actionsBar = GameObject.Find("-ActionBar-").GetComponent<ActionsBar>();
	}
	
	// Update is called once per frame
	void Update () {
		// A click on this text flips the pause flag. GuyTalkScript disables this component while
		// waiting for a text click.
		if(Input.GetMouseButtonDown(0) && GetComponent<GUIText>().HitTest(Input.mousePosition))
		{
			
			ActionsBar.paused = !ActionsBar.paused;
		}
	}
}
