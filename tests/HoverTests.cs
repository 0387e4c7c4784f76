/*
 * Loads the main level and sets globalvars fields such as CAMPOSITION, door flags and valves2do
 * directly instead of playing up to them. Then it sends hover lines through Game.Do, which returns
 * the status of the last line. Only the status's tail is checked: itemMode, itemActive and the
 * hint text.
 */
using UnityEngine;
using Xunit;

public class HoverTests
{
	[Fact]
	public void EachSpotGivesItsHintsByTheFlagsItReads()
	{
		using Game game = new Game("main");
		Assert.EndsWith("itemMode=2 itemActive=1 description=要进房子里去吗？", game.Do("hover enterhouse"));
		// Puts the camera spot straight at 6, so that spot's hints apply without walking there.
		game.global.CAMPOSITION = 6;
		Assert.EndsWith("itemMode=1 itemActive=1 description=一把钝齿锁！", game.Do("hover coglock1"));
		Assert.EndsWith("itemMode=1 itemActive=1 description=这扇门被锁住了！", game.Do("hover cam6move212"));
		// The hints read this flag on every hover, so changing it alone changes the next two
		// answers.
		game.global.door2diningroomopened = true;
		Assert.EndsWith("itemMode=1 itemActive=1 description=门开了！", game.Do("hover coglock1"));
		Assert.EndsWith("itemMode=2 itemActive=1 description=要进入餐厅吗？", game.Do("hover cam6move212"));
		Assert.EndsWith("itemMode=1 itemActive=1 description=", game.Do("hover topofstairs"));
		Assert.EndsWith("itemMode=3 itemActive=1 description=", game.Do("hover inventorybutton"));
	}

	[Fact]
	public void NothingChangesWhileTheCameraMovesOrTheInventoryIsOpen()
	{
		using Game game = new Game("main");
		game.Do("hover enterhouse");
		// While cameramoving is true the hover is ignored, so the status keeps the enterhouse
		// hint.
		Game.Find("Main Camera").GetComponent<cameramovetools>().cameramoving = true;
		Assert.EndsWith("itemMode=2 itemActive=1 description=要进房子里去吗？", game.Do("hover topofstairs"));
		Game.Find("Main Camera").GetComponent<cameramovetools>().cameramoving = false;
		// Opening the panel and waiting its half-second slide also blocks hints, which leaves the
		// plain status.
		game.Do("press openInventory", "wait 0.5");
		Assert.EndsWith("itemMode=1 itemActive=1 description=", game.Do("hover enterhouse"));
	}

	[Fact]
	public void AScareFiresOnceAndMovesItsObjects()
	{
		using Game game = new Game("main");
		game.global.CAMPOSITION = 1;
		Vector3 ghost = Game.Place("ghost1");
		// The two seconds let the ghost's tween finish. iTween snaps to its exact target once done
		// reaches 0.999, so the exact equality with y+3 holds.
		Assert.EndsWith("itemMode=1 itemActive=1 description=新鲜的血迹！", game.Do("hover bloodentrance", "wait 2"));
		Assert.Equal(ghost.y + 3, Game.Place("ghost1").y);
		// Hovering elsewhere and then back must not fire the scare a second time.
		game.Do("hover entranceceiling", "hover bloodentrance", "wait 2");
		Assert.Equal(ghost.y + 3, Game.Place("ghost1").y);

		game.global.CAMPOSITION = 3;
		Vector3 rat = Game.Place("ratty4");
		// The run is read before the hover, while ratty4 still faces its starting way.
		Vector3 run = Game.Find("ratty4").transform.forward * 4;
		game.Do("hover move2cam4");
		// Right after the hover the camera is still on its way. One second later done = 1, so it
		// sits exactly on its target.
		Assert.NotEqual(new Vector3(0, 2, -10), Game.Place("Main Camera"));
		game.Do("wait 1");
		Assert.Equal(new Vector3(0, 2, -10), Game.Place("Main Camera"));
		Assert.Equal(rat + run, Game.Place("ratty4"));
		// Only checks that ratty5 and ratty6 left the origin, not where they went.
		Assert.NotEqual(new Vector3(), Game.Place("ratty5"));
		Assert.NotEqual(new Vector3(), Game.Place("ratty6"));
		game.Do("hover backdownstairs", "hover move2cam4", "wait 1");
		Assert.Equal(rat + run, Game.Place("ratty4"));
	}

	[Fact]
	public void Spot27OffersTheWayBackAndClearsOtherHints()
	{
		using Game game = new Game("main");
		game.global.CAMPOSITION = 27;
		Assert.EndsWith("itemMode=3 itemActive=1 description=要回去吗？", game.Do("hover BACKBUTTON"));
		Assert.EndsWith("itemMode=1 itemActive=1 description=", game.Do("hover mattress"));
	}

	[Fact]
	public void TheValveHintCountsTheValvesLeftInChinese()
	{
		using Game game = new Game("main");
		game.global.CAMPOSITION = 19;
		game.global.valves2do = 3;
		// The wording differs between 3 valves left and 1 left, not just the number.
		Assert.EndsWith("description=还有3个阀门！", game.Do("hover indicatorhousing"));
		game.global.valves2do = 1;
		Assert.EndsWith("description=还差1个阀门！", game.Do("hover indicatorhousing"));
	}
}
