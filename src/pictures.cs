/*
 * Handles the falling picture: clicking picture1fall at the matching camera with active item 2
 * marks it done, counts it in picturesdone, saves both through ES2 and plays its fall animation
 * with sound and collection effects. Every instance raycasts from the mouse in LateUpdate, like
 * pentacleswitch. On load, checkPictures replays the fall at 4× speed so a collected picture ends
 * up on the floor.
 */
using UnityEngine;

[System.Serializable]
public class pictures : MonoBehaviour
{
	private globalvars global;
    private audiomanager play;
    private cameramovetools cameratools;
    
    public int ID;
    public int CAM;

    
     
	private Ray ray;
    private RaycastHit hit;
    
    private string overStuff;
    private string clicked;
    
     public virtual void checkPictures(){
    	//if picture moved
    	if(global.picture1done && GameObject.Find("picture1fall") != null){
      			// Speed 4 makes the restore finish four times faster than the normal fall.
      			GameObject.Find("picture1fall").animation["fall"].speed = 4.0f;
    		GameObject.Find("picture1fall").animation.Play("fall");
    		//move picture to correct pos
    	}
    	
    }
    
	 public virtual void LateUpdate () 
	 {
		//create a ray to the point where mouse clicked
        ray = Camera.main.ScreenPointToRay (Input.mousePosition);
        
        	//kun klikataan alas hiiren nappia
         if(Input.GetMouseButtonUp(0) && !cameratools.cameramoving){
         
         	if (Physics.Raycast (ray, out hit)) { 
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
    
    public virtual void checkClicks(){
    	
    	// The done flag stops a second click from counting the picture twice.
    	if(clicked == "picture1fall" && ID == 1 && !global.picture1done && global.CAMPOSITION == CAM
    	&& global.itemActive == 2){
     	global.picture1done = true;
	 	ES2.Save(true, "picture1done");
	 	global.picturesdone ++;
    	ES2.Save(global.picturesdone, "picturesdone");
    	
     	GameObject.Find("picture1fall").animation.Play("fall");
			play.playPicfall1();
			showitemCollectedCAMERA();
			// This class's showitemCollectedCAMERA has no shake, so the shake is added here.
			cameratools.Camerashake(0.5f, 0, 0, 0.5f); //(time, x, y , speed)
		}
    	
    }
    
    public virtual void checkOvers(){
    	
    	// Hover text depends only on the collider name, not on ID or CAM, and does not set
    	// itemMode.
    	if(overStuff == "picture1fall"){
    		if(!global.picture1done){
			global.description = "画有一种诡异生物的奇怪画作！";
    		}else{
    		global.description = "画从墙上掉了下来！";
    		}
    	}
    	
    }
    
    public virtual void showitemCollectedCAMERA(){
		global.itemCollected("拿走了来历不明的标本！", global.messagelength);
		
		play.playCamera();

		global.redFX(1);
		global.spotlightFlicker(1);
    }
    
       
    
    public virtual void Main () {
    	global = GameObject.Find ("Main Camera").GetComponent<globalvars>();
    	play = GameObject.Find ("Main Camera").GetComponent<audiomanager>();
    	cameratools = GameObject.Find ("Main Camera").GetComponent<cameramovetools>();
    	// checkPictures reads the fields set above, and the Invoke runs it 0.5 s after them.
    	Invoke("checkPictures", 0.5f); //late a bit
    }
}
