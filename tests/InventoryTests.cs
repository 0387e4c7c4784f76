/*
 * Loads the main level and drives the inventory and options panel with press lines naming a
 * handler and sometimes a slot number. Inventory and Tape fetch the maininventory component and
 * its tape source from Main Camera on each use. Tests check the panel's slide (y 0 open, 1500
 * closed), which buttons exist, item icons and counters, the engine log and what saveStuff wrote
 * to the run's saves.txt.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class InventoryTests
{
	static maininventory Inventory { get { return Game.Find("Main Camera").GetComponent<maininventory>(); } }
	static AudioSource Tape { get { return Game.Find("Main Camera").GetComponent<audiomanager>().audioTape; } }

	[Fact]
	public void ThePanelSlidesInAndOutAndIgnoresPressesWhileItSlides()
	{
		using Game game = new Game("main");
		game.global.itemActive = 2;
		game.global.boxkeygot = true;
		game.global.tape1got = true;
		// The second press comes while the panel is sliding, so it is ignored and only one click
		// sound plays. Opening drops the held item back to itemActive 1 and writes the flags to
		// the save file at once.
		game.Do("press openInventory", "press openInventory");
		Assert.Equal(1, Game.Said("sound: click"));
		Assert.Equal(1, game.global.itemActive);
		Assert.True(game.Saved("boxkeygot", "True"));
		Assert.True(Inventory.boxkeyitem.activeSelf);
		// BACKBUTTON is gone as soon as the panel opens. UNDERBUTTON appears only after the
		// half-second slide.
		Assert.Null(Game.Find("BACKBUTTON"));
		game.Do("wait 0.5");
		Assert.Equal(0, Game.Place("inventoryPanel").y);
		Assert.NotNull(Game.Find("UNDERBUTTON"));

		// Closing the panel stops a tape started from it.
		game.Do("press INVENTORYCLICKED 11", "press openInventory");
		Assert.False(Tape.isPlaying);
		Assert.NotNull(Game.Find("BACKBUTTON"));
		game.Do("wait 0.5");
		Assert.Equal(1500, Game.Place("inventoryPanel").y);
		Assert.False(Inventory.inventoryopen);
		Assert.Null(Game.Find("UNDERBUTTON"));
	}

	[Fact]
	public void CountersAndIconsShowTheSavedStateFromTheStart()
	{
		using Game game = new Game("main");
		// These flags are saved and the level restarted on the same saves. The icons then follow
		// them: a used sphere1 stays hidden, while note2 and sphere2 show.
		game.global.note2got = game.global.sphere1got = game.global.sphere1used = game.global.sphere2got = true;
		game.global.tapesgot = 3;
		game.global.picturesdone = 2;
		game.global.saveStuff();
		game.Restart();
		Assert.True(Inventory.note2item.activeSelf);
		Assert.False(Inventory.note1item.activeSelf);
		Assert.False(Inventory.sphere1item.activeSelf);
		Assert.True(Inventory.sphere2item.activeSelf);
		Assert.Equal("3", Inventory.tapesTEXT.text);
		Assert.Equal("2", Inventory.picturesTEXT.text);
		game.global.crystalsgot = 4;
		// The crystal counter is only refreshed when the panel opens.
		game.Do("press openInventory");
		Assert.Equal("4", Inventory.crystalsTEXT.text);
	}

	[Fact]
	public void PickingAHeldItemClosesThePanelAndPutsItInHand()
	{
		using Game game = new Game("main");
		game.global.spannergot = true;
		game.Do("press openInventory", "wait 0.5");
		// Slots 3 and 4 both give the spanner hint. A click on 3 only clears the status and keeps
		// the panel open, while a click on 4 puts the spanner in hand (itemActive 5) and closes
		// the panel after its slide.
		Assert.EndsWith("itemMode=6 itemActive=1 description=一把扳手！", game.Do("press showOVERSTUFF 4"));
		Assert.EndsWith("itemMode=6 itemActive=1 description=一把扳手！", game.Do("press showOVERSTUFF 3"));
		Assert.EndsWith("itemMode=1 itemActive=1 description=", game.Do("press INVENTORYCLICKED 3"));
		Assert.True(Inventory.inventoryopen);
		Assert.EndsWith("itemMode=1 itemActive=5 description=", game.Do("press INVENTORYCLICKED 4", "wait 0.5"));
		Assert.False(Inventory.inventoryopen);
	}

	[Fact]
	public void AHeldNoteShowsAndHides()
	{
		using Game game = new Game("main");
		game.global.note1got = true;
		game.Do("press openInventory", "wait 0.5");
		Assert.EndsWith("itemMode=2 itemActive=1 description=要阅读旧时笔记 1 吗？", game.Do("press showOVERSTUFF 6"));
		game.Do("press INVENTORYCLICKED 6");
		Assert.True(Inventory.note1object.activeSelf);
		// Clicking slot 6 again and then slot 7 leaves both notes hidden, and two paper sounds are
		// heard over the three clicks.
		game.Do("press INVENTORYCLICKED 6", "press INVENTORYCLICKED 7");
		Assert.False(Inventory.note1object.activeSelf);
		Assert.False(Inventory.note2object.activeSelf);
		Assert.Equal(2, Game.Said("sound: paper"));
	}

	[Fact]
	public void AHeldTapePlaysAndStopsAndTheHoverSaysWhichPlays()
	{
		using Game game = new Game("main");
		game.global.tape1got = true;
		game.Do("press openInventory", "wait 0.5");
		// The hover's mode and text switch between play (5) and playing (6) as the tape starts and
		// stops.
		Assert.EndsWith("itemMode=5 itemActive=1 description=要播放卡带1吗？", game.Do("press showOVERSTUFF 11"));
		game.Do("press INVENTORYCLICKED 11");
		Assert.Equal(1, Game.Said("sound: tape1"));
		Assert.EndsWith("itemMode=6 itemActive=1 description=正在播放卡带1！", game.Do("press showOVERSTUFF 11"));
		game.Do("press INVENTORYCLICKED 11");
		Assert.False(Tape.isPlaying);
		Assert.EndsWith("itemMode=5 itemActive=1 description=要播放卡带1吗？", game.Do("press showOVERSTUFF 11"));
		// Slot 12 holds a tape that was never got, so it starts nothing.
		game.Do("press INVENTORYCLICKED 12");
		Assert.False(Tape.isPlaying);
	}

	[Fact]
	public void AUsedItemIsRefusedAndASecondTapeStopsTheFirst()
	{
		using Game game = new Game("main");
		game.global.sphere1got = game.global.sphere1used = game.global.crystal2got = game.global.crystal2used = true;
		game.global.pentagongot = game.global.pentagoninplace = true;
		game.global.tape1got = game.global.tape2got = true;
		game.Do("press openInventory", "wait 0.5");
		// Slots 16, 21 and 5 hold used or placed items. Clicking them leaves nothing in hand and
		// keeps the panel open.
		foreach (int slot in new[] { 16, 21, 5 }) game.Do("press INVENTORYCLICKED " + slot);
		Assert.Equal(1, game.global.itemActive);
		Assert.True(Inventory.inventoryopen);
		// Starting tape2 replaces tape1 on the one source, so tape1's hover offers to play it
		// again.
		game.Do("press INVENTORYCLICKED 11", "press INVENTORYCLICKED 12");
		Assert.True(Tape.isPlaying);
		Assert.Equal("tape2", Tape.clip.name);
		Assert.EndsWith("itemMode=5 itemActive=1 description=要播放卡带1吗？", game.Do("press showOVERSTUFF 11"));
	}

	[Fact]
	public void MuteFlipsTheSoundAndTheNextStartKeepsIt()
	{
		using Game game = new Game("main");
		game.Do("press MUTEONOFF");
		Assert.Equal(0, AudioListener.volume);
		Assert.True(game.Saved("muted", "True"));
		// The mute flag is saved, so after the restart the volume is still 0 and the button shows
		// muteon.
		game.Restart();
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("muteon", Game.Find("MUTEBUTTON").GetComponent<Image>().sprite.name);
		game.Do("press MUTEONOFF");
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal("muteoff", Game.Find("MUTEBUTTON").GetComponent<Image>().sprite.name);
		Assert.True(game.Saved("muted", "False"));
	}

	[Fact]
	public void FullScreenSwitchesBetweenAWindowAndTheScreensResolution()
	{
		using Game game = new Game("main");
		game.Do("press TOGGLEFULLSCREEN");
		// Full screen takes the screen's 1920×1080, and the window returns to 1280×720.
		Assert.Equal((true, 1920, 1080), (Screen.fullScreen, Screen.width, Screen.height));
		game.Do("press TOGGLEFULLSCREEN");
		Assert.Equal((false, 1280, 720), (Screen.fullScreen, Screen.width, Screen.height));
	}

	[Fact]
	public void TheLinkOpensTheStudioAndTheStartMessageShowsForFiveMessageLengths()
	{
		using Game game = new Game("main");
		game.Do("press LINKCLICKED");
		Assert.Equal(1, Game.Said("url: http://www.studio.example"));
		// The start message is printed on the next frame. It is still shown at 0.1 + 9.9 = 10
		// seconds and empty at 10.1.
		Assert.StartsWith("message: 点击'i'打开道具栏！\n", game.Do("wait 0.1"));
		game.Do("wait 9.9");
		Assert.Equal("点击'i'打开道具栏！", Game.Message);
		game.Do("wait 0.1");
		Assert.Equal("", Game.Message);
	}

	[Fact]
	public void PlayTimeIsSavedOnOpeningAndCarriedOnAtTheNextStart()
	{
		using Game game = new Game("main");
		// The first opening leaves 0 saved.
		game.Do("wait 1", "press openInventory");
		Assert.Equal(0, game.global.totalsecondssaved);
		// The waits add to 1 + 1 + 0.5 = 2.5 seconds, and that value is saved when the panel is
		// opened again, within two decimals.
		game.Do("wait 1", "press openInventory", "wait 0.5", "press openInventory");
		Assert.Equal(2.5f, game.global.totalsecondssaved, 2);
		game.Restart();
		game.Do("wait 1.5");
		// After the restart the timer carries on from the saved 2.5, so 1.5 more seconds show 4.
		Assert.Equal(4f, Game.Find("Main Camera").GetComponent<timerScript>().guiTime, 2);
	}
}
