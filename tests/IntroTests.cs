/*
 * Plays the intro level through Game, mostly starting from Game.Intro, which hides the intro text
 * and waits the half second after which clicks count. Moves are a click on a named object followed
 * by a wait. Each test then checks CAMPOSITION, compares the camera's place and turn with the CAMn
 * marker objects, and counts sound and animation lines in the engine log with Game.Said.
 */
using UnityEngine;
using Xunit;

public class IntroTests
{
	[Fact]
	public void HidingTheIntroTextShowsTheHintAndClicksCountHalfASecondLater()
	{
		using Game game = new Game("intro");
		Assert.False(Game.Find("undertext").guiTexture.enabled);
		game.Do("press HIDEINTRO");
		Assert.Null(Game.Find("introtextcanvas"));
		Assert.True(Game.Find("undertext").guiTexture.enabled);
		Assert.Equal("好吓人的旧屋子啊！", game.global.description);
		// After 0.4 of the 0.5 seconds the click is still ignored. One more 0.1 reaches 0.5 and
		// the next click counts.
		game.Do("wait 0.4", "click steps");
		Assert.Equal(0, game.global.CAMPOSITION);
		game.Do("wait 0.1", "click steps");
		Assert.Equal(1, game.global.CAMPOSITION);
	}

	[Fact]
	public void TheViewsLeadToEachOtherAndNoClickCountsWhileTheCameraMoves()
	{
		using Game game = Game.Intro();
		// The overright click comes only two seconds into the move from the steps, so it is
		// dropped and the spot stays 1.
		game.Do("click steps", "wait 2", "click overright");
		Assert.Equal(1, Game.Said("sound: intromusic"));
		Assert.Equal(1, game.global.CAMPOSITION);
		game.Do("wait 2");
		Assert.Equal(Game.Place("CAM1"), Game.Place("Main Camera"));
		(string click, int spot)[] moves = { ("overright", 2), ("overright", 1), ("overleft", 3), ("overleft", 1), ("door1", 4), ("overback", 1) };
		foreach ((string click, int spot) in moves)
		{
			game.Do("click " + click, "wait 1");
			Assert.Equal(spot, game.global.CAMPOSITION);
			Assert.Equal(Game.Place("CAM" + spot), Game.Place("Main Camera"));
			Assert.Equal(Game.Turn("CAM" + spot), Game.Turn("Main Camera"));
		}
	}

	[Fact]
	public void HoversGiveEachViewsHintsAndTheCursorFollows()
	{
		using Game game = Game.Intro();
		pointerintro pointer = Game.Find("Main Camera").GetComponent<pointerintro>();
		Assert.False(Screen.showCursor);
		Assert.EndsWith("itemMode=2 itemActive=1 description=要仔细看看这座房子吗？", game.Do("hover steps"));
		Assert.Same(pointer.cursorImage2, pointer.cursorImage);
		Assert.Equal("要仔细看看这座房子吗？", pointer.overtext.text);
		Vector3 mouse = Game.Place("steps");
		// The hover puts the mouse on the object's position. The hint text sits at that point
		// divided by the 1280×720 screen, raised by 0.08. For example, a mouse at (640, 360) puts
		// it at (0.5, 0.58, 0).
		Assert.Equal(new Vector3(mouse.x / 1280, mouse.y / 720 + 0.08f, 0), pointer.overtext.transform.position);
		Assert.EndsWith("itemMode=1 itemActive=1 description=", game.Do("hover pent1"));
		Assert.Same(pointer.cursorImage1, pointer.cursorImage);

		// The steps, then door1, bring the camera to spot 4, where overback, pent1 and door1 get
		// their own hints.
		game.Do("click steps", "wait 4", "click door1", "wait 1");
		Assert.EndsWith("itemMode=4 itemActive=1 description=要从台阶回去吗？", game.Do("hover overback"));
		Assert.Same(pointer.cursorImage4, pointer.cursorImage);
		Assert.EndsWith("itemMode=3 itemActive=1 description=也许我能转动它？", game.Do("hover pent1"));
		Assert.EndsWith("description=这扇门不知为何紧紧地关着。", game.Do("hover door1"));
		game.Do("click pent1");
		// Jumping the count to 5 makes the pentagram and door hints switch to their finished
		// texts.
		game.global.pswitchesdone = 5;
		Assert.EndsWith("itemMode=1 itemActive=1 description=倒五芒星？", game.Do("hover pent1"));
		Assert.EndsWith("description=门开了！", game.Do("hover door1"));

		// With an item in hand (itemActive 2), hovering overback keeps the plain cursor.
		game.global.itemActive = 2;
		game.Do("hover overback");
		Assert.Same(pointer.cursorImage1, pointer.cursorImage);
	}

	[Fact]
	public void TheSideGrateOpensOnceAndTheTombstoneFallsOnce()
	{
		using Game game = Game.Intro();
		game.Do("click steps", "wait 4", "click overright", "wait 1");
		Assert.EndsWith("itemMode=3 itemActive=1 description=一扇腐坏的门！", game.Do("hover sidegrate"));
		// The second click on an opened grate adds no sound or animation, and the same holds for
		// the tombstone below.
		game.Do("click sidegrate", "click sidegrate");
		Assert.Equal(1, Game.Said("sound: opengrate"));
		Assert.Equal(1, Game.Said("animation: anim-sidegrate sidegrateopen"));
		Assert.EndsWith("itemMode=1 itemActive=1 description=门开了！", game.Do("hover sidegrate"));

		game.Do("click overright", "wait 1", "click overleft", "wait 1");
		Assert.EndsWith("itemMode=3 itemActive=1 description=要将这块墓碑移走吗？", game.Do("hover tombstonefall"));
		game.Do("click tombstonefall", "click tombstonefall");
		Assert.Equal(1, Game.Said("sound: knockover"));
		Assert.Equal(1, Game.Said("animation: tombstone tfall"));
		Assert.EndsWith("itemMode=1 itemActive=1 description=墓碑移走了！", game.Do("hover tombstonefall"));
	}

	[Fact]
	public void FivePentagramsTurnOnceEachAndOpenTheDoorOnce()
	{
		using Game game = Game.Intro();
		// Two clicks on pent4 count once, so pent4 and pent5 at spot 2 make 2.
		game.Do("click steps", "wait 4", "click overright", "wait 1", "click pent4", "click pent4", "click pent5");
		Assert.Equal(2, game.global.pswitchesdone);
		// The route goes 2 to 1 to 3 for pent3, then 3 to 1 to 4 for pent1.
		game.Do("click overright", "wait 1", "click overleft", "wait 1", "click pent3", "click pent3");
		game.Do("click overleft", "wait 1", "click door1", "wait 1", "click pent1");
		Assert.Equal(4, game.global.pswitchesdone);
		Assert.False(game.global.introdooropen);
		// The fifth switch gives five lock1 sounds in all and opens the door once. The wait lets
		// every rotation reach 180 and the door reach -85.
		game.Do("click pent2", "click pent2", "wait 1");
		Assert.Equal(5, game.global.pswitchesdone);
		Assert.Equal(5, Game.Said("sound: lock1"));
		foreach (string pent in new[] { "pent1", "pent2", "pent3", "pent4", "pent5" }) Assert.Equal(180, Game.Turn(pent).z);
		Assert.True(game.global.introdooropen);
		Assert.Equal(1, Game.Said("sound: creakdoor1"));
		Assert.Equal(-85, Game.Turn("door1").y);
		Assert.False(Game.Find("bats").GetComponent<ParticleSystem>().enableEmission);
	}

	[Fact]
	public void GoingInLoadsTheMainLevelOnce()
	{
		using Game game = Game.Intro();
		// Before five switches, entering does nothing and the spot stays 1.
		game.Do("click steps", "wait 4", "click enterthehouse");
		Assert.Equal(1, game.global.CAMPOSITION);
		game.global.pswitchesdone = 5;
		game.Do("click enterthehouse", "wait 1");
		Assert.Equal(4, game.global.CAMPOSITION);
		// At spot 4 the next click starts the bats, and the camera leaves CAM4.
		game.Do("click enterthehouse", "wait 0.1");
		Assert.Equal(1, Game.Said("sound: bats"));
		Assert.True(Game.Find("bats").GetComponent<ParticleSystem>().isPlaying);
		Assert.True(Game.Find("bats").GetComponent<ParticleSystem>().enableEmission);
		Assert.NotEqual(Game.Place("CAM4"), Game.Place("Main Camera"));
		// After 4.3 seconds the camera is at CAM5 and INTRO COMPLETED is logged, but the level
		// still reads intro until another 0.6 seconds pass.
		game.Do("click enterthehouse", "wait 4.3");
		Assert.Equal(Game.Place("CAM5"), Game.Place("Main Camera"));
		Assert.Equal(1, Game.Said("INTRO COMPLETED"));
		Assert.Equal("intro", Engine.level);
		game.Do("wait 0.6");
		Assert.Equal("main", Engine.level);
		Assert.Equal(1, Game.Said("level: main"));
	}

	[Fact]
	public void AClickOnNothingDoesNothing()
	{
		using Game game = Game.Intro();
		// A bare click names no object, so it changes nothing. The extra wait shows no late move
		// follows.
		game.Do("click steps", "wait 4", "click overright", "wait 1", "click");
		Engine.Wait(1);
		Assert.Equal(2, game.global.CAMPOSITION);
		Assert.Equal(Game.Place("CAM2"), Game.Place("Main Camera"));
	}
}
