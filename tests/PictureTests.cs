/*
 * Checks photographing the paintings in the main scene, taking the pentagon stone, and what these
 * leave behind. A painting counts once toward picturesdone after inventory slot 1 is pressed, and
 * then shows a message, sound, red flash, light flicker and the painting's own effect such as a
 * ghost rising, bugs or a fall. The stone can be taken only after boileropen is set, and both
 * results return after a restart. The last test sets the flicker speed by hand to follow the
 * spotlight over the one-second flash.
 */
using UnityEngine;
using Xunit;

public class PictureTests
{
	[Fact]
	public void APaintingIsPhotographedOnceWithTheCameraInHand()
	{
		using Game game = new Game("main");
		// A click without pressing slot 1 first only returns the painting's description and counts
		// no picture.
		Assert.EndsWith("itemMode=1 itemActive=1 description=一张画有奇怪面孔的诡异油画！", game.Do("click painting2"));
		Assert.Equal(0, game.global.picturesdone);
		float ghost = Game.Place("ghost2").y;
		// The second click on the same painting must leave the count at 1.
		game.Do("press INVENTORYCLICKED 1", "click painting2", "click painting2");
		Assert.Equal(1, game.global.picturesdone);
		Assert.True(game.Saved("picturesdone", "1") && game.Saved("picture2done", "True"));
		Assert.Equal("拿走了来历不明的标本！", Game.Message);
		Assert.Equal(1, Game.Said("sound: cameraclick"));
		Assert.True(Game.Find("redfx").guiTexture.enabled);
		Assert.True(game.global.spotlightflickeron);
		// The hover text then ends with the taken message plus one extra mark.
		Assert.EndsWith("description=拿走了来历不明的标本！！", game.Do("hover painting2", "wait 2"));
		// Two seconds on, the ghost has risen exactly 3 units.
		Assert.Equal(ghost + 3, Game.Place("ghost2").y);

		// Slot 1 stays selected, so painting3 counts at once and the count reaches 2.
		game.Do("click painting3");
		Assert.True(Game.Find("bugs3").GetComponent<ParticleSystem>().isPlaying);
		Assert.Equal(1, Game.Said("sound: bugscamper"));
		Assert.Equal(2, game.global.picturesdone);
	}

	[Fact]
	public void PictureOneFallsWhenPhotographed()
	{
		using Game game = new Game("main");
		Assert.EndsWith("description=画有一种诡异生物的奇怪画作！", game.Do("hover picture1fall"));
		game.Do("press INVENTORYCLICKED 1", "click picture1fall", "click picture1fall");
		Assert.Equal(1, Game.Said("animation: picture1fall fall"));
		Assert.Equal((1, 1), (Game.Said("sound: picfall1"), Game.Said("sound: cameraclick")));
		Assert.True(game.Saved("picture1done", "True") && game.Saved("picturesdone", "1"));
		Assert.Equal("拿走了来历不明的标本！", Game.Message);
		Assert.EndsWith("description=画从墙上掉了下来！", game.Do("hover picture1fall"));
	}

	[Fact]
	public void TheStoneIsTakenOnceTheBoilerIsOpen()
	{
		using Game game = new Game("main");
		// Before the boiler is open the stone shows an empty description and a click leaves it in
		// place.
		Assert.EndsWith("itemMode=1 itemActive=1 description=", game.Do("hover pentagonstone1", "click pentagonstone1"));
		Assert.NotNull(Game.Find("pentagonstone1"));
		game.global.boileropen = true;
		// The short wait lets the scene see the new boileropen value before hovering again.
		game.Do("wait 0.2");
		Assert.EndsWith("itemMode=6 itemActive=1 description=某种石头！", game.Do("hover pentagonstone1", "hover pentagonstone1"));
		game.Do("click pentagonstone1");
		Assert.Null(Game.Find("pentagonstone1"));
		Assert.True(game.global.pentagongot && game.Saved("pentagongot", "True"));
		Assert.Equal(1, Game.Said("sound: click"));
		Assert.Equal("找到了五芒星中央的石头！", Game.Message);
	}

	[Fact]
	public void TheNextStartShowsPictureOneFallenAndTheStoneGone()
	{
		using Game game = new Game("main");
		game.global.boileropen = true;
		game.Do("click pentagonstone1", "press INVENTORYCLICKED 1", "click picture1fall");
		game.Restart();
		game.Do("wait 0.5");
		Assert.Equal(1, Game.Said("animation: picture1fall fall"));
		// After a restart the fall animation plays once more at speed 4, so the picture is shown
		// already down.
		Assert.Equal(4, Game.Find("picture1fall").animation["fall"].speed);
		Assert.Null(Game.Find("pentagonstone1"));
	}

	[Fact]
	public void TheLightFlickersAndTheRedFlashShowsForASecond()
	{
		using Game game = new Game("main");
		lightflicker flicker = Game.Find("Spotlight").GetComponent<lightflicker>();
		// With speed 1 and 0.02-second steps, intensity alternates between 2 and 1.
		flicker.flickerSpeed = 1;
		game.Do("press INVENTORYCLICKED 1", "click painting5", "wait 0.02");
		Assert.Equal(2, flicker.light.intensity);
		game.Do("wait 0.02");
		Assert.Equal(1, flicker.light.intensity);
		game.Do("wait 0.02");
		// Speed 0 holds the light still; the steps sum to 0.98 seconds, so the flash is still on,
		// and at 1.00 seconds the flicker, its intensity and the red flash end.
		flicker.flickerSpeed = 0;
		game.Do("wait 0.92");
		Assert.Equal(2, flicker.light.intensity);
		Assert.True(Game.Find("redfx").guiTexture.enabled);
		game.Do("wait 0.02");
		Assert.False(game.global.spotlightflickeron);
		Assert.Equal(1, flicker.light.intensity);
		Assert.False(Game.Find("redfx").guiTexture.enabled);
	}
}
