/*
 * Checks the eight pentacle switches in the main scene: each turns once when clicked from its own
 * camera spot and is saved, and set groups of them drop the sphere, open the kitchen secret or
 * slide the dining shelves. The tests also check that the camera turns to face each secret and
 * that all this state returns after a restart. The helpers click switches by 1-based number,
 * optionally at a chosen spot, and work out the facing the camera should end with.
 */
using UnityEngine;
using Xunit;

public class PentacleTests
{
	/// <summary>
	/// Test code numbers switches from 1, so switch n is switches[n - 1].
	/// </summary>
	static readonly string[] switches = { "pentacle-entrance1", "pentacle-entrance2", "pentacle-fridgekitchen",
		"pentacle-kitchentable", "pentacle-kitchenrug", "pentacle-diningrug", "pentacle-diningceiling", "pentacle-diningceiling2" };

	static void Click(Game game, params int[] ids)
	{
		foreach (int id in ids) game.Do("click " + switches[id - 1]);
	}

	/// <summary>Switch ID clicked at the spot given to it, as if the player stood there.</summary>
	static void ClickAt(Game game, int spot, int id)
	{
		// The switch's CAM and the global CAMPOSITION are set to the same spot, so the click
		// counts as made from where that switch needs the player.
		Game.Find(switches[id - 1]).GetComponent<pentacleswitch>().CAM = spot;
		game.global.CAMPOSITION = spot;
		Click(game, id);
	}

	/// <summary>Which way the camera faces once turned to the object of that name.</summary>
	static Vector3 Facing(string target)
	{
		// A spare object at the camera's position, turned to the target, gives the expected camera
		// angles without moving the real camera.
		Transform probe = new GameObject("probe").transform;
		probe.position = Game.Place("Main Camera");
		probe.LookAt(Game.Place(target));
		return probe.eulerAngles;
	}

	[Fact]
	public void ASwitchTurnsOnceAtItsSpotAndIsSaved()
	{
		using Game game = new Game("main");
		Assert.EndsWith("itemMode=6 itemActive=1 description=一个五芒星开关，这会是控制什么东西的呢？", game.Do("hover pentacle-entrance1"));
		// From camera position 5, clicking switch 2 must leave pentacle2done false.
		game.global.CAMPOSITION = 5;
		Click(game, 2);
		Assert.False(game.global.pentacle2done);
		game.global.CAMPOSITION = 0;
		// Switch 1 is clicked twice at position 0, yet the lock sound is expected once, so later
		// clicks on a done switch do nothing more.
		Click(game, 1, 1);
		game.Do("wait 1");
		Assert.Equal(1, Game.Said("sound: lock1"));
		Assert.Equal(180, Game.Turn("pentacle-entrance1").z);
		Assert.True(game.Saved("pentacle1done", "True"));
		Assert.EndsWith("itemMode=1 itemActive=1 description=开关被激活了！", game.Do("hover pentacle-entrance1"));
	}

	[Fact]
	public void TheEntranceSwitchesDropTheSphereUnlessItIsHeld()
	{
		using (Game held = new Game("main"))
		{
			// With the sphere already marked as got, both entrance switches leave its gravity off.
			held.global.sphere1got = true;
			Click(held, 1, 2);
			Assert.False(Game.Find("sphere1").rigidbody.useGravity);
		}
		using Game game = new Game("main");
		Click(game, 1);
		Assert.False(Game.Find("sphere1").rigidbody.useGravity);
		// Gravity turns on only once both entrance switches are done.
		Click(game, 2);
		Assert.True(Game.Find("sphere1").rigidbody.useGravity);
	}

	[Fact]
	public void TheKitchenSwitchesOpenTheKitchenSecretAndTheCameraLooks()
	{
		using Game game = new Game("main");
		Click(game, 3, 4);
		// Two of the three kitchen switches start no music; the third, clicked at spot 9, opens
		// the secret.
		Assert.Equal(0, Game.Said("sound: musicloop1"));
		ClickAt(game, 9, 5);
		// The facing is worked out before the wait, since the camera turns during it.
		Vector3 facing = Facing("targetkitchen");
		game.Do("wait 2");
		Assert.Equal((1, 1), (Game.Said("sound: musicloop1"), Game.Said("sound: creakdoor1")));
		Assert.Equal(-90, Game.Turn("shelves2").z);
		Assert.True(game.Saved("kitchensecretfound", "True"));
		Assert.Equal(facing, Game.Turn("Main Camera"));
	}

	[Fact]
	public void InTheKitchenCloseUpTheCameraFirstMovesToCam10ThenLooks()
	{
		using Game game = new Game("main");
		Click(game, 3, 4);
		// A click in close-up clears CLOSEUP at once; after one second the camera matches CAM10,
		// and after a second more it faces the kitchen target.
		game.global.CLOSEUP = true;
		ClickAt(game, 10, 5);
		Assert.False(game.global.CLOSEUP);
		game.Do("wait 1");
		Assert.Equal(Game.Place("CAM10"), Game.Place("Main Camera"));
		Assert.Equal(Game.Turn("CAM10"), Game.Turn("Main Camera"));
		Vector3 facing = Facing("targetkitchen");
		game.Do("wait 1");
		Assert.Equal(facing, Game.Turn("Main Camera"));
	}

	[Fact]
	public void TheDiningSwitchesSlideTheShelvesAndTheCameraLooks()
	{
		using Game game = new Game("main");
		Click(game, 6, 7);
		ClickAt(game, 13, 8);
		Vector3 facing = Facing("targetdining");
		game.Do("wait 2");
		// After two seconds the dining shelves have moved to z = 8 while the camera turns toward
		// the dining target.
		Assert.Equal(8, Game.Place("shelves1").z);
		Assert.Equal((1, 1), (Game.Said("sound: musicloop1"), Game.Said("sound: creakdoor1")));
		Assert.True(game.Saved("diningsecretfound", "True"));
		Assert.Equal(facing, Game.Turn("Main Camera"));
	}

	[Fact]
	public void TheNextStartShowsTheSwitchesSphereAndShelvesAsTheyWereLeft()
	{
		using Game game = new Game("main");
		Click(game, 1, 2, 3, 4, 5, 6, 7, 8);
		game.Do("wait 1");
		// All eight switches were clicked and given a second to finish before the restart, so the
		// saved state is what gets restored.
		game.Restart();
		game.Do("wait 0.5");
		foreach (string name in switches) Assert.Equal(180, Game.Turn(name).z);
		Assert.True(Game.Find("sphere1").rigidbody.useGravity);
		Assert.Equal(8, Game.Place("shelves1").z);
		Assert.Equal(-90, Game.Turn("shelves2").z);
	}
}
