/*
 * Drives the main scene through Game's text commands and checks four timed behaviours: the orb's
 * bobbing height and its turn toward the camera, the dust particles' lifetime, the cobweb
 * animation's held random start, and the scale box's grow and shrink. Each test builds its own
 * Game in a using declaration, so it is disposed when the test ends.
 */
using UnityEngine;
using Xunit;

public class ObjectTests
{
	[Fact]
	public void TheOrbBobsAndFacesTheCamera()
	{
		using Game game = new Game("main");
		game.Do("wait 0.7");
		// The expected offset is 2·sin(2·Time.time) on y alone, read at the time reached after the
		// wait.
		Assert.Equal(new Vector3(0, Mathf.Sin(Time.time * 2) * 2, 0), Game.Find("orb").transform.localPosition);
		// A spare object placed at the orb and turned to the camera gives the angles the orb
		// itself must show.
		Transform probe = new GameObject("probe").transform;
		probe.position = Game.Place("orb");
		probe.LookAt(Game.Place("Main Camera"));
		Assert.Equal(probe.eulerAngles, Game.Turn("orb"));
	}

	[Fact]
	public void TheParticlesAreGoneOnceTheirDurationHasPassed()
	{
		using Game game = new Game("main");
		game.Do("wait 2.9");
		Assert.NotNull(Game.Find("dust"));
		game.Do("wait 0.1");
		Assert.Null(Game.Find("dust"));
	}

	[Fact]
	public void TheAnimationIsHeldAtARandomStartThenPlaysAfterARandomWait()
	{
		using Game game = new Game("main");
		AnimationState sway = Game.Find("cobweb").animation["sway"];
		float start = sway.time;
		Assert.Equal(0, sway.speed);
		Assert.InRange(start, 0, 4);
		// Casting to int and back must not change the start, so it is a whole second from 0 to 4.
		Assert.Equal((float)(int)start, start);
		game.Do("wait 2");
		Assert.Equal(1, sway.speed);
		Assert.Equal(start, sway.time);
		Assert.Equal(2, Game.Said("animation: cobweb sway"));
	}

	[Fact]
	public void TheBoxScalesUpInHalfASecondAndDownInASecond()
	{
		using Game game = new Game("main");
		game.Do("press scaleUP", "wait 0.5");
		Assert.Equal(new Vector3(1.2f, 1.2f, 1), Game.Find("scalebox").transform.localScale);
		game.Do("press scaleDOWN", "wait 0.5");
		// Halfway through the one-second shrink from 1.2 to 1, x is 1.1, compared to 3 decimal
		// places.
		Assert.Equal(1.1f, Game.Find("scalebox").transform.localScale.x, 3);
		game.Do("wait 0.5");
		Assert.Equal(new Vector3(1, 1, 1), Game.Find("scalebox").transform.localScale);
	}
}
