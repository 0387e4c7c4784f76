/*
 * Runs the inventory panel: it slides the panel in and out, refreshes counters and slot visibility
 * from the shared globalvars state, and turns slot clicks and hovers into an active item, a note
 * overlay or tape playback. Main looks up every reference by scene object name and has to run
 * before the other methods, which all dereference global, play and the slot objects. Slot numbers
 * 1 to 25 mean the same thing in INVENTORYCLICKED, showOVERSTUFF and checkVisible. Mute state
 * lives in global.muted and is saved with ES2, and opening or closing the panel also calls
 * global.saveStuff.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
 			
[Serializable]
public class maininventory : MonoBehaviour
{	
	public mainstuff main;
	public globalvars global;
	public audiomanager play;
	/// <summary>
	/// Assigned in Main and opened by LINKCLICKED; it stays unset until Main has run.
	/// </summary>
	private string linkurl;
	public Text orbTEXT;
	public Text picturesTEXT;
	public Text notesTEXT;
	public Text tapesTEXT;
	public Text spheresTEXT;
	public Text crystalsTEXT;
	public Text bodiesTEXT;
	/// <summary>
	/// Update writes the ray and hit results every frame, and stores collider names in overStuff
	/// and clicked.
	/// </summary>
	private Ray ray;
	private RaycastHit hit;
	private RaycastHit2D hit2D;
	private object overStuff;
	private object clicked;
	public GameObject overTEXT;
	private bool overActive;
	public timerScript timerstuff;
	/// <summary>
	/// inventoryopen is true only once the panel has finished sliding in. inventoryopening is true
	/// while either 0.5 s tween runs, and openInventory ignores toggles during that time.
	/// </summary>
	public bool inventoryopen;
	public bool inventoryopening;
	public GameObject inventoryObject;
	public GameObject inventoryPanel;
	/// <summary>
	/// Number of the tape last started (1 to 5), or 0 for none; it is compared with
	/// audioTape.isPlaying to decide whether a tape click stops or starts.
	/// </summary>
	public int tapenum;
	public GameObject backbutton;
	public GameObject underbutton;
	public Sprite muteoffImage;
	public Sprite muteonImage;
	/// <summary>
	/// Each noteNdisplayed flag tracks whether its noteNobject overlay is shown, so clickNOTEn can
	/// flip it.
	/// </summary>
	public bool note1displayed;
	public GameObject note1object;
	public bool note2displayed;
	public GameObject note2object;
	public bool note3displayed;
	public GameObject note3object;
	public bool note4displayed;
	public GameObject note4object;
	public bool note5displayed;
	public GameObject note5object;
	/// <summary>
	/// Slot objects that checkVisible shows or hides from the got and used flags in global.
	/// </summary>
	public GameObject boxkeyitem;
	public GameObject cogkeyitem;
	public GameObject spanneritem;
	public GameObject pentagonitem;
	public GameObject note1item;
	public GameObject note2item;
	public GameObject note3item;
	public GameObject note4item;
	public GameObject note5item;
	public GameObject tape1item;
	public GameObject tape2item;
	public GameObject tape3item;
	public GameObject tape4item;
	public GameObject tape5item;
	public GameObject sphere1item;
	public GameObject sphere2item;
	public GameObject sphere3item;
	public GameObject sphere4item;
	public GameObject sphere5item;
	public GameObject crystal1item;
	public GameObject crystal2item;
	public GameObject crystal3item;
	public GameObject crystal4item;
	public GameObject crystal5item;

	public void LINKCLICKED () 
	{
		Application.OpenURL(linkurl);
	}
	
	/// <summary>
	/// Toggles all game audio through AudioListener.volume (0 or 1), saves the flag under the
	/// "muted" key so it outlasts the session, and swaps the sprite on the object named MUTEBUTTON,
	/// which is looked up by name on each call.
	/// </summary>
	public void MUTEONOFF ()
	{
		if (!global.muted)
		{
			AudioListener.volume = 0;
			global.muted = true;
			ES2.Save(true, "muted");
			GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteonImage;
		}
		else
		{
			AudioListener.volume = 1;
			global.muted = false;
			ES2.Save(false, "muted");
			GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteoffImage;
		}
	}
	
	/// <summary>
	/// Reapplies the stored flag to the volume and button sprite without toggling or saving it;
	/// Main calls it after a 0.5 s delay, and OPENINVENTORY and checkVisible call it too.
	/// </summary>
	public void CHECKIFMUTED ()
	{	
		if (global.muted == true)
		{
			AudioListener.volume = 0;
			GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteonImage;
		}
		else
		{
			AudioListener.volume = 1;
			GameObject.Find("MUTEBUTTON").GetComponent<Image>().sprite = muteoffImage;
		}
	}
	
	/// <summary>
	/// Shows a hint through global.itemCollected for five times the normal message length; Main
	/// schedules it 0.1 s after setup.
	/// </summary>
	public void showINTROTEXT ()
	{	
		global.itemCollected("点击'i'打开道具栏！",global.messagelength*5);
	}

	/// <summary>
	/// The ray follows the mouse every frame, but the scene is raycast only while the panel is
	/// fully open. Only 3D colliders count, since this uses Physics.Raycast and never the 2D hit.
	/// </summary>
	public void Update () 
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if (inventoryopen == true)
		{
			// clicked changes only on the frame the left button is released over a collider;
			// overStuff changes on every frame the ray hits something.
			if (Input.GetMouseButtonUp(0))
			{
				if (Physics.Raycast (ray,out hit))
				{
	       			clicked = hit.collider.name;
      			}
			}
				
							
			if (Physics.Raycast (ray,out hit)) 
			{
      			overStuff = hit.collider.name;
			}
		}
	}
	
	/// <summary>
	/// Maps a slot click to an action. Slots 1 to 5 set itemActive to the slot number plus one
	/// (slot 3 gives 4), and slots 16 to 25 set it to the slot number itself (slot 17 gives 17).
	/// Notes (6 to 10) and tapes (11 to 15) toggle in place and leave the panel open. Closing comes
	/// before setting itemActive, which works because CLOSEINVENTORY leaves itemActive as it is.
	/// </summary>
	public void INVENTORYCLICKED(int slotclicked) 
	{
		// Slot 1 has no ownership check, so it can always be chosen.
		if (slotclicked == 1)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 2;
		}
		
		else if (slotclicked == 2 && global.boxkeygot == true)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 3;		
		}
		
		else if (slotclicked == 3 && global.cogkeygot == true)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 4;		
		}
		
		else if (slotclicked == 4 && global.spannergot == true)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 5;		
		}
		
		else if (slotclicked == 5 && global.pentagongot == true && global.pentagoninplace == false)
		{
			overCLEAR();
			CLOSEINVENTORY();			
			global.itemActive = 6;		
		}
		
		else if (slotclicked == 6 && global.note1got == true)
		{
			clickNOTE1();
		}

		else if (slotclicked == 7 && global.note2got == true)
		{
			clickNOTE2();
		}
		
		else if (slotclicked == 8 && global.note3got == true)
		{
			clickNOTE3();
		}
		
		else if (slotclicked == 9 && global.note4got == true)
		{
			clickNOTE4();
		}
		
		else if (slotclicked == 10 && global.note5got == true)
		{
			clickNOTE5();
		}
		
		else if (slotclicked == 11)
		{
			clickTAPE1();
		}
		
		else if (slotclicked == 12)
		{
			clickTAPE2();
		}
		
		else if (slotclicked == 13)
		{
			clickTAPE3();
		}
		
		else if (slotclicked == 14)
		{
			clickTAPE4();
		}
		
		else if (slotclicked == 15)
		{
			clickTAPE5();
		}
		
		else if (slotclicked == 16 && global.sphere1got == true && global.sphere1used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 16;	
		}
		
		else if (slotclicked == 17 && global.sphere2got == true && global.sphere2used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 17;	
		}
		
		else if (slotclicked == 18 && global.sphere3got == true && global.sphere3used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 18;	
		}
		
		else if (slotclicked == 19 && global.sphere4got == true && global.sphere4used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 19;	
		}
		
		else if (slotclicked == 20 && global.sphere5got == true && global.sphere5used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 20;	
		}
		
		else if (slotclicked == 21 && global.crystal1got == true && global.crystal1used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 21;	
		}
		
		else if (slotclicked == 22 && global.crystal2got == true && global.crystal2used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 22;	
		}
		
		else if (slotclicked == 23 && global.crystal3got == true && global.crystal3used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 23;	
		}
		
		else if (slotclicked == 24 && global.crystal4got == true && global.crystal4used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 24;	
		}
		
		else if (slotclicked == 25 && global.crystal5got == true && global.crystal5used == false)
		{
			overCLEAR();
			CLOSEINVENTORY();
			global.itemActive = 25;	
		}
		
		// Runs after every branch, and also when no condition matched, so the hover text is always
		// cleared after a click.
		overCLEAR();
	}
	
	/// <summary>
	/// Sets the hover text and itemMode for a slot. Plain items use mode 6, notes mode 2, a tape
	/// that is not playing mode 5, and the tape currently playing mode 6. If a slot's condition
	/// fails, the previous itemMode and description stay in place.
	/// </summary>
	public void showOVERSTUFF(int slotover)
	{
		if (slotover == 1)
		{
			global.itemMode = 6;
			global.description = "相机！";

		}
		
		else if (slotover == 2)
		{	
			if (global.boxkeygot == true)
			{
				global.itemMode = 6;
				global.description = "盒子的钥匙？";
			}
		}
		
		else if (slotover == 3)
		{	
			if (global.cogkeygot == true)
			{
				global.itemMode = 6;
				global.description = "钝齿钥匙？";
			}
		}
		
		else if (slotover == 4)
		{	
			if (global.spannergot == true)
			{
				global.itemMode = 6;
				global.description = "一把扳手！";
			}
		}
		
		else if (slotover == 5 && global.pentagoninplace == false)
		{	
			if (global.pentagongot == true)
			{
				global.itemMode = 6;
				global.description = "五芒星中间的石头！";
			}
		}
		
		else if (slotover == 6)
		{	
			if (global.note1got == true)
			{
				global.itemMode = 2;
				global.description = "要阅读旧时笔记 1 吗？";
			}
		}
		
		else if (slotover == 7)
		{	
			if (global.note2got == true)
			{	
				global.itemMode = 2;
				global.description = "要阅读旧时笔记 2 吗？";
			}
		}
		
		else if (slotover == 8)
		{	
			if (global.note3got == true)
			{	
				global.itemMode = 2;
				global.description = "要阅读旧时笔记 3 吗？";
			}
		}
		
		else if (slotover == 9)
		{	
			if (global.note4got == true)
			{	
				global.itemMode = 2;
				global.description = "要阅读旧时笔记 4 吗？";
			}
		}		
	
		else if (slotover == 10)
		{	
			if (global.note5got == true)
			{
				global.itemMode = 2;
				global.description = "要阅读旧时笔记 5 吗？";
			}
		}		
		
		else if (slotover == 11)
		{	
			if (global.tape1got == true)
			{
				// For example, with tapenum 1 and audio playing, hovering slot 11 shows the
				// playing text in mode 6, while hovering slot 12 offers to play tape 2 in mode 5.
				if (tapenum == 1 && play.audioTape.isPlaying)
				{
					global.itemMode = 6;
					global.description = "正在播放卡带1！";
				}
				else
				{
					global.itemMode = 5;
					global.description = "要播放卡带1吗？";
				}
			}
		}
		
		else if (slotover == 12)
		{	
			if (global.tape2got == true)
			{		
				if (tapenum == 2 && play.audioTape.isPlaying)
				{
					global.itemMode = 6;
					global.description = "正在播放卡带2！";
				}
				else
				{
					global.itemMode = 5;
					global.description = "要播放卡带2吗？";
				}	
			}	
		}
		
		else if (slotover == 13)
		{	
			if (global.tape3got == true)
			{		
				if (tapenum == 3 && play.audioTape.isPlaying)
				{
					global.itemMode = 6;
					global.description = "正在播放卡带3！";
				}
				else
				{		
					global.itemMode = 5;
					global.description = "要播放卡带3吗？";
				}	
			}
		}
	
		else if (slotover == 14)
		{	
			if (global.tape4got == true)
			{		
				if (tapenum == 4 && play.audioTape.isPlaying)
				{
					global.itemMode = 6;
					global.description = "正在播放卡带4！";
				}
				else
				{
					global.itemMode = 5;
					global.description = "要播放卡带4吗？";
				}	
			}	
		}
	
		else if (slotover == 15)
		{	
			if (global.tape5got == true)
			{		
				if (tapenum == 5 && play.audioTape.isPlaying)
				{	
					global.itemMode = 6;
					global.description = "正在播放卡带5！";
				}
				else
				{
					global.itemMode = 5;
					global.description = "要播放卡带5吗？";
				}	
			}	
		}
		
		else if (slotover == 16)
		{	
			if (global.sphere1got == true && global.sphere1used == false)
			{
				global.itemMode = 6;
				global.description = "黑曜石球 1！";
			}
		}
	
		else if (slotover == 17)
		{	
			if (global.sphere2got == true && global.sphere2used == false)
			{
				global.itemMode = 6;
				global.description = "黑曜石球 2！";
			}
		}
		
		else if (slotover == 18)
		{	
			if (global.sphere3got == true && global.sphere3used == false)
			{
				global.itemMode = 6;
				global.description = "黑曜石球 3！";
			}
		}
	
		else if (slotover == 19)
		{	
			if (global.sphere4got == true && global.sphere4used == false)
			{
				global.itemMode = 6;
				global.description = "黑曜石球 4！";
			}
		}
	
		else if (slotover == 20)
		{	
			if (global.sphere5got == true && global.sphere5used == false)
			{
				global.itemMode = 6;
				global.description = "黑曜石球 5！";
			}
		}
		
		else if (slotover == 21)
		{	
			if (global.crystal1got == true && global.crystal1used == false)
			{
				global.itemMode = 6;
				global.description = "神秘水晶 1！";
			}
		}	
	
		else if (slotover == 22)
		{	
			if (global.crystal2got == true && global.crystal2used == false)
			{
				global.itemMode = 6;
				global.description = "神秘水晶 2！";
			}
		}	
	
		else if (slotover == 23)
		{	
			if (global.crystal3got == true && global.crystal3used == false)
			{
				global.itemMode = 6;
				global.description = "神秘水晶 3！";
			}
		}	
	
		else if (slotover == 24)
		{	
			if (global.crystal4got == true && global.crystal4used == false)
			{
				global.itemMode = 6;
				global.description = "神秘水晶 4！";
			}
		}	
	
		else if (slotover == 25)
		{	
			if (global.crystal5got == true && global.crystal5used == false)
			{
				global.itemMode = 6;
				global.description = "神秘水晶 5！";
			}
		}	
		
		// Once tape audio has stopped, including a tape that ended by itself, tapenum returns to 0
		// on the next hover. A later click then starts the tape again instead of treating it as
		// playing.
		if (!play.audioTape.isPlaying)
		{
			tapenum = 0;
		}
	}
	
	/// <summary>
	/// Resets to itemMode 1 and empty text, the same itemMode that OPENINVENTORY sets.
	/// </summary>
	public void overCLEAR ()
	{ 	
		global.itemMode = 1;
		global.description = "";
	}

	/// <summary>
	/// The first branch returns, so the second runs only when the note was already shown. Each call
	/// flips the overlay, clears the hover text and plays the paper sound.
	/// </summary>
	public void clickNOTE1()
	{
		if (!note1displayed)
		{
			note1displayed = true;
			overCLEAR();
			play.playPaper();
			note1object.SetActive(true);

			return;
		}
		
		if (note1displayed == true)
		{
			note1displayed = false;
			overCLEAR();
			play.playPaper();
			note1object.SetActive(false);

			return;
		}	
	}
	
	/// <summary>
	/// Same toggle as clickNOTE1, for note 2 and its overlay.
	/// </summary>
	public void clickNOTE2()
	{
		if (!note2displayed)
		{
			note2displayed = true;
			overCLEAR();
			play.playPaper();
			note2object.SetActive(true);
            return;
		}
		
		if (note2displayed == true)
		{
			note2displayed = false;
			overCLEAR();
			play.playPaper();
			note2object.SetActive(false);
            return;
		}	
	}
	
	/// <summary>
	/// Same toggle as clickNOTE1, for note 3 and its overlay.
	/// </summary>
	public void clickNOTE3()
	{
		if (!note3displayed)
		{
			note3displayed = true;
			overCLEAR();
			play.playPaper();
			note3object.SetActive(true);
            return;
		}
		
		if (note3displayed == true)
		{
			note3displayed = false;
			overCLEAR();
			play.playPaper();
			note3object.SetActive(false);
            return;
		}	
	}
		
	/// <summary>
	/// Same toggle as clickNOTE1, for note 4 and its overlay.
	/// </summary>
	public void clickNOTE4()
	{
		if (!note4displayed)
		{
			note4displayed = true;
			overCLEAR();
			play.playPaper();
			note4object.SetActive(true);
            return;
		}
		
		if (note4displayed == true)
		{
			note4displayed = false;
			overCLEAR();
			play.playPaper();
			note4object.SetActive(false);
            return;
		}	
	}
	
	/// <summary>
	/// Same toggle as clickNOTE1, for note 5 and its overlay.
	/// </summary>
	public void clickNOTE5()
	{
		if (!note5displayed)
		{
			note5displayed = true;
			overCLEAR();
			play.playPaper();
			note5object.SetActive(true);
            return;
		}
		
		if (note5displayed == true)
		{
			note5displayed = false;
			overCLEAR();
			play.playPaper();
			note5object.SetActive(false);
            return;
		}	
	}
	
	/// <summary>
	/// Does nothing unless tape 1 is held. If tape 1 is the one playing, the click stops it.
	/// Otherwise any playing tape is stopped first, tapenum is set to 1 and tape 1 starts. For
	/// example, with tape 2 playing, a click here calls stopTape, sets tapenum to 1 and calls
	/// playTape1.
	/// </summary>
	public void clickTAPE1() 
	{
		if (global.tape1got == true)
		{
			overCLEAR();
			play.playClick();
			
			if (play.audioTape.isPlaying && tapenum == 1)
			{
				// tapenum keeps the value 1 here; showOVERSTUFF resets it once the audio has
				// stopped.
				play.stopTape();
				
				return;
			}
			else
			{
				play.stopTape();
				tapenum = 1;
				play.playTape1();
				
				return;
			}	
		}	
	}
	
	/// <summary>
	/// Same stop-or-switch logic as clickTAPE1, for tape 2.
	/// </summary>
	public void clickTAPE2() 
	{
		if (global.tape2got == true)
		{
			overCLEAR();
			play.playClick();
			
			if (play.audioTape.isPlaying && tapenum == 2)
			{
				play.stopTape();
				
				return;
			}
			else
			{
				play.stopTape();
				tapenum = 2;
				play.playTape2();
				
				return;
			}	
		}	
	}
	
		/// <summary>
		/// Same stop-or-switch logic as clickTAPE1, for tape 3.
		/// </summary>
		public void clickTAPE3() 
	{
		if (global.tape3got == true)
		{
			overCLEAR();
			play.playClick();
			
			if (play.audioTape.isPlaying && tapenum == 3)
			{
				play.stopTape();
				
				return;
			}
			else
			{
				play.stopTape();
				tapenum = 3;
				play.playTape3();
				
				return;
			}	
		}	
	}	
	
		/// <summary>
		/// Same stop-or-switch logic as clickTAPE1, for tape 4.
		/// </summary>
		public void clickTAPE4() 
	{
		if (global.tape4got == true)
		{
			overCLEAR();
			play.playClick();
			
			if (play.audioTape.isPlaying && tapenum == 4)
			{
				play.stopTape();
				
				return;
			}
			else
			{
				play.stopTape();
				tapenum = 4;
				play.playTape4();
				
				return;
			}	
		}	
	}
	
		/// <summary>
		/// Same stop-or-switch logic as clickTAPE1, for tape 5.
		/// </summary>
		public void clickTAPE5() 
	{
		if (global.tape5got == true)
		{
			overCLEAR();
			play.playClick();
			
			if (play.audioTape.isPlaying && tapenum == 5)
			{
				play.stopTape();
				
				return;
			}
			else
			{
				play.stopTape();
				tapenum = 5;
				play.playTape5();
				
				return;
			}	
		}	
	}
	
	/// <summary>
	/// Clears only the description and leaves itemMode unchanged, unlike overCLEAR.
	/// </summary>
	public void clearText()
	{
		global.description = "";
	}
	
	/// <summary>
	/// Invoked 0.5 s after OPENINVENTORY, which matches the tween time, so Update starts raycasting
	/// and openInventory can close the panel only after it has arrived.
	/// </summary>
	public void opentrue ()
	{
		inventoryopen = true;
		inventoryopening = false;
	}
	
	/// <summary>
	/// Invoked 0.5 s after CLOSEINVENTORY; underbutton is hidden only at this point, after the
	/// slide has finished.
	/// </summary>
	public void openfalse()
	{
		inventoryopen = false;
		inventoryopening = false;
		underbutton.SetActive(false);
	}
		
	/// <summary>
	/// Mute and slot states are refreshed before the slide starts, so the panel shows current data
	/// as it moves in. itemActive and itemMode are reset to 1, and inventoryopening blocks further
	/// toggles until opentrue runs.
	/// </summary>
	public void OPENINVENTORY ()
	{
		CHECKIFMUTED();
		underbutton.SetActive(true);
		backbutton.SetActive(false);
		
		checkVisible();
        play.playClick();
                                            			
        // iTween moves the panel to local y 0 over 0.5 s; that time has to match the Invoke delay
        // below.
        iTween.MoveTo(inventoryPanel, new Hashtable { { "y", 0 }, { "time", .5f }, { "islocal", true } });
        						
        global.itemActive = 1;
		global.itemMode = 1;
			
		inventoryopening = true;
		Invoke("opentrue",.5f);
		
		global.saveStuff();
	}
	
	public void CLOSEINVENTORY()
	{
		play.playClick();
        // Moves the panel back to local y 1500 over the same 0.5 s that the Invoke of openfalse
        // waits.
        iTween.MoveTo(inventoryPanel, new Hashtable { { "y", 1500 }, { "time", .5f }, { "islocal", true } });
        
		inventoryopening = true;
		Invoke("openfalse",.5f);   
		        							
		// Any tape is stopped when the panel closes, so tape audio does not carry on after the
		// inventory is shut.
		play.stopTape();
						
		global.saveStuff();
		
		// The back button comes back at once, while underbutton waits for openfalse.
		backbutton.SetActive(true);

	}

	/// <summary>
	/// Toggle entry point. The description is cleared on every call, but both branches need
	/// inventoryopening to be false, so a toggle during a slide is ignored.
	/// </summary>
	public void openInventory()
	{	
		clearText();
		
		if (!inventoryopen && !inventoryopening)
		{
			OPENINVENTORY();
		}
		else if (inventoryopen == true && !inventoryopening)
		{
			CLOSEINVENTORY();
		}	
	}

	/// <summary>
	/// Leaving fullscreen always switches to a fixed 1280x720 window; entering fullscreen uses the
	/// monitor's current resolution.
	/// </summary>
	public void TOGGLEFULLSCREEN ()
	{
		if (Screen.fullScreen)
		{
			Screen.SetResolution(1280,720,false);
		}
		else
		{
			Screen.SetResolution(Screen.currentResolution.width,Screen.currentResolution.height,true);
		}
	}

	/// <summary>
	/// Syncs the panel with global state. It first saves the timer's guiTime to global and under
	/// ES2 key "totalsecondssaved", but only once totalseconds is above 1. It then writes the
	/// counters and shows each slot whose item is held, and, for the pentagon, spheres and
	/// crystals, not yet placed or used.
	/// </summary>
	public void checkVisible()
	{
		if (timerstuff.totalseconds > 1)
		{
			global.totalsecondssaved = timerstuff.guiTime;
			
			ES2.Save(timerstuff.guiTime,"totalsecondssaved");

			print("ES2 SECONDS SAVED = " + global.totalsecondssaved);
		}
        
		CHECKIFMUTED();
		
		// The counters are copied as plain integer text from the global tallies.
		orbTEXT.text = global.orbsgot.ToString();
		picturesTEXT.text = global.picturesdone.ToString();
		notesTEXT.text = global.notesgot.ToString();
		tapesTEXT.text = global.tapesgot.ToString();
		spheresTEXT.text = global.spheresgot.ToString();
		crystalsTEXT.text = global.crystalsgot.ToString();
		bodiesTEXT.text = global.bodiesgot.ToString();


		// Each slot is visible exactly when the matching INVENTORYCLICKED and showOVERSTUFF
		// conditions hold, so a visible slot responds to hover and click.
		if (global.boxkeygot == true)
		{
			boxkeyitem.SetActive(true);
		}
		else
		{
			boxkeyitem.SetActive(false);
		}
		
		if (global.cogkeygot == true)
		{
			cogkeyitem.SetActive(true);
		}
		else
		{
			cogkeyitem.SetActive(false);
		}
		
		if (global.spannergot == true)
		{
			spanneritem.SetActive(true);
		}
		else
		{
			spanneritem.SetActive(false);
		}

		if (global.pentagongot == true && !global.pentagoninplace)
		{
			pentagonitem.SetActive(true);
		}
		else
		{
			pentagonitem.SetActive(false);
		}
				
		if (global.note1got == true)
		{
			note1item.SetActive(true);
		}
		else
		{
			note1item.SetActive(false);
		}
		
		if (global.note2got == true)
		{
			note2item.SetActive(true);
		}
		else
		{
			note2item.SetActive(false);
		}
		
		if (global.note3got == true)
		{
			note3item.SetActive(true);
		}
		else
		{
			note3item.SetActive(false);
		}
		
		if (global.note4got == true)
		{
			note4item.SetActive(true);
		}
		else
		{
			note4item.SetActive(false);
		}
		
		if (global.note5got == true)
		{
			note5item.SetActive(true);
		}
		else
		{
			note5item.SetActive(false);
		}
		
		if (global.tape1got == true)
		{
			tape1item.SetActive(true);
		}
		else
		{
			tape1item.SetActive(false);
		}
		
		if (global.tape2got == true)
		{
			tape2item.SetActive(true);
		}
		else
		{
			tape2item.SetActive(false);
		}
		
		if (global.tape3got == true)
		{
			tape3item.SetActive(true);
		}
		else
		{
			tape3item.SetActive(false);
		}
		
		if (global.tape4got == true)
		{
			tape4item.SetActive(true);
		}
		else
		{
			tape4item.SetActive(false);
		}
		
		if (global.tape5got == true)
		{
			tape5item.SetActive(true);
		}
		else
		{
			tape5item.SetActive(false);
		}
		
		if (global.sphere1got == true && global.sphere1used == false)
		{
			sphere1item.SetActive(true);
		}
		else
		{
			sphere1item.SetActive(false);
		}
		
		if (global.sphere2got == true && global.sphere2used == false)
		{
			sphere2item.SetActive(true);
		}
		else
		{
			sphere2item.SetActive(false);
		}
		
		if (global.sphere3got == true && global.sphere3used == false)
		{
			sphere3item.SetActive(true);
		}
		else
		{
			sphere3item.SetActive(false);
		}
		
		if (global.sphere4got == true && global.sphere4used == false)
		{
			sphere4item.SetActive(true);
		}
		else
		{
			sphere4item.SetActive(false);
		}
		
		if (global.sphere5got == true && global.sphere5used == false)
		{
			sphere5item.SetActive(true);
		}
		else
		{
			sphere5item.SetActive(false);
		}
		
		if (global.crystal1got == true && global.crystal1used == false)
		{
			crystal1item.SetActive(true);
		}
		else
		{
			crystal1item.SetActive(false);
		}
		
		if (global.crystal2got == true && global.crystal2used == false)
		{
			crystal2item.SetActive(true);
		}
		else
		{
			crystal2item.SetActive(false);
		}
		
		if (global.crystal3got == true && global.crystal3used == false)
		{
			crystal3item.SetActive(true);
		}
		else
		{
			crystal3item.SetActive(false);
		}
		
		if (global.crystal4got == true && global.crystal4used == false)
		{
			crystal4item.SetActive(true);
		}
		else
		{
			crystal4item.SetActive(false);
		}
		
		if (global.crystal5got == true && global.crystal5used == false)
		{
			crystal5item.SetActive(true);
		}
		else
		{
			crystal5item.SetActive(false);
		}

	}
	

	/// <summary>
	/// Setup that finds components and UI objects by name. GameObject.Find returns only active
	/// objects, so each note image and underbutton is found before it is deactivated, and the item
	/// slots are found before the final checkVisible can hide them.
	/// </summary>
	public void Main ()
	{
		main = GetComponent<mainstuff>();
		global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		play = gameObject.GetComponent<audiomanager>();
		timerstuff = gameObject.GetComponent<timerScript>();
		// Target that LINKCLICKED opens.
		linkurl = "http://www.studio.example";
		orbTEXT = GameObject.Find("orbcounter").GetComponent<Text>();
		picturesTEXT = GameObject.Find("picturescounter").GetComponent<Text>();
		notesTEXT = GameObject.Find("notescounter").GetComponent<Text>();
		tapesTEXT = GameObject.Find("tapescounter").GetComponent<Text>();
		spheresTEXT = GameObject.Find("spherescounter").GetComponent<Text>();
		crystalsTEXT = GameObject.Find("crystalscounter").GetComponent<Text>();
		bodiesTEXT = GameObject.Find("bodiescounter").GetComponent<Text>();
		// 0 means no tape has been started yet.
		tapenum = 0;
		backbutton = GameObject.Find("BACKBUTTON");
		underbutton = GameObject.Find("UNDERBUTTON");
		underbutton.SetActive(false);
		// Both calls are delayed: the intro hint comes after 0.1 s and the mute state is applied
		// after 0.5 s.
		Invoke("CHECKIFMUTED",.5f);
		Invoke("showINTROTEXT",.1f);
		note1object = GameObject.Find("NOTE1Image");
		note1object.SetActive(false);
		note2object = GameObject.Find("NOTE2Image");
		note2object.SetActive(false);
		note3object = GameObject.Find("NOTE3Image");
		note3object.SetActive(false);
		note4object = GameObject.Find("NOTE4Image");
		note4object.SetActive(false);
		note5object = GameObject.Find("NOTE5Image");
		note5object.SetActive(false);
		// fullscreentext is optional; it is hidden only if it exists, and it is looked up a second
		// time to hide it.
		if (GameObject.Find("fullscreentext") != null)
		{
			GameObject.Find("fullscreentext").SetActive(false);
		}
		boxkeyitem = GameObject.Find("boxkey1");
		cogkeyitem = GameObject.Find("cogkey1");
		spanneritem = GameObject.Find("spanner1");
		pentagonitem = GameObject.Find("pentagon1");
		note1item = GameObject.Find("note1");
		note2item = GameObject.Find("note2");
		note3item = GameObject.Find("note3");
		note4item = GameObject.Find("note4");
		note5item = GameObject.Find("note5");
		tape1item = GameObject.Find("tape1i");
		tape2item = GameObject.Find("tape2i");
		tape3item = GameObject.Find("tape3i");
		tape4item = GameObject.Find("tape4i");
		tape5item = GameObject.Find("tape5i");
		sphere1item = GameObject.Find("sphere1i");
		sphere2item = GameObject.Find("sphere2i");
		sphere3item = GameObject.Find("sphere3i");
		sphere4item = GameObject.Find("sphere4i");
		sphere5item = GameObject.Find("sphere5i");
		crystal1item = GameObject.Find("crystal1i");
		crystal2item = GameObject.Find("crystal2i");
		crystal3item = GameObject.Find("crystal3i");
		crystal4item = GameObject.Find("crystal4i");
		crystal5item = GameObject.Find("crystal5i");
		// Runs last, so every slot and counter reference is already assigned before it is used.
		checkVisible();
	}
}
