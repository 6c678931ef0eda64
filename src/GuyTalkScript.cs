/*
 * Drives the character's dialogue and the hint line. LateUpdate counts down three text timeouts
 * and clears text when they expire, then calls UpdateScript. UpdateScript advances independent
 * progress counters for reset commentary, timeout commentary and per-map dialogue, with the map
 * chosen by map. A new guy line starts only when guyTextTimeout is 0: a positive value means a
 * timed line, and -1 means a line that waits for a click on guyText. This allows one guy line at a
 * time, and each script advances one step per finished line.
 */
using UnityEngine;

public class GuyTalkScript : MonoBehaviour {
	
	public GUIText guyText;
	public GUIText otherText;
	public GUIText hintText;
	public Transform counter;
	
	public Transform actionSelect;
	public Transform actionBar;
	public Transform current;
	public Transform title;
	public Transform fin;
	public Transform guy;
	public Transform map1Mummy;

	/// <summary>
	/// ToggleReset raises resets and resetsTotal together; only resetsTotal is read in this class.
	/// </summary>
	public int resets = 0;
	public int resetsTotal = 0;

	public float guyTextTimeout = 0;
	public float otherTextTimeout = 0;
	public float hintTextTimeout = 0;

	public int map1Progress = 0;
	public int map2Progress = 0;
	public int map3Progress = 0;
	public int map4Progress = 0;
	
	/// <summary>
	/// Takes fractional steps from 0.1 to 0.6 through the first-reset lines, then whole values that
	/// trail resetsTotal.
	/// </summary>
	public float resetProgress = 0;
	public float timeoutHits = 0;
	/// <summary>
	/// Trails timeoutHits, and the timeout commentary advances while it is smaller.
	/// </summary>
	public float timeoutProgress = 0;
	
	/// <summary>
	/// Selects which dialogue block runs; FinishScript2 sets 3 and FinishScript3 sets 4.
	/// </summary>
	public int map = 1;
	
	// Use this for initialization
	void Start () {
	
	}
	
	public void ChangeMap(int map)
	{
		this.map = map;
	}

	public void ToggleReset()
	{
		resets++;
		resetsTotal++;
	}
	
	public void UpdateScript()
	{
		// While no hint is timed, the hint text acts as the pause/run button through StartActions,
		// except while a line waits for a click on guyText.
		if(hintTextTimeout == 0)
		{
			// StartActions is turned off while a line waits for a click (-1), so that click does
			// not also toggle pause.
			hintText.GetComponent<StartActions>().enabled = guyTextTimeout != -1f;
			if(ActionsBar.paused)
			{
				hintText.text = "Paused, click here to run.";
			}
			else if(ActionsBar.running)
			{
				hintText.text = "Running, click here to pause.";
			}
		}
		//game resets progression
		if(resetProgress < resetsTotal && guyTextTimeout == 0)
		{
			if(resetProgress == 0)
			{
				guyText.text = "";
				guyTextTimeout = 2f;
				resetProgress = 0.1f;
			}
			else if(resetProgress == 0.1f)
			{
				guyText.text = "Whoa, what was that??\nThat did not feel right...";
				guyTextTimeout = 6f;	
				resetProgress = 0.2f;
			}
			else if(resetProgress == 0.2f)
			{
				guyText.text = "Glad I am not dead though!";
				guyTextTimeout = 3f;
				resetProgress = 0.4f;				
			}
			else if(resetProgress == 0.4f)
			{
				guyText.text = "Back where I started... jeeeez.";
				guyTextTimeout = 3f;
				resetProgress = 0.6f;
			}
			else if(resetProgress == 0.6f)
			{
				guyText.text = "But I remembered what I did, and can do it faster now!";
				guyTextTimeout = 5f;
				resetProgress = 1f;
				
				hintText.text = "Click on any action in the queue to remove it.";
				hintTextTimeout = 10f;
			}
			else if(resetProgress >= 1f && resetsTotal == 4)
			{
				guyText.text = "This must be a groundhog temple.";
				guyTextTimeout = 5f;
				resetProgress = 4f;
			}
			else if(resetProgress >= 1f && resetsTotal == 6)
			{
				guyText.text = "I guess that means I am technically immortal? Yay...";
				guyTextTimeout = 4f;
				resetProgress = 6f;
			}
			else
			{
				resetProgress = resetsTotal;
			}
		}
		
		//timeout progression
		if(timeoutProgress < timeoutHits && guyTextTimeout == 0)
		{
			// This starts only if progress is 0 and hits is exactly 1. If hits is already 2 when
			// first checked, the else branch sets progress to 2 and skips all five lines.
			if(timeoutProgress == 0 && timeoutHits == 1)
			{
				guyText.text = "If I am not mistaken, that was just 10 seconds...";
				guyTextTimeout = 4f;
				timeoutProgress = 0.2f;
			}
			else if(timeoutProgress == 0.2f && guyTextTimeout == 0)
			{
				guyText.text = "So only ten seconds to 'do my thang' before I get rubberbanded...";
				guyTextTimeout = 4f;
				timeoutProgress = 0.4f;
				// The second line also reveals the counter's GUIText.
				counter.GetComponent<GUIText>().enabled = true;
			}
			else if(timeoutProgress == 0.4f && guyTextTimeout == 0)
			{
				guyText.text = "... that's what she said! ...";
				guyTextTimeout = 3f;
				timeoutProgress = 0.6f;
			}
			else if(timeoutProgress == 0.6f && guyTextTimeout == 0)
			{
				guyText.text = "";
				guyTextTimeout = 2f;
				timeoutProgress = 0.8f;
			}
			else if(timeoutProgress == 0.8f && guyTextTimeout == 0)
			{
				guyText.text = "--sigh--";
				guyTextTimeout = 3f;
				timeoutProgress = 1f;
			}
			else
			{
				timeoutProgress = timeoutHits;
			}
		}
		
		//map progression
		if(map == 1 && guyTextTimeout == 0)
		{
			if(map1Progress == 0)
			{
				actionSelect.gameObject.SetActive(false);
				current.gameObject.SetActive(false);
				guyText.text = "Urghh, my head hurts...";
				guyTextTimeout = -1f;
				map1Progress++;
			}
			else if(map1Progress == 1)
			{
				// Enables FadeTitle on the title and on all of its children.
				foreach(FadeTitle fade in title.GetComponentsInChildren<FadeTitle>())
				{
					fade.enabled = true;
				}
				title.GetComponent<FadeTitle>().enabled = true;
				guyText.text = "A loose stone must have hit me on the noggin…\nknocked me right out!";
				guyTextTimeout = -1f;
				map1Progress++;
			}
			else if(map1Progress == 2)
			{	
				guyText.text = "I don’t remember putting this glowing skull necklace on…";
				guyTextTimeout = -1f;
				map1Progress++;
			}
			else if(map1Progress == 3)
			{	
				guyText.text = "Not really my style, I’m more an Atlantian amulet kind of guy.";
				guyTextTimeout = -1f;
				map1Progress++;
			}
			else if(map1Progress == 4)
			{	
				guyText.text = "--nnnggrrr--";
				guyTextTimeout = 3f;
				map1Progress++;
			}
			else if(map1Progress == 5)
			{	
				guyText.text = "It doesn’t come off!";
				guyTextTimeout = 3f;
				map1Progress++;
			}
			else if(map1Progress == 6)
			{	
				guyText.text = "Well I got some tools outside the dig\njust for these kinds of \"problems\"...";
				guyTextTimeout = -1f;
				map1Progress++;
			}
			else if(map1Progress == 7)
			{	
				guyText.text = "(usually it is just handcuffs though)";
				guyTextTimeout = 4f;
				map1Progress++;
			}
			else if(map1Progress == 8)
			{	
				guyText.text = "Let's get out of here!";
				guyTextTimeout = 4f;
				map1Progress++;
				actionSelect.gameObject.SetActive(true);
				current.gameObject.SetActive(true);
				hintText.text = "Click on an action to perform it.";
			}
			else if(map1Progress == 9 && (guy.position-map1Mummy.position).magnitude < 2.5f)
			{	
				guyText.text = "Whoa there Bob... did I wake you?";
				guyTextTimeout = 4f;
				map1Progress++;
			}
			else if(map1Progress == 10)
			{	
				// The mummy speaks through otherText, while a 1 s blank guyText keeps the next guy
				// line from starting at once.
				otherText.text = "--ggrmmmblrrrgggrr--";
				otherTextTimeout = 3f;
				guyText.text = "";
				guyTextTimeout = 1;
				map1Progress++;
			}
			else if(map1Progress == 11)
			{	
				guyText.text = "Nice Bob... good Bob...";
				guyTextTimeout = 4f;
				map1Progress++;
			}
			else if(map1Progress == 12)
			{
				guyText.text = "So you only move when I move?\nYou are one playful mummy...";
				guyTextTimeout = 4f;
				map1Progress++;
			}
		}
		
		if(map == 2 && guyTextTimeout == 0)
		{
			if(map2Progress == 0)
			{
				guyText.text = "";
				guyTextTimeout = 3;
				map2Progress++;
			}
			else if(map2Progress == 1)
			{
				guyText.text = "I distinctly remember this hallway having walls before.";
				guyTextTimeout = 4f;
				map2Progress++;
			}
		}
		
		if(map == 3 && guyTextTimeout == 0)
		{
			if(map3Progress == 0)
			{
				guyText.text = "";
				guyTextTimeout = 2f;
				map3Progress++;
			}
			else if(map3Progress == 1)
			{
				guyText.text = "Less light! Fabulous! Luckily I got my 'trusty' cursed necklace!";
				guyTextTimeout = 4f;
				map3Progress++;
			}
			else if(map3Progress == 2)
			{
				guyText.text = "I left my whip and my backpack in a corner here somewhere.";
				guyTextTimeout = 3f;
				map3Progress++;
			}
			else if(map3Progress == 3)
			{
				guyText.text = "";
				guyTextTimeout = 2.5f;
				map3Progress++;
			}
			else if(map3Progress == 4)
			{
				guyText.text = "The hell if I know!\nI had a minor concussion!";
				guyTextTimeout = 4f;
				map3Progress++;
			}
			else if(map3Progress == 5 && guy.GetComponentInChildren<WhipRange>() != null)
			{
				guyText.text = "Yeah go back to yer mummy, mummies!\n The whipmaster is here!";
				guyTextTimeout = 5f;
				map3Progress++;
			}
			else if(map3Progress == 6 && guy.FindChild("Spotlight") != null)
			{
				guyText.text = "Oh yeah, I had an extra light in my backpack.";
				guyTextTimeout = 3f;
				map3Progress++;
			}
		}
		
		if(map == 4 && guyTextTimeout == 0)
		{
			if(map4Progress == 0)
			{
				guyText.text = "";
				guyTextTimeout = 2f;
				map4Progress++;
			}
			else
			if(map4Progress == 1)
			{
				guyText.text = "Huzzah, the necklace just popped off!";
				guyTextTimeout = 3f;
				map4Progress++;
			}
			else if(map4Progress == 2)
			{
				guyText.text = "";
				guyTextTimeout = 2f;
				map4Progress++;
			}
			else if(map4Progress == 3)
			{	
				guyText.text = "Uhhh, but where is the dig?";
				guyTextTimeout = 3f;
				map4Progress++;
			}
			else if(map4Progress == 4)
			{	
				guyText.text = "Nevermind that, where is the city??";
				guyTextTimeout = 3f;
				map4Progress++;
			}
			else if(map4Progress == 5)
			{	
				// Step 5 reveals the fin object, followed by four more lines up to step 9.
				fin.gameObject.SetActive(true);
				guyText.text = "";
				guyTextTimeout = 1f;
				map4Progress++;
			}
			else if(map4Progress == 6)
			{
				guyText.text = "--sigh--";
				guyTextTimeout = 4f;
				map4Progress++;
			}
			else if(map4Progress == 7)
			{
				guyText.text = "";
				guyTextTimeout = 2f;
				map4Progress++;
			}
			else if(map4Progress == 8)
			{
				guyText.text = "Freaking time-temple-pharaohs, always the same story..";
				guyTextTimeout = 5f;
				map4Progress++;
			}
		}
	}
	
	// Update is called once per frame
	void LateUpdate () {
		// A timed line counts down by frame time and ends when it drops below 0 or on a left-click
		// release over guyText; a 3 s line lasts about 180 frames at 60 fps.
		if(guyTextTimeout > 0)
		{
			guyTextTimeout -= Time.deltaTime;
			if(guyTextTimeout < 0 || (Input.GetMouseButtonUp(0) && guyText.HitTest(Input.mousePosition)))
			{
				guyTextTimeout = 0;
				guyText.text = "";				
			}
		}
		else if(guyTextTimeout == -1f) 
		{
			hintText.GetComponent<StartActions>().enabled = false;
			hintText.text = "Click on text";
			if(Input.GetMouseButtonUp(0) && guyText.HitTest(Input.mousePosition))
			{
				hintText.text = "";
				guyTextTimeout = 0;
				guyText.text = "";				
			}
			
		}
		if(otherTextTimeout > 0)
		{
			otherTextTimeout -= Time.deltaTime;
			if(otherTextTimeout < 0)
			{
				otherTextTimeout = 0;
				otherText.text = "";				
			}
		}
		if(hintTextTimeout > 0)
		{
			hintTextTimeout -= Time.deltaTime;
			if(hintTextTimeout < 0)
			{
				hintTextTimeout = 0;
				hintText.text = "";				
			}
		}
		// UpdateScript runs after the countdowns, so a line that ended this frame lets the next
		// one start in the same frame.
		UpdateScript();
	}
}
