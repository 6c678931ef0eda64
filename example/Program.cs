/*
 * Builds a small scene in code, records each object by name in a shared dictionary, and then runs
 * one command per line read from standard input until input ends. Commands either set input or
 * positions before frames run, or step the engine in 0.02-second frames, or print an object's
 * state. After every frame, the text of each visible GUIText whose value changed is printed, so
 * the output is a log of what the player would see. Build must run before any command, because
 * every command looks objects up by name.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// Does the host's part: builds the scene in code, as no scene file ships, then reads commands
/// from standard input, one a line, and runs the engine's frames for them.
/// </summary>
public class Program {
	
	/// <summary>
	/// Filled by Add. A repeated name overwrites the earlier entry, so lookups find the last object
	/// added under that name. It is public so tests can call Build and reach objects directly.
	/// </summary>
	public static Dictionary<string, GameObject> objects = new Dictionary<string, GameObject>();
	/// <summary>
	/// Holds the last printed text per label. A label that has never been printed counts as "", so
	/// a label that starts empty prints nothing until it gets text.
	/// </summary>
	static Dictionary<GUIText, string> shown = new Dictionary<GUIText, string>();
	
	public static void Main()
	{
		Build();
		string line;
		while((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			// Everything after the first space, so names that contain spaces, such as "Point
			// light1", work for click and show. With no space, IndexOf gives -1 and the whole line
			// is used.
			string name = line.Substring(line.IndexOf(' ') + 1);
			if(words[0] == "wait")
			{
				// Turns seconds into whole frames: "wait 1.2" gives 60 frames. Zero or a negative
				// time runs no frame.
				for(int frame = (int)Math.Round(Number(words[1]) / 0.02f); frame > 0; frame--)
				{
					Step();
				}
			}
			else if(words[0] == "click")
			{
				GUIText text = objects[name].GetComponent<GUIText>();
				// Aims just inside the label's upper-left corner, 4 pixels right and 8 down, so it
				// lands in the first character's box that HitTest checks. For hintText at (0.05,
				// 0.1) on 800x600, that is (44, 52).
				Input.mousePosition = new Vector3(text.transform.position.x * Screen.width + 4, text.transform.position.y * Screen.height - 8, 0);
				// Press and release fall in separate frames, because Engine.Step clears both flags
				// after each frame.
				Input.mouseDown = true;
				Step();
				Input.mouseUp = true;
				Step();
			}
			else if(words[0] == "key")
			{
				// Enum.Parse throws on a name KeyCode lacks. The key counts as down for this one
				// frame only.
				Input.keysDown.Add(Enum.Parse<KeyCode>(words[1]));
				Step();
			}
			else if(words[0] == "queue")
			{
				// Appends to the player's queue. The bar reads the queue by index, so adding to it
				// extends a run that is already going.
				objects["-ActionBar-"].GetComponent<ActionsBar>().queue.Add(words[1]);
			}
			else if(words[0] == "place")
			{
				// Sets the world position. Tests send this first, so objects are moved before any
				// frame runs.
				objects[words[1]].transform.position = new Vector3(Number(words[2]), Number(words[3]), Number(words[4]));
			}
			else if(words[0] == "show")
			{
				GameObject shownObject = objects[name];
				Vector3 position = shownObject.transform.position;
				Light light = shownObject.GetComponent<Light>();
				// A missing Light reads as false, so the light part is left out. Numbers are
				// rounded to 2 decimals.
				Console.WriteLine(name + ": (" + Text(position.x) + ", " + Text(position.y) + ", " + Text(position.z) + ") "
					+ (shownObject.activeInHierarchy ? "active" : "inactive") + (light ? " light " + Text(light.intensity) : ""));
			}
			else
			{
				Console.WriteLine("unknown command: " + line);
			}
		}
	}
	
	/// <summary>
	/// One frame, then each shown text that changed, as "name: text".
	/// </summary>
	static void Step()
	{
		Engine.Step(0.02f);
		foreach(GameObject gameObject in objects.Values)
		{
			GUIText text = gameObject.GetComponent<GUIText>();
			// The enabled check keeps a disabled label, such as the counter, silent until
			// something enables it.
			if(text && text.enabled && gameObject.activeInHierarchy && shown.GetValueOrDefault(text, "") != text.text)
			{
				shown[text] = text.text;
				Console.WriteLine(gameObject.name + ": " + text.text);
			}
		}
	}
	
	static float Number(string word)
	{
		// Parses with the invariant culture, so "0.5" reads the same under any system locale.
		return float.Parse(word, CultureInfo.InvariantCulture);
	}
	
	static string Text(float value)
	{
		// Adding 0 turns a rounded -0 into 0.
		return (Math.Round(value, 2) + 0).ToString(CultureInfo.InvariantCulture);
	}
	
	/// <summary>
	/// Builds the scene by the names that the scripts look up.
	/// </summary>
	public static void Build()
	{
		// Placed 12 units up, with a 90-degree turn about x, so the camera looks straight down on
		// the y=0 plane.
		GameObject camera = Add("Main Camera", null, 0, 12, 0);
		camera.transform.eulerAngles = new Vector3(90, 0, 0);
		camera.AddComponent<Camera>();
		camera.AddComponent<GammaControls>();
		
		GameObject actionBar = Add("-ActionBar-", null, 0, 0, 0);
		ActionsBar bar = actionBar.AddComponent<ActionsBar>();
		actionBar.AddComponent<AudioSource>();
		
		GameObject state = Add("-GameState-", null, 0, 0, 0);
		GameObject guy = Add("Guy", state, 0, 0, 0);
		// A yaw of 0 makes the guy's forward move go along +z.
		Guy(guy, 0, bar).isPlayer = true;
		// The Amulet hangs under Shoulders, under Guy, so it keeps the guy's position as he moves.
		Add("Amulet", Add("Shoulders", guy, 0, 0, 0), 0, 0, 0).AddComponent<Light>();
		Add("RightArm", guy, 0, 0, 0);
		Add("Spotlight", guy, 0, 0, 0).AddComponent<Light>();
		GameObject whip = Add("Whip", guy, 0, 0, 0);
		whip.AddComponent<WhipRange>();
		Box(whip, 3, true);
		
		GameObject map1 = Add("map1", state, 0, 0, 0);
		GameObject map2 = Add("map2", state, 0, 0, 0);
		GameObject map23 = Add("map23", state, 0, 0, 0);
		GameObject map3 = Add("map3", state, 0, 0, 0);
		GameObject map34 = Add("map34", state, 0, 0, 0);
		GameObject map4 = Add("map4", state, 0, 0, 0);
		
		// Bob faces +x and his walk ends at the Wall, beside the guy's path.
		GameObject bob = Add("Bob", map1, 1, 0, 3);
		ActionsBar bobBar = bob.AddComponent<ActionsBar>();
		bobBar.render = false;
		// Bob's bar is not rendered, so it never sets the static running flag. He walks only while
		// the player's bar has it set.
		bobBar.queue.AddRange(new[] { "ForwardAction", "ForwardAction" });
		GuyScript bobScript = Guy(bob, 90, bobBar);
		bobScript.isMummy = true;
		bobScript.deadly = true;
		Box(Add("Wall", map1, 3, 0, 3), 1, false);
		GameObject hole = Add("Hole", map1, -2, 0, 2);
		hole.AddComponent<HoleSquare>();
		Box(hole, 1, true);
		
		GameObject torch = Add("Torch", map23, -2, 0, 5);
		foreach(string lightName in new[] { "Point light1", "Point light2" })
		{
			// The parent setter keeps world positions, so giving the torch's own coordinates puts
			// both lights at the torch.
			GameObject torchLight = Add(lightName, torch, -2, 0, 5);
			torchLight.AddComponent<Light>().intensity = 2;
			torchLight.AddComponent<GameStateMemory>();
		}
		Add("Door2", map23, 0, 0, 5.5f).AddComponent<GameStateMemory>();
		GameObject finish2 = Add("Finish2", map2, 0, 0, 4.5f);
		FinishScript2 finishScript2 = finish2.AddComponent<FinishScript2>();
		finishScript2.map1 = map1;
		finishScript2.map2 = map2;
		finishScript2.map23 = map23;
		finishScript2.map3 = map3;
		finishScript2.map34 = map34;
		Box(finish2, 1, true);
		
		Add("Door3", map3, -1, 0, -21).AddComponent<GameStateMemory>();
		Add("Door3Other", map34, -2, 0, -22).AddComponent<GameStateMemory>();
		GameObject sand = Add("Sand", map34, 1, 0, -22);
		sand.AddComponent<GameStateMemory>();
		GameObject finish3 = Add("Finish3", map3, 0, 0, -21);
		FinishScript3 finishScript3 = finish3.AddComponent<FinishScript3>();
		finishScript3.map1 = map1;
		finishScript3.map2 = map2;
		finishScript3.map23 = map23;
		finishScript3.map3 = map3;
		finishScript3.map34 = map34;
		finishScript3.map4 = map4;
		finishScript3.sand = sand.transform;
		Box(finish3, 1, true);
		
		GameObject talk = Add("-GuyTalk-", null, 0, 0, 0);
		GuyTalkScript talkScript = talk.AddComponent<GuyTalkScript>();
		talkScript.guyText = Label("guyText", talk, "", 0, 0);
		talkScript.guyText.gameObject.AddComponent<GuyTalk>().target = guy.transform;
		talkScript.otherText = Label("otherText", talk, "", 0, 0);
		talkScript.otherText.gameObject.AddComponent<GuyTalk>().target = bob.transform;
		talkScript.hintText = Label("hintText", talk, "", 0.05f, 0.1f);
		talkScript.hintText.gameObject.AddComponent<StartActions>();
		GUIText counter = Label("counter", talk, "10", 0.9f, 0.95f);
		// Disabled, so Step does not print its "10" until it is enabled.
		counter.enabled = false;
		talkScript.counter = counter.transform;
		talkScript.title = Label("title", talk, "Title", 0.4f, 0.9f).transform;
		talkScript.title.gameObject.AddComponent<FadeTitle>().enabled = false;
		talkScript.fin = Label("fin", talk, "Fin", 0.45f, 0.6f).transform;
		talkScript.actionSelect = Label("actionSelect", talk, "ForwardAction", 0.05f, 0.2f).transform;
		talkScript.actionBar = Label("actionBar", talk, "", 0.05f, 0.3f).transform;
		talkScript.current = Label("current", talk, "", 0.05f, 0.4f).transform;
		talkScript.guy = guy.transform;
		talkScript.map1Mummy = bob.transform;
		
		// activeInHierarchy looks at parents, so every child of these maps is inactive too.
		// Engine.Step skips their scripts, and GameObject.Find misses them.
		foreach(GameObject inactive in new[] { map3, map34, map4, sand, talkScript.fin.gameObject })
		{
			inactive.SetActive(false);
		}
	}
	
	/// <summary>
	/// The parent is set first, then position is assigned in world terms, so x, y and z are world
	/// coordinates either way.
	/// </summary>
	static GameObject Add(string name, GameObject parent, float x, float y, float z)
	{
		GameObject gameObject = new GameObject(name);
		if(parent)
		{
			gameObject.transform.parent = parent.transform;
		}
		gameObject.transform.position = new Vector3(x, y, z);
		objects[name] = gameObject;
		return gameObject;
	}
	
	/// <summary>
	/// Makes the object a guy facing y degrees from +z, doing the actions of that bar.
	/// </summary>
	static GuyScript Guy(GameObject gameObject, float y, ActionsBar actions)
	{
		// The x turn of 90 degrees maps the local up axis to +z, and a y turn of 90 then maps it
		// to +x. Translate(up) therefore walks along +z at y=0 and along +x at y=90.
		gameObject.transform.eulerAngles = new Vector3(90, y, 0);
		gameObject.AddComponent<GameStateMemory>();
		GuyScript guy = gameObject.AddComponent<GuyScript>();
		guy.actions = actions;
		gameObject.AddComponent<Rigidbody>();
		// A solid 0.8 box. Two guys overlap once their centers are less than 0.8 apart on every
		// axis.
		Box(gameObject, 0.8f, false);
		return guy;
	}
	
	static void Box(GameObject gameObject, float size, bool isTrigger)
	{
		Collider box = gameObject.AddComponent<Collider>();
		box.size = new Vector3(size, size, size);
		box.isTrigger = isTrigger;
	}
	
	static GUIText Label(string name, GameObject parent, string text, float x, float y)
	{
		GUIText label = Add(name, parent, x, y, 0).AddComponent<GUIText>();
		label.text = text;
		return label;
	}
}
