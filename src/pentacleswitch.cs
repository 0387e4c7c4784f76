/*
 * Drives eight pentacle switches, each instance bound to one switch by ID and to one camera
 * position by CAM. Every instance raycasts from the mouse in LateUpdate and checks the hit
 * collider's name on release or hover. Activating a switch saves its flag, plays a lock sound and
 * turns it 180° on local z. It then checks its group: switches 1–2 release sphere1, 3–5 open the
 * kitchen secret, and 6–8 slide the dining shelves. Main grabs the shared components and schedules
 * checkPentacles, which restores saved switches and shelves instantly.
 */
using UnityEngine;

[System.Serializable]
public class pentacleswitch : MonoBehaviour
{
     /// <summary>
     /// Shared state, audio and camera helpers found on Main Camera; every method below uses them.
     /// </summary>
     private globalvars global;
     private audiomanager play;
     private cameramovetools cameratools;
     
     
     /// <summary>
     /// Selects which switch this instance answers for; the switch checks match it to one fixed
     /// collider name.
     /// </summary>
     public int ID;
     /// <summary>
     /// The instance reacts only while global.CAMPOSITION equals this value.
     /// </summary>
     public int CAM;
     
     
    
    
	 private Ray ray;
     private RaycastHit hit;
    
    /// <summary>
    /// Last hit collider names. clicked keeps its old value until the next click, and overStuff
    /// until the next hover hit.
    /// </summary>
    private string overStuff;
    private string clicked;
    
    
    
    
    public virtual void checkPentacles(){
    	
    	// Shelves and the sphere are restored before the switches; they do not depend on the
    	// rotations below. Only the level's first switch moves the shelves, once per load.
    	checkSpheredrop();
    	if(FindObjectOfType(typeof(pentacleswitch)) == this) checkShelves();
    	
    	// RotateTo with time 0 sets an absolute angle, so every instance can repeat it without
    	// compounding; the null checks skip switches missing from the scene.
    	if(global.pentacle1done && GameObject.Find("pentacle-entrance1") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-entrance1"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.pentacle2done && GameObject.Find("pentacle-entrance2") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-entrance2"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.pentacle3done && GameObject.Find("pentacle-fridgekitchen") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-fridgekitchen"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.pentacle4done && GameObject.Find("pentacle-kitchentable") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-kitchentable"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.pentacle5done && GameObject.Find("pentacle-kitchenrug") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-kitchenrug"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.pentacle6done && GameObject.Find("pentacle-diningrug") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-diningrug"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.pentacle7done && GameObject.Find("pentacle-diningceiling") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-diningceiling"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.pentacle8done && GameObject.Find("pentacle-diningceiling2") != null){
    		iTween.RotateTo(GameObject.Find("pentacle-diningceiling2"), iTween.Hash("z", 180, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    }
    
    
    /// <summary>
    /// Each frame builds one mouse ray and uses it for click handling first, then hover.
    /// </summary>
    public virtual void LateUpdate () 
	 {
		
		//create a ray to the point where mouse clicked
        ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        
        	//kun klikataan alas hiiren nappia
         if(Input.GetMouseButtonUp(0) && !cameratools.cameramoving){
         
         	if (Physics.Raycast (ray, out hit)) { 
        	// Any collider's name is stored here; checkClicks filters by name, ID and camera.
        	clicked = hit.collider.name;
        		checkClicks();
			}
         }
        
        //create a raycast when mouse is over something
  		if (Physics.Raycast (ray, out hit) && !cameratools.cameramoving) 
  			{ 
        	overStuff = hit.collider.name;
        		checkOvers();
			}
	 }//latecheck
 	
 	
 	/// <summary>
 	/// With ID fixed, at most one branch can match. Each branch sets and saves its flag before the
 	/// group check so the check sees it. Example: with pentacle1done already true, clicking
 	/// entrance2 sets pentacle2done, and checkSpheredrop then drops sphere1.
 	/// </summary>
 	public virtual void checkClicks(){
 		
 		if(ID == 1 && clicked == "pentacle-entrance1" && global.CAMPOSITION == CAM && !global.pentacle1done){
 		global.pentacle1done = true;
    	ES2.Save(true, "pentacle1done");
    	
    	checkSpheredrop();
    			play.playLock1();
    		// A 1 s animated turn; checkPentacles applies the same end angle with time 0 on load.
    		iTween.RotateTo(GameObject.Find("pentacle-entrance1"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}else if(ID == 2 && clicked == "pentacle-entrance2" && global.CAMPOSITION == CAM && !global.pentacle2done){
 		global.pentacle2done = true;
    	ES2.Save(true, "pentacle2done");
    	
    	checkSpheredrop();
    		play.playLock1();
    		iTween.RotateTo(GameObject.Find("pentacle-entrance2"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}else if(ID == 3 && clicked == "pentacle-fridgekitchen" && global.CAMPOSITION == CAM && !global.pentacle3done){
 		global.pentacle3done = true;
    	ES2.Save(true, "pentacle3done");
    	
    	// Once the kitchen group is done its click branches are closed, so the secret runs only on
    	// the click that finishes it.
    	checkKitchensecret();
    		play.playLock1();
    		iTween.RotateTo(GameObject.Find("pentacle-fridgekitchen"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}else if(ID == 4 && clicked == "pentacle-kitchentable" && global.CAMPOSITION == CAM && !global.pentacle4done){
 		global.pentacle4done = true;
    	ES2.Save(true, "pentacle4done");
    	
    	checkKitchensecret();
    		play.playLock1();
    		iTween.RotateTo(GameObject.Find("pentacle-kitchentable"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}else if(ID == 5 && clicked == "pentacle-kitchenrug" && global.CAMPOSITION == CAM && !global.pentacle5done){
 		global.pentacle5done = true;
    	ES2.Save(true, "pentacle5done");
    	
    	checkKitchensecret();
    		play.playLock1();
    		iTween.RotateTo(GameObject.Find("pentacle-kitchenrug"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}else if(ID == 6 && clicked == "pentacle-diningrug" && global.CAMPOSITION == CAM && !global.pentacle6done){
 		global.pentacle6done = true;
    	ES2.Save(true, "pentacle6done");
    	
    	checkDiningsecret();
    		play.playLock1();
    		iTween.RotateTo(GameObject.Find("pentacle-diningrug"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}else if(ID == 7 && clicked == "pentacle-diningceiling" && global.CAMPOSITION == CAM && !global.pentacle7done){
 		global.pentacle7done = true;
    	ES2.Save(true, "pentacle7done");
    	
    	checkDiningsecret();
    		play.playLock1();
    		iTween.RotateTo(GameObject.Find("pentacle-diningceiling"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}else if(ID == 8 && clicked == "pentacle-diningceiling2" && global.CAMPOSITION == CAM && !global.pentacle8done){
 			
 			
 		global.pentacle8done = true;
    	ES2.Save(true, "pentacle8done");
    	
    	checkDiningsecret();
    		play.playLock1();
    		iTween.RotateTo(GameObject.Find("pentacle-diningceiling2"), iTween.Hash("z", 180, "islocal", true, "time", 1, "easetype", "linear"));
    	
    	}
    }
    
    
    /// <summary>
    /// An unfinished switch sets itemMode 6 and a prompt. A finished one changes only the text.
    /// </summary>
    public virtual void checkOvers(){
    
    	
    
    
    
    	if(ID == 1 && overStuff == "pentacle-entrance1" && global.CAMPOSITION == CAM){
    		if(!global.pentacle1done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关，这会是控制什么东西的呢？";
    		}else if(global.pentacle1done){
    			global.description = "开关被激活了！";
    		}
    	}
    	
    	if(ID == 2 && overStuff == "pentacle-entrance2" && global.CAMPOSITION == CAM){
    		if(!global.pentacle2done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关。";
    		}else if(global.pentacle2done){
    			global.description = "开关被激活了！";
    		}
    	}
    	
    	if(ID == 3 && overStuff == "pentacle-fridgekitchen" && global.CAMPOSITION == CAM){
    		if(!global.pentacle3done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关。";
    		}else if(global.pentacle3done){
    			global.description = "开关被激活了！";
    		}
    	}
    	if(ID == 4 && overStuff == "pentacle-kitchentable" && global.CAMPOSITION == CAM){
    		if(!global.pentacle4done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关。";
    		}else if(global.pentacle4done){
    			global.description = "开关被激活了！";
    		}
    	}
    	
    	if(ID == 5 && overStuff == "pentacle-kitchenrug" && global.CAMPOSITION == CAM){
    		if(!global.pentacle5done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关。";
    		}else if(global.pentacle5done){
    			global.description = "开关被激活了！";
    		}
    	}
    	if(ID == 6 && overStuff == "pentacle-diningrug" && global.CAMPOSITION == CAM){
    		if(!global.pentacle6done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关。";
    		}else if(global.pentacle6done){
    			global.description = "开关被激活了！";
    		}
    	}
    	
    	if(ID == 7 && overStuff == "pentacle-diningceiling" && global.CAMPOSITION == CAM){
    		if(!global.pentacle7done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关。";
    		}else if(global.pentacle7done){
    			global.description = "开关被激活了！";
    		}
    	}
    	if(ID == 8 && overStuff == "pentacle-diningceiling2" && global.CAMPOSITION == CAM){
    		if(!global.pentacle8done){
    			global.itemMode = 6;
				global.description = "一个五芒星开关。";
    		}else if(global.pentacle8done){
    			global.description = "开关被激活了！";
    		}
    	}
    
    }
    
    
    
    
    
    
    /// <summary>
    /// Enabling gravity lets physics drop sphere1. It is skipped once sphere1got is set, so a
    /// collected sphere is not dropped again on load.
    /// </summary>
    public virtual void checkSpheredrop(){
    	
    	if(global.pentacle1done && global.pentacle2done && !global.sphere1got){
    		GameObject.Find("sphere1").rigidbody.useGravity = true;
    	}
    }
    
    /// <summary>
    /// Runs its body only when all of switches 3, 4 and 5 are done. Example: with 3 and 5 done,
    /// clicking 4 triggers it.
    /// </summary>
    public virtual void checkKitchensecret(){
    	
    	if(global.pentacle3done && global.pentacle4done && global.pentacle5done){
    		
    		//look at kitchen secret
    		if(global.CAMPOSITION == 10 && global.CLOSEUP){
    			global.CLOSEUP = false;
				cameratools.Movetotarget("CAM10", global.camspeed);
				Invoke("delayedLookat", 1);
    		}else if(global.CAMPOSITION == 9){
    			cameratools.Lookattarget("targetkitchen", 2);
    		}
    		
    		//play secretmusic and creakdoor1
    		play.playMusicloop1();
    		play.playCreakdoor1();
    		global.kitchensecretfound = true;
    		ES2.Save(true, "kitchensecretfound");
    		
    		//tiltshelves
    		iTween.RotateBy(GameObject.Find("shelves2"), iTween.Hash("z", -0.25f, "islocal", true, "time", 1, "easetype", "linear"));

    	}
    }
    
    /// <summary>
    /// Called by name through Invoke from checkKitchensecret, 1 s after the camera move starts.
    /// </summary>
    public virtual void delayedLookat(){
    cameratools.Lookattarget("targetkitchen", 1);
    }
    
    
    /// <summary>
    /// Runs its body only when all of switches 6, 7 and 8 are done. Only camera positions 13 and 14
    /// turn to look at the shelves.
    /// </summary>
    public virtual void checkDiningsecret(){
    	
    	if(global.pentacle6done && global.pentacle7done && global.pentacle8done){
    		
    		//look at dining secret
    		if(global.CAMPOSITION == 13 || global.CAMPOSITION == 14){
    			cameratools.Lookattarget("targetdining", 2);
    		}
    		//tiltshelves
    		iTween.MoveBy(GameObject.Find("shelves1"), iTween.Hash("z", -2, "islocal", true, "time", 1, "easetype", "linear"));
    		
    		//play secretmusic and creakdoor1
    		play.playMusicloop1();
    		play.playCreakdoor1();
    		global.diningsecretfound = true;
    		ES2.Save(true, "diningsecretfound");
    	}
    }
    
    /// <summary>
    /// Replays the secret shelf motions instantly for saved progress; MoveBy and RotateBy are
    /// relative, so checkPentacles runs this for the level's first switch only, once per load.
    /// </summary>
    public virtual void checkShelves(){
    	
    	
    	// Same offsets as the secret handlers, but with time 0, so saved progress appears at once
    	// with no music or camera move.
    	if(global.diningsecretfound){
    		iTween.MoveBy(GameObject.Find("shelves1"), iTween.Hash("z", -2, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    	if(global.kitchensecretfound){
    		iTween.RotateBy(GameObject.Find("shelves2"), iTween.Hash("z", -0.25f, "islocal", true, "time", 0, "easetype", "linear"));
    	}
    }
    
    
    
    
    public virtual void Main () {
    	global = GameObject.Find ("Main Camera").GetComponent<globalvars>();
    	play = GameObject.Find ("Main Camera").GetComponent<audiomanager>();
    	cameratools = GameObject.Find ("Main Camera").GetComponent<cameramovetools>();
    	
    	// checkPentacles reads the fields set above, and the Invoke runs it 0.5 s after them.
    	Invoke("checkPentacles", 0.5f); //late a bit
    }
}
