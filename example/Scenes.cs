/*
 * Registers the two level builders with Engine, which clears its object list before calling one.
 * Each builder creates a fresh Main Camera first, so the camera is the first object and its
 * scripts get Main called first on the next frame. After that, the builder adds the named objects,
 * attaching components and setting their public fields directly. Collider placement uses the
 * static placed counter, which MainCamera resets so each level's grid starts again at (40, 40).
 */
using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The two levels, as the scenes would hold them: the objects the scripts find by name, a collider
/// for each name that the hover and click code compares, and the Inspector values. Art and sound
/// are blank placeholders. Colliders stand side by side on screen, in rows from (40, 40).
/// </summary>
public static class Scenes
{
	/// <summary>
	/// Colliders placed since the last MainCamera call; it picks the next free spot in the grid.
	/// </summary>
	static int placed;

	public static void Register()
	{
		// These names are what Engine.LoadLevel and Application.LoadLevel look up; an unregistered
		// name throws KeyNotFoundException from the dictionary.
		Engine.AddLevel("intro", Intro);
		Engine.AddLevel("main", House);
	}

	static GameObject Thing(string name, float x = 0, float y = 0, float z = 0)
	{
		// The GameObject constructor adds the object to Engine.objects, so creating it puts it in
		// the level being built.
		GameObject thing = new GameObject(name);
		thing.transform.position = new Vector3(x, y, z);
		return thing;
	}

	static GameObject Collider(string name)
	{
		// Thirty colliders per row, 40 pixels apart: placed 31 gives x = 40 + 1*40 = 80 and y = 40
		// + 1*40 = 80. Boxes are 30 wide, so the mouse set at one collider's position is never
		// within 15 of another's, and hovering a name hits only that collider.
		GameObject thing = Thing(name, 40 + placed % 30 * 40, 40 + placed / 30 * 40, 10);
		thing.AddComponent<Collider>();
		placed++;
		return thing;
	}

	static T With<T>(string name) where T : Component { return Thing(name).AddComponent<T>(); }

	static AudioClip Clip(string name, float length = 1) { return new AudioClip { name = name, length = length }; }

	static Texture Art(string name) { return new Texture { name = name }; }

	/// <summary>The camera with the shared state, the sounds and the camera moves.</summary>
	static GameObject MainCamera()
	{
		placed = 0;
		GameObject camera = Thing("Main Camera", 0, 2, -10);
		camera.AddComponent<Camera>();
		// globalvars comes before the other scripts on the camera, so its Main loads saved values
		// before timerScript.Main reads totalsecondssaved.
		camera.AddComponent<globalvars>();
		audiomanager play = camera.AddComponent<audiomanager>();
		// Each name must match a public field of audiomanager; GetField returns null for one that
		// doesn't, and SetValue then throws.
		foreach (string sound in new[] { "bats", "bugscamper", "cameraclick", "click", "creakdoor1", "knockover", "lock1", "musicloop1", "opengrate", "paper", "picfall1" })
			typeof(audiomanager).GetField(sound).SetValue(play, Clip(sound));
		// Tapes last 30 seconds, so an AudioSource playing one reports isPlaying for 30 seconds of
		// the loop's clock.
		for (int i = 1; i <= 5; i++) typeof(audiomanager).GetField("tape" + i).SetValue(play, Clip("tape" + i, 30));
		camera.AddComponent<cameramovetools>();
		// audiomanager.Main finds this with GetComponent on the next frame, so adding it last
		// still works.
		camera.AddComponent<AudioSource>();
		return camera;
	}

	public static void Intro()
	{
		GameObject camera = MainCamera();
		introstuff intro = camera.AddComponent<introstuff>();
		intro.overTEXT = Thing("overTEXT");
		intro.Spotlight = Thing("Spotlight");
		intro.Spotlight.AddComponent<Light>();
		intro.batEmitter = With<ParticleSystem>("bats");
		intro.intromusic = Clip("intromusic", 60);
		intro.opengrate = Clip("opengrate");
		pointerintro pointer = camera.AddComponent<pointerintro>();
		pointer.overtext = With<GUIText>("overtext");
		pointer.cursorImage = pointer.cursorImage1 = Art("cursor1");
		pointer.cursorImage2 = Art("cursor2");
		pointer.cursorImage3 = Art("cursor3");
		pointer.cursorImage4 = Art("cursor4");
		With<GUITexture>("undertext");
		Thing("introtextcanvas");
		With<Animation>("anim-sidegrate");
		With<Animation>("tombstone");
		// Bare spots whose position and angles Movetotarget copies to the camera; CAM2, for one,
		// sits at (6, 2, -6) turned 60 degrees about y.
		for (int i = 1; i <= 5; i++) Thing("CAM" + i, i * 3, 2, -8 + i).transform.eulerAngles = new Vector3(0, i * 30, 0);
		// These 25 names fill one row, x 40 to 1000 at y 40.
		foreach (string name in new[] { "steps", "overtomb1", "overtomb2", "overtree1", "overtree2", "overhouse", "overfloor",
			"oversky", "overright", "overleft", "overfront", "overfrontleft", "overfrontright", "door1", "enterthehouse",
			"sidegrate", "pot5", "pent4", "pent5", "pot1", "tombstonefall", "pent3", "overback", "pent1", "pent2" })
			Collider(name);
	}

	static readonly string[] hoverNames = {
		"BACKBUTTON", "inventorybutton", "shelves1", "shelves2", "backdownstairs", "bloodentrance", "cam10back28", "cam10move210under",
		"cam10move29", "cam11back28", "cam11move210", "cam12move213", "cam12move214", "cam13move214", "cam13move215",
		"cam14back212", "cam14move213", "cam15move216", "cam17back29", "cam17move218", "cam17move219", "cam17move220",
		"cam20move221", "cam21move222", "cam22move223", "cam24move225", "cam24move226", "cam25move228", "cam26move227",
		"cam26move230", "cam27move232", "cam28move229", "cam29move2bed", "cam30move231", "cam32move233", "cam32move234",
		"cam32move235", "cam34move235", "cam35move232", "cam4back23", "cam5back24", "cam5move224", "cam6move212",
		"cam7back21", "cam7move23", "cam8move210", "cam8move211", "cam8move29", "cam9back28", "cam9move217", "coglock1",
		"coglock2", "door", "enterhouse", "entranceceiling", "finalbutton", "fireplace3d", "indicatorhousing", "mattress",
		"move2cam4", "move2cam5", "move2cam6", "move2cam7", "move2cam8", "ovendoor", "plughole", "scurtain", "shelves3",
		"tablekitchen", "tablelanding", "topofstairs", "understairs", "understairsback" };

	static readonly string[] switchNames = { "pentacle-entrance1", "pentacle-entrance2", "pentacle-fridgekitchen",
		"pentacle-kitchentable", "pentacle-kitchenrug", "pentacle-diningrug", "pentacle-diningceiling", "pentacle-diningceiling2" };

	/// <summary>The house. Switches, paintings, the picture and the stone are placed at spot 0, where the level starts.</summary>
	public static void House()
	{
		GameObject camera = MainCamera();
		// The assignment's value is the new object, so mainovers.Spotlight and spotlight are the
		// same GameObject.
		GameObject spotlight = camera.AddComponent<mainovers>().Spotlight = Thing("Spotlight");
		spotlight.AddComponent<Light>();
		spotlight.AddComponent<lightflicker>();
		maininventory inventory = camera.AddComponent<maininventory>();
		inventory.inventoryPanel = Thing("inventoryPanel", 0, 1500);
		inventory.muteoffImage = new Sprite { name = "muteoff" };
		inventory.muteonImage = new Sprite { name = "muteon" };
		camera.AddComponent<mainstuff>();
		camera.AddComponent<timerScript>();

		With<Image>("MUTEBUTTON").sprite = inventory.muteoffImage;
		Thing("UNDERBUTTON");
		Thing("fullscreentext");
		// globalvars.itemCollected writes messages here and Player.Status reads them back.
		With<GUIText>("itemtext");
		// Starts hidden; globalvars.redFX shows it and hideRed hides it again.
		With<GUITexture>("redfx").enabled = false;
		for (int i = 1; i <= 5; i++) Thing("NOTE" + i + "Image");
		foreach (string counter in new[] { "orb", "pictures", "notes", "tapes", "spheres", "crystals", "bodies" }) With<Text>(counter + "counter");
		foreach (string icon in new[] { "boxkey1", "cogkey1", "spanner1", "pentagon1" }) Thing(icon);
		for (int i = 1; i <= 5; i++)
			foreach (string icon in new[] { "note" + i, "tape" + i + "i", "sphere" + i + "i", "crystal" + i + "i" }) Thing(icon);

		foreach (string name in hoverNames) Collider(name);
		// IDs run 1 to 8 in switchNames order: pentacle-entrance1 gets 1, pentacle-diningceiling2
		// gets 8.
		for (int i = 0; i < switchNames.Length; i++)
		{
			pentacleswitch pentacle = Collider(switchNames[i]).AddComponent<pentacleswitch>();
			pentacle.ID = i + 1;
		}
		ParticleSystem bugs3 = With<ParticleSystem>("bugs3"), bugs4 = With<ParticleSystem>("bugs4");
		// Paintings take IDs 2 to 8 and picture1fall takes 1; all seven paintings share the same
		// two bug particle systems.
		for (int i = 2; i <= 8; i++)
		{
			paintings painting = Collider("painting" + i).AddComponent<paintings>();
			painting.ID = i;
			painting.bug3Particles = bugs3;
			painting.bug4Particles = bugs4;
		}
		GameObject picture = Collider("picture1fall");
		picture.AddComponent<Animation>();
		picture.AddComponent<pictures>().ID = 1;
		Collider("pentagonstone1").AddComponent<pentagoncollect>();

		With<Rigidbody>("sphere1");
		Thing("CAM10", 5, 1, 4).transform.eulerAngles = new Vector3(20, 90, 0);
		Thing("targetkitchen", 8, 0, 4);
		Thing("targetdining", -6, 1, 2);
		for (int i = 1; i <= 5; i++) With<ghost1moveupwards>("ghost" + i);
		// Rats face 240, 300 and 360 degrees; moveRat runs along forward, so ratty4 moves by about
		// (-3.46, 0, -2).
		for (int i = 4; i <= 6; i++)
		{
			GameObject rat = Thing("ratty" + i);
			rat.transform.eulerAngles = new Vector3(0, i * 60, 0);
			rat.AddComponent<ratmove>();
		}

		With<orbsine>("orb");
		GameObject dust = Thing("dust");
		dust.AddComponent<ParticleSystem>().duration = 3;
		dust.AddComponent<particledestroyer>();
		GameObject cobweb = Thing("cobweb");
		cobweb.AddComponent<Animation>();
		playfromRandom sway = cobweb.AddComponent<playfromRandom>();
		sway.animationName = "sway";
		sway.animationSpeed = 1;
		sway.randomDelay = 2;
		sway.randomRange2 = 5;
		With<iscalebox>("scalebox");
	}
}
