/*
 * Runs the clickable intro scene outside the house. Every frame it casts a ray from the mouse
 * through the main camera. On a left-button release it acts on the name of the collider hit,
 * choosing the action by the view number in global.CAMPOSITION. Moves between views 0 to 4 go
 * through cameratools and then resetText, and hovering fills global.description and itemMode
 * through the overs method for the current view. Five one-time pentagram clicks raise
 * global.pswitchesdone, checkifdooropen opens the door at five, and entering the open door at view
 * 4 loads the main scene five seconds later. Main must run before Update, since Update uses the
 * references Main fills.
 */
using UnityEngine;

[System.Serializable]
public class introstuff : MonoBehaviour{
	
	public globalvars global;
	public audiomanager play;
	
	//camera movements
	public cameramovetools cameratools;
	
	
	//MOUSE AND RAYCASTS
	public Ray ray;
	public RaycastHit hit;
	/// <summary>
	/// These hold collider names as strings. object.Equals compares them by value, and a null never
	/// matches any name.
	/// </summary>
	public System.Object overStuff;
	public System.Object clicked;
	
	public bool overActive;
	public GameObject overTEXT;
	/// <summary>
	/// Aimed at hit.point at the end of each Update, after the hover raycast has written hit.
	/// </summary>
	public GameObject Spotlight;
	public Transform LookAtTarget;
	public Vector3 MouseCoords;
	public float MouseX;
	public float MouseY;
	
	//interactive bits
	public bool sidergateopened;
	/// <summary>
	/// Set by the first tombstone click at view 3; it blocks a second fall and switches the
	/// tombstone's hover text.
	/// </summary>
	public bool tombstonefell;
	public ParticleSystem batEmitter;
	
	//intro text
	public bool INTROTEXTON = true;
	
	//audio
	public AudioClip intromusic;
	public AudioClip opengrate;
	
	
	/// <summary>
	/// Clicks and hovers stay blocked for half a second more, because INTROTEXTON is cleared only
	/// later by waitintro through Invoke. Main hid the undertext texture, so it becomes visible
	/// here. The canvas is looked up twice and hidden only when it is found.
	/// </summary>
	public virtual void  HIDEINTRO (){
		Invoke("waitintro",0.5f);
		global.description = "好吓人的旧屋子啊！";
		GameObject.Find("undertext").guiTexture.enabled = true;
		print("HIDE INTRO CANVAS");
		if(GameObject.Find("introtextcanvas") != null)
		GameObject.Find("introtextcanvas").SetActive(false);
	}
	
	public virtual void  waitintro (){
		INTROTEXTON = false;
	}
	
	public virtual void  playIntromusic (){
		AudioSource.PlayClipAtPoint(intromusic,Camera.main.transform.position);
	}
	
	public virtual void  playOpengrate (){
		AudioSource.PlayClipAtPoint(opengrate,Camera.main.transform.position);
	}
	
	/// <summary>
	/// checkifdooropen runs first, so a door opened by the last pentagram click is already open
	/// before this frame's clicks are read. Clicks count only on button release, and only while the
	/// camera is still and the intro text is gone. The click branches form an else-if chain on
	/// CAMPOSITION, so a click that changes the view is not read again by the new view's branch in
	/// the same frame.
	/// </summary>
	public virtual void  Update (){
		
		this.checkifdooropen();

		// The same ray serves the click test and the hover test below, and it is raycast again for
		// hovering.
		ray = Camera.main.ScreenPointToRay (Input.mousePosition);
		
		// if stuff is clicked
		if(Input.GetMouseButtonUp(0) && cameratools.cameramoving == false && INTROTEXTON == false){
		// A click that hits nothing clears the name, so it does nothing.
		clicked = null;
		if(Physics.Raycast(ray,out hit)){
			Debug.Log(hit.collider.name);
			clicked = hit.collider.name;
		}
		// View 0 answers only the steps, which move the camera at four times camspeed and start
		// the intro music.
		if(global.CAMPOSITION == 0){
		
			if(object.Equals(clicked, "steps") && global.CAMPOSITION == 0){
				Debug.Log("STEPS CLICKED");
				cameratools.Movetotarget("CAM1",global.camspeed*4);
				global.CAMPOSITION = 1;
				resetText();
				playIntromusic();
			}
		}
		
		else if(global.CAMPOSITION == 1){
			// Each if compares the single name in clicked, so at most one of these fires per
			// click.
			if(object.Equals(clicked, "overright")){
				Debug.Log("RIGHT CLICKED");
				cameratools.Movetotarget("CAM2",global.camspeed);
				global.CAMPOSITION = 2;
				resetText();
			}
			
			if(object.Equals(clicked, "overleft")){
				Debug.Log("LEFT CLICKED");
				cameratools.Movetotarget("CAM3",global.camspeed);
				global.CAMPOSITION = 3;
				resetText();
			}
			
			if(object.Equals(clicked, "door1")){
				Debug.Log("DOOR1 CLICKED");
				cameratools.Movetotarget("CAM4",global.camspeed);
				global.CAMPOSITION = 4;
				resetText();
			}
			
			// Leads to the same view as door1, but only once introdooropen is true, even though
			// the hover text in cam1overs offers it either way.
			if(object.Equals(clicked, "enterthehouse") && global.introdooropen){
				Debug.Log("DOOR1 CLICKED");
				cameratools.Movetotarget("CAM4",global.camspeed);
				global.CAMPOSITION = 4;
				resetText();
			}
			
			

		}
		
		else if(global.CAMPOSITION == 2){
			// sidergateopened lets the grate open only once; later clicks fall through, and
			// cam2overs then shows the opened text.
			if(object.Equals(clicked, "sidegrate") && sidergateopened == false){
				Debug.Log("GRATE CLICKED");
				sidergateopened = true;
				play.playOpengrate();
				GameObject.Find("anim-sidegrate").animation.Play("sidegrateopen");
			}
			if(object.Equals(clicked, "overright")){
				Debug.Log("RIGHT CLICKED");
				cameratools.Movetotarget("CAM1",global.camspeed);
				global.CAMPOSITION = 1;
				resetText();
			}
			
			// Each pentagram flag guards its own increment, so pswitchesdone counts distinct
			// switches. For example, pent1 and pent2 at view 4, pent3 at view 3, and pent4 and
			// pent5 here bring it to 5, and the next Update opens the door. The tween turns the
			// pentagram 180 degrees about local z over one second.
			if(object.Equals(clicked, "pent4") && global.pswitch4done == false){
				global.pswitch4done = true;
				global.pswitchesdone = global.pswitchesdone + 1;
				play.playLock1();
				iTween.RotateTo(GameObject.Find("pent4"),iTween.Hash("z",180,"islocal",true,"time",1,"easetype","linear"));
			}
			
			if(object.Equals(clicked, "pent5") && global.pswitch5done == false){
				global.pswitch5done = true;
				global.pswitchesdone = global.pswitchesdone + 1;
				play.playLock1();
				iTween.RotateTo(GameObject.Find("pent5"),iTween.Hash("z",180,"islocal",true,"time",1,"easetype","linear"));
			}
		}
		
		else if(global.CAMPOSITION == 3){
			if(object.Equals(clicked, "tombstonefall") && tombstonefell == false){
				Debug.Log("GRATE CLICKED");
				tombstonefell = true;
				play.playKnockover();
				GameObject.Find("tombstone").animation.Play("tfall");
			}
			
			if(object.Equals(clicked, "overleft")){
				Debug.Log("LEFT CLICKED");
				cameratools.Movetotarget("CAM1",global.camspeed);
				global.CAMPOSITION = 1;
				resetText();
			}
			if(object.Equals(clicked, "pent3") && global.pswitch3done == false){
				global.pswitch3done = true;
				global.pswitchesdone = global.pswitchesdone + 1;
				play.playLock1();
				iTween.RotateTo(GameObject.Find("pent3"),iTween.Hash("z",180,"islocal",true,"time",1,"easetype","linear"));
			}
			
		}
			
		else if(global.CAMPOSITION == 4){
			if(object.Equals(clicked, "overback")){
				Debug.Log("BACK CLICKED");
				cameratools.Movetotarget("CAM1",global.camspeed);
				global.CAMPOSITION = 1;
				resetText();
			}
			// Fires once, guarded by introcompleted. loadmaingame follows five seconds later while
			// the camera moves to CAM5 and shakes. View 5 has no branch in either the click or the
			// hover code, so input does nothing during the wait.
			if(object.Equals(clicked, "enterthehouse") && global.introdooropen && global.introcompleted == false){
				Debug.Log("INTRO COMPLETED");
				global.introcompleted = true;
				play.playBats();
				// checkifdooropen switched the emitter off, so emission is turned on again before
				// Play.
				batEmitter.particleSystem.enableEmission = true;
				batEmitter.particleSystem.Play();
				// Invoke finds the method by its name, so a rename of loadmaingame must keep
				// this string in step.
				Invoke("loadmaingame",5);
				cameratools.Movetotarget("CAM5",global.camspeed*4);
				cameratools.Camerashake(0.5f,0.5f,0.5f,0.5f);
				global.CAMPOSITION = 5;
				resetText();
			}
			
			if(object.Equals(clicked, "pent1") && global.pswitch1done == false){
				global.pswitch1done = true;
				global.pswitchesdone = global.pswitchesdone + 1;
				play.playLock1();
				iTween.RotateTo(GameObject.Find("pent1"),iTween.Hash("z",180,"islocal",true,"time",1,"easetype","linear"));
			}
			if(object.Equals(clicked, "pent2") && global.pswitch2done == false){
				Debug.Log("PENT 22222222222222222222");
				global.pswitch2done = true;
				global.pswitchesdone = global.pswitchesdone + 1;
				play.playLock1();
				iTween.RotateTo(GameObject.Find("pent2"),iTween.Hash("z",180,"islocal",true,"time",1,"easetype","linear"));
			}
		}
		
		
	}///END OF CLICK COMMANDS
		

		
		// Uses the same camera and intro-text gates as clicks. While the ray hits nothing, no
		// overs method runs and the last description stays.
		if(Physics.Raycast(ray,out hit) && cameratools.cameramoving == false && INTROTEXTON == false) {
			overStuff = hit.collider.name;
			
			//camera 0 overs
			if(global.CAMPOSITION == 0){
				cam0overs();
			}
			//camera 1 overs
			else if(global.CAMPOSITION == 1){
				cam1overs();
			}
			//camera 2 overs
			else if(global.CAMPOSITION == 2){
				cam2overs();
			}
			//camera 3 overs
			else if(global.CAMPOSITION == 3){
				cam3overs();
			}
			//camera 4 overs
			else if(global.CAMPOSITION == 4){
				cam4overs();
			}
			
		}
		
		//CAMSTUFF
		Spotlight.transform.LookAt(hit.point);
	}
	/// <summary>
	/// Called after each camera move so that text for the old view's object does not linger; the
	/// hover methods fill it again on a later frame in which the ray hits something.
	/// </summary>
	public virtual void  resetText (){
		global.itemActive = 1;//none active
		global.itemMode = 1;//none active
		global.description = string.Empty;
		overTEXT.SetActive(false);
	}
	//CAM STUFF/ OVER TEXTS
	public virtual void  cam0overs (){
		overTEXT.SetActive(true);
		//for OVER TEXT
		if(object.Equals(overStuff, "steps")){
			global.itemMode = 2;
			global.description = "要仔细看看这座房子吗？";
			
		}
		else if(object.Equals(overStuff, "overtomb1")){
			global.description = "前院里面有墓碑？";
		}
		else if(object.Equals(overStuff, "overtomb2")){
			global.description = "这片地区被死人包围了？";
		}
		else if(object.Equals(overStuff, "overtree1")){
			global.description = "这些树都相当扭曲！";
		}
		else if(object.Equals(overStuff, "overtree2")){
			global.description = "这些树都好扭曲啊！";
		}
		else if(object.Equals(overStuff, "overhouse")){
			global.description = "这座房子看起来废弃已久！";
		}
		else if(object.Equals(overStuff, "overfloor")){
			global.description = "地板上都是泥，但已经很久没下雨了啊！";
		}
		else if(object.Equals(overStuff, "oversky")){
			global.description = "乌鸦在上空盘旋，有一种不祥的预感。";
		}
		
		else{
			global.itemMode = 1;//none active
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}
	
	/// <summary>
	/// itemMode is reset to 1 first and raised to 2 on the names for which the view-1 click code
	/// moves the camera.
	/// </summary>
	public virtual void  cam1overs (){
		overTEXT.SetActive(true);
		global.itemMode = 1;
		if(object.Equals(overStuff, "steps")){
			global.description = "就连臭虫都不愿意来这里！";
			
		}
		else if(object.Equals(overStuff, "overright")){
			global.itemMode = 2;
			global.description = "要仔细看看吗？";
		}
		else if(object.Equals(overStuff, "overleft")){
			global.itemMode = 2;
			global.description = "要在附近看看吗？";
		}
		else if(object.Equals(overStuff, "overfront")){
			global.description = "当地有流言说这里会发生一些很诡异的事情！";
		}
		else if(object.Equals(overStuff, "overfrontleft")){
			global.description = "这里还没被拆除真是个奇迹！";
		}
		
		else if(object.Equals(overStuff, "overfrontright")){
			global.description = "有流言说这里闹鬼！";
		}
		else if(object.Equals(overStuff, "door1")){
			global.itemMode = 2;
			global.description = "要仔细看看门吗？";
		}
		else if(object.Equals(overStuff, "enterthehouse")){
			global.itemMode = 2;
			global.description = "要仔细看看走廊吗？";
		}
		else{
			global.itemMode = 1;//none active
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}
	
	/// <summary>
	/// itemMode 3 marks the grate and pentagrams while their one-time click is still open; once it
	/// is used they read 1 with changed text.
	/// </summary>
	public virtual void  cam2overs (){
		overTEXT.SetActive(true);
		global.itemMode = 1;
		//for OVER TEXT
		if(object.Equals(overStuff, "overright")){
			global.itemMode = 2;
			global.description = "要返回屋前吗？";
			
		}
		else if(object.Equals(overStuff, "sidegrate") && sidergateopened == false){
			global.itemMode = 3;
			global.description = "一扇腐坏的门！";
		}
		else if(object.Equals(overStuff, "sidegrate") && sidergateopened){
			global.description = "门开了！";
		}
		else if(object.Equals(overStuff, "pot5")){
			global.description = "这些植物看起来应该已经枯萎了！";
		}
		else if(object.Equals(overStuff, "pent4")){
			if(global.pswitch4done == false){
				global.itemMode = 3;
				global.description = "一个五芒星？";
			}
			else{
				global.itemMode = 1;
				global.description = "倒五芒星？";
			}
		}
		else if(object.Equals(overStuff, "pent5")){
			if(global.pswitch5done == false){
				global.itemMode = 3;
				global.description = "一个五芒星？";
			}
			else{
				global.itemMode = 1;
				global.description = "倒五芒星？";
			}
		}
		
		else{
			global.itemMode = 1;//none active
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
		
		
	}
	
	
	/// <summary>
	/// Follows the pattern of cam2overs for the tombstone and pent3, with overleft leading back to
	/// view 1.
	/// </summary>
	public virtual void  cam3overs (){
		overTEXT.SetActive(true);
		global.itemMode = 1;
		//for OVER TEXT
		if(object.Equals(overStuff, "overleft")){
			global.itemMode = 2;
			global.description = "要回去吗？";
			
		}
		else if(object.Equals(overStuff, "pot1")){
			global.description = "这些植物都染病了！";
		}
		else if(object.Equals(overStuff, "tombstonefall")){
			if(tombstonefell == false){
				global.itemMode = 3;
				global.description = "要将这块墓碑移走吗？";
			}
			else{
				global.itemMode = 1;
				global.description = "墓碑移走了！";
			
			}
		}
		else if(object.Equals(overStuff, "pent3")){
			if(global.pswitch3done == false){
				global.itemMode = 3;
				global.description = "一个五芒星？";
			}
			else{
				global.itemMode = 1;
				global.description = "倒五芒星？";
			}
		}
		
		else{
			global.itemMode = 1;//none active
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// overback alone gets itemMode 4. door1 has no click action at view 4; only its text follows
	/// introdooropen.
	/// </summary>
	public virtual void  cam4overs (){
		overTEXT.SetActive(true);
		global.itemMode = 1;
		//for OVER TEXT
		if(object.Equals(overStuff, "overback")){
			global.itemMode = 4;
			global.description = "要从台阶回去吗？";
			
		}
		else if(object.Equals(overStuff, "enterthehouse")){
			global.itemMode = 2;
			global.description = "要进入房子吗？";
			
		}
		else if(object.Equals(overStuff, "door1")){
			if(global.introdooropen == false){
				global.itemMode = 1;
				global.description = "这扇门不知为何紧紧地关着。";
			}
			else{
				global.itemMode = 1;
				global.description = "门开了！";
			}
		}
		else if(object.Equals(overStuff, "pent1")){
			if(global.pswitch1done == false){
				global.itemMode = 3;
				global.description = "也许我能转动它？";
			}
			else{
				global.itemMode = 1;
				global.description = "倒五芒星？";
			}
		}
		else if(object.Equals(overStuff, "pent2")){
			if(global.pswitch2done == false){
				global.itemMode = 3;
				global.description = "一个五芒星？";
			}
			else{
				global.itemMode = 1;
				global.description = "倒五芒星？";
			}
		}
		
		else{
			global.itemMode = 1;//none active
			global.description = string.Empty;
			overTEXT.SetActive(false);
		}
	}
	
	
	/// <summary>
	/// Called at the start of each Update. The introdooropen guard makes the door open once,
	/// turning it to local y -85 over one second, and the &gt;= test still opens it once if the
	/// count passes five.
	/// </summary>
	public virtual void  checkifdooropen (){
		if(global.pswitchesdone >= 5 && global.introdooropen == false){//all 5 pentagrams switched, door opens
		global.introdooropen = true;
		play.playCreakdoor1();
		iTween.RotateTo(GameObject.Find("door1"),iTween.Hash("y",-85,"islocal",true,"time",1,"easetype","linear"));
		batEmitter.particleSystem.enableEmission = false;
		}
	}
		
	
	/// <summary>
	/// Runs through the Invoke in Update; LoadLevel replaces the scene with the one named main.
	/// </summary>
	public virtual void  loadmaingame (){
		Debug.Log("LOAD MAIN GAME HERE");
		Application.LoadLevel("main");
		
	}
	/// <summary>
	/// Finds globalvars on the object named Main Camera and the audio and camera helpers on this
	/// object, hides undertext until HIDEINTRO, and starts the scene at view 0.
	/// </summary>
	public virtual void  Main (){
		global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		play = this.gameObject.GetComponent<audiomanager>();
		cameratools = this.gameObject.GetComponent<cameramovetools>();
		GameObject.Find("undertext").guiTexture.enabled = false;
		global.CAMPOSITION = 0;
		
	}
}
