/*
 * Checks the game by starting the example as a separate dotnet process, writing every command at
 * once, closing input and comparing the printed output. Each test therefore begins from a freshly
 * built scene with its static state reset. Expected positions are sums of 0.02-second frames. The
 * whip test instead calls Build and Engine.Step inside the test process and inspects the component
 * directly.
 */
using System.Diagnostics;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job, run as a player runs the game: the example started as its own process, typed
/// commands, and what it prints.
/// </summary>
public class GameTests {
	
	/// <summary>
	/// Nine clicks on guyText, the same number of story lines the first test expects before play
	/// begins.
	/// </summary>
	static readonly string Intro = Repeat("click guyText", 9);
	
	static string Repeat(string command, int times)
	{
		// Joined with newlines, so one argument to Play expands into several command lines.
		return string.Join("\n", Enumerable.Repeat(command, times));
	}
	
	static string Play(params string[] commands)
	{
		ProcessStartInfo start = new ProcessStartInfo("dotnet", typeof(Program).Assembly.Location);
		start.RedirectStandardInput = true;
		start.RedirectStandardOutput = true;
		using Process game = Process.Start(start);
		game.StandardInput.Write(string.Join("\n", commands) + "\n");
		// Closing input ends the program's ReadLine loop, so the process exits and ReadToEnd can
		// return.
		game.StandardInput.Close();
		return game.StandardOutput.ReadToEnd();
	}
	
	[Fact]
	public void StoryInMap1WaitsForClicksOnGuyTextAndEndsWithTheActionChoice()
	{
		string output = Play("wait 0.1", "click hintText", "show title", "click guyText", "click guyText", "click guyText", "click guyText",
			"wait 7", "click guyText", "wait 9", "show title");
		// Everything printed before the first "show title" line, which tells what was printed
		// before any click on guyText.
		string beforeGuyTextClick = output.Substring(0, output.IndexOf("title: ("));
		Assert.Contains("hintText: Click on text", beforeGuyTextClick);
		Assert.DoesNotContain("A loose stone", beforeGuyTextClick);
		Assert.Equal(new[] { "Urghh, my head hurts...", "A loose stone must have hit me on the noggin…", "I don’t remember putting this glowing skull necklace on…",
			"Not really my style, I’m more an Atlantian amulet kind of guy.", "--nnnggrrr--", "It doesn’t come off!", "Well I got some tools outside the dig",
			"(usually it is just handcuffs though)", "Let's get out of here!" },
			output.Split('\n').Where(line => line.StartsWith("guyText: ") && line != "guyText: ").Select(line => line.Substring(9)));
		Assert.Contains("title: (0.4, 0.9, 0) active", output);
		Assert.EndsWith("hintText: Click on an action to perform it.\nactionSelect: ForwardAction\nguyText: \ntitle: (0.4, 0.9, 0) inactive\n", output);
	}
	
	[Fact]
	public void ClicksOnTheHintPauseAndRunTheGuy()
	{
		string output = Play(Intro, Repeat("queue ForwardAction", 3), "wait 0.5", "click hintText", "show Guy", "wait 1", "show Guy", "click hintText", "wait 1", "show Guy");
		Assert.EndsWith("hintText: Running, click here to pause.\nhintText: Paused, click here to run.\nGuy: (0, 0, 0.52) active\nGuy: (0, 0, 0.52) active\n"
			+ "hintText: Running, click here to pause.\nGuy: (0, 0, 1.52) active\n", output);
	}
	
	[Fact]
	public void PlusAndMinusScaleEveryLightUnderTheGameState()
	{
		string output = Play("key Equals", "show Amulet", "show Point light1", "key Minus", "show Amulet");
		// Equals scales each light by 1.2: the Amulet goes from 1 to 1.2 and the torch light from
		// 2 to 2.4. Minus then brings the Amulet back to 1.
		Assert.Contains("Amulet: (0, 0, 0) active light 1.2\nPoint light1: (-2, 0, 5) active light 2.4\n", output);
		Assert.EndsWith("Amulet: (0, 0, 0) active light 1\n", output);
	}
	
	[Fact]
	public void EachMoveIsOneUnitAndBobWalksOnlyWithTheGuyUpToTheWall()
	{
		string output = Play(Intro, "wait 4", "queue ForwardAction", "wait 1.2", "show Guy", "show Bob", "wait 1", "show Bob", "queue ForwardAction", "wait 1.2", "show Guy", "show Bob");
		// 2.12 is the first 0.02 step past x=2.1. There the distance to the Wall, |2.12 - 3| =
		// 0.88, is below (0.8 + 1) / 2 = 0.9, so Bob's box and the Wall's box overlap.
		Assert.EndsWith("Guy: (0, 0, 1) active\nBob: (2, 0, 3) active\nBob: (2, 0, 3) active\n"
			+ "guyText: Whoa there Bob... did I wake you?\nGuy: (0, 0, 2) active\nBob: (2.12, 0, 3) active\n", output);
	}
	
	[Fact]
	public void FallingIntoTheHoleResetsTheLevelButAMummyFallsAlone()
	{
		string output = Play("place Hole 0 0 2", Intro, Repeat("queue ForwardAction", 3), "wait 2", "show Guy", "wait 1", "show Guy", "show Bob", "wait 12");
		Assert.Contains("Guy: (0, -0.46, 1.52) active\nhintText: Paused, click here to run.\nGuy: (0, 0, 0) active\nBob: (1, 0, 3) active\n", output);
		Assert.Contains("guyText: Whoa, what was that??\nThat did not feel right...\nguyText: Glad I am not dead though!", output);
		
		// The Hole is moved onto Bob's path. FallAction resets the level only for a rendered bar,
		// so Bob sinks to y=-1 alone and nothing pauses.
		output = Play("place Hole 2 0 3", Intro, Repeat("queue ForwardAction", 2), "wait 3", "show Guy", "show Bob", "wait 10");
		Assert.Contains("Guy: (0, 0, 2) active\nBob: (2.02, -1, 3) active\n", output);
		Assert.DoesNotContain("Paused", output);
		Assert.DoesNotContain("Whoa, what was that??", output);
	}
	
	[Fact]
	public void TouchingDeadlyBobThrowsTheGuyBackAndResetsTheLevel()
	{
		string output = Play("place Bob 0 0 1", Intro, Repeat("queue ForwardAction", 2), "wait 0.8", "show Guy", "wait 1", "show Guy", "show Bob", "wait 12");
		Assert.Contains("Guy: (-0.28, 0, -0.28) active\nhintText: Paused, click here to run.\nGuy: (0, 0, 0) active\nBob: (0, 0, 1) active\n", output);
		Assert.Contains("guyText: Whoa, what was that??", output);
	}
	
	[Fact]
	public void TenSecondsOfRunningResetTheLevelAndStartTheCountdown()
	{
		// Finish2 is moved far away so the run cannot finish, and 11 moves outlast the 10-second
		// limit. The counter shows (int)(10 - timeSpent), so after one frame, 9.98 shows as 9.
		string output = Play("place Finish2 0 0 50", Intro, Repeat("queue ForwardAction", 11), "wait 9.9", "show Guy", "wait 0.2", "show Guy", "wait 10", "click hintText", "wait 1.1");
		Assert.Contains("Guy: (0, 0, 9.72) active\nhintText: Paused, click here to run.\nGuy: (0, 0, 0) active\n", output);
		Assert.Contains("guyText: If I am not mistaken, that was just 10 seconds...", output);
		Assert.Contains("counter: 10\nhintText: Running, click here to pause.\ncounter: 9\n", output);
	}
	
	[Fact]
	public void Finish2TakesTheGuyIntoMap3()
	{
		string output = Play(Intro, Repeat("queue ForwardAction", 4), "wait 5", "show Guy", "show Amulet", "show Point light1", "wait 25", "show Guy", "queue ForwardAction", "wait 1.5", "show Guy");
		Assert.Contains("Guy: (3, 0, -21) active\nAmulet: (3, 0, -21) active light 5\nPoint light1: (-2, 0, 5) inactive light 2\n", output);
		Assert.Contains("guyText: Less light! Fabulous! Luckily I got my 'trusty' cursed necklace!", output);
		Assert.Contains("guyText: Yeah go back to yer mummy, mummies!", output);
		Assert.Contains("guyText: Oh yeah, I had an extra light in my backpack.", output);
		Assert.EndsWith("Guy: (3, 0, -21) active\nGuy: (2, 0, -21) active\n", output);
	}
	
	[Fact]
	public void Finish3TakesTheGuyIntoMap4WithNoTimeLimit()
	{
		string output = Play(Intro, Repeat("queue ForwardAction", 4), "wait 5", Repeat("queue ForwardAction", 3), "wait 4", "show Guy", "show Spotlight", "show Amulet",
			Repeat("queue ForwardAction", 11), "wait 30", "show Guy");
		Assert.Contains("Guy: (-9, 0, -27) active\nSpotlight: (-9, 0, -27) inactive light 1\nAmulet: (-9, 0, -27) inactive light 5\n", output);
		Assert.Contains("fin: Fin", output);
		Assert.Contains("guyText: Freaking time-temple-pharaohs, always the same story..", output);
		Assert.DoesNotContain("If I am not mistaken", output);
		Assert.EndsWith("Guy: (-9, 0, -16) active\n", output);
	}
	
	[Fact]
	public void TheWhipListsMummiesInRangeButNeverTheGuy()
	{
		// Builds inside the test process. Each Engine.Step runs the overlap checks before Start,
		// which is why two frames are stepped.
		Program.Build();
		WhipRange whip = Program.objects["Whip"].GetComponent<WhipRange>();
		GameObject bob = Program.objects["Bob"];
		// At (1, 0, 1), Bob is within (3 + 0.8) / 2 = 1.9 of the Whip on x and z. At (5, 0, 5) the
		// boxes part, and the trigger exit follows.
		bob.transform.position = new Vector3(1, 0, 1);
		Engine.Step(0.02f);
		Engine.Step(0.02f);
		Assert.Equal(new[] { bob.GetComponent<GuyScript>() }, whip.mummies);
		bob.transform.position = new Vector3(5, 0, 5);
		Engine.Step(0.02f);
		Assert.Empty(whip.mummies);
	}
	
	[Fact]
	public void GuyTextStandsAtTheGuysViewportPoint()
	{
		string output = Play("wait 0.1", "show guyText", "queue ForwardAction", "wait 1.2", "show guyText");
		// The camera is 12 above and looking down, so the label's z, its distance ahead of the
		// camera, is 12.
		Assert.Contains("guyText: (0.5, 0.54, 12) active", output);
		Assert.EndsWith("guyText: (0.5, 0.61, 12) active\n", output);
	}
}
