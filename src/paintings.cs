/*
 * Handles hovers and clicks on paintings with IDs 2 to 8. Hovering writes description text and a
 * cursor mode into the shared globalvars. A click with the right camera position and active item
 * collects the painting: it raises the saved picture count, saves that painting's done flag
 * through ES2, and runs a shared sequence of shake, message, sound and screen effects. Painting 2
 * also sends moveGhost to ghost2 once, and paintings 3 and 4 play bug particles. Main looks up the
 * shared components on Main Camera, and the mouse handlers read those fields, so Main has to run
 * first.
 */
using UnityEngine;

[System.Serializable]
public class paintings : MonoBehaviour
{
    /// <summary>
    /// Shared state (camera position, flags, description text), fetched from the Main Camera object
    /// in Main.
    /// </summary>
    private globalvars global;
    private audiomanager play;
    private cameramovetools cameratools;
    
    /// <summary>
    /// Selects which hover and click branch runs; only values 2 to 8 have branches, so any other ID
    /// does nothing.
    /// </summary>
    public int ID;
    /// <summary>
    /// The painting reacts only while global.CAMPOSITION equals this value.
    /// </summary>
    public int CAMPOS;
    
    /// <summary>
    /// Played and then destroyed only when painting 3 or 4 is collected; they must be assigned for
    /// those IDs.
    /// </summary>
    public ParticleSystem bug3Particles;
    public ParticleSystem bug4Particles;
    
    
    
    
    public virtual void OnMouseUp()
    {
       // A click counts only at the matching camera position, with active item 2, and while the
       // camera is still.
       if(global.CAMPOSITION == CAMPOS && global.itemActive == 2 && !cameratools.cameramoving){
       	checkClicks();
       }
    }
    public virtual void OnMouseOver()
    {
    // Hover is ignored during camera moves. A done painting changes only the text and leaves
    // itemMode as it was.
    if(!cameratools.cameramoving){
       	if(global.CAMPOSITION == CAMPOS && ID == 2){
       		if(!global.picture2done){
       		global.description = "一张画有奇怪面孔的诡异油画！";
       		// itemMode 1 selects cursorImage1 in pointerintro while itemActive is 1.
       		global.itemMode = 1;
       		}else{
       		//already picked
       		global.description = "拿走了来历不明的标本！！";
       		}
       	}else if(global.CAMPOSITION == CAMPOS && ID == 3){
    		if(!global.picture3done){
       		global.description = "一幅诡异的画！";
       		global.itemMode = 1;
       		}else{
       		//already picked
       		global.description = "拿走了来历不明的标本！！";
       		}
       	}else if(global.CAMPOSITION == CAMPOS && ID == 4){
    		if(!global.picture4done){
       		global.description = "一幅相当诡异的画！";
       		global.itemMode = 1;
       		}else{
       		//already picked
       		global.description = "拿走了来历不明的标本！！";
       		}
    	}else if(global.CAMPOSITION == CAMPOS && ID == 5){
    		if(!global.picture5done){
       		global.description = "一幅吓人的画！";
       		global.itemMode = 1;
       		}else{
       		//already picked
       		global.description = "拿走了来历不明的标本！！";
       		}
    	}else if(global.CAMPOSITION == CAMPOS && ID == 6){
    		if(!global.picture6done){
       		global.description = "一幅美得诡异的画！";
       		global.itemMode = 1;
       		}else{
       		//already picked
       		global.description = "拿走了来历不明的标本！！";
       		}
    	}else if(global.CAMPOSITION == CAMPOS && ID == 7){
    		if(!global.picture7done){
       		global.description = "一幅非常诡异的画！";
       		global.itemMode = 1;
       		}else{
       		//already picked
       		global.description = "拿走了来历不明的标本！！";
       		}
    	}else if(global.CAMPOSITION == CAMPOS && ID == 8){
    		if(!global.picture8done){
       		global.description = "什么鬼...那是一只猴子的头骨吗？";
       		global.itemMode = 1;
       		}else{
       		//already picked
       		global.description = "拿走了来历不明的标本！！";
       		}
       	}
       	
       }//not moving camera cancel
    	
       	
    	
	
    }
    
    /// <summary>
    /// Each branch is guarded by its own done flag, so repeat clicks can't count a painting twice.
    /// For example, picturesdone 3 becomes 4 and is saved under "picturesdone", and then the
    /// painting's flag is saved.
    /// </summary>
    public virtual void checkClicks(){
    	
    	if(ID == 2 && !global.picture2done){
    		global.picturesdone ++;
    		ES2.Save(global.picturesdone, "picturesdone");
    		
    		global.picture2done = true;
			ES2.Save(true, "picture2done");	
			
			showitemCollectedCAMERA();
			// ghost2moved is set before the message is sent, so ghost2 gets moveGhost at most
			// once.
			if(!global.ghost2moved){
				global.ghost2moved = true;
				 GameObject.Find("ghost2").GetComponent<ghost1moveupwards>().SendMessage("moveGhost");
			}
    	}
    	
    	if(ID == 3 && !global.picture3done){
    		global.picturesdone ++;
    		ES2.Save(global.picturesdone, "picturesdone");
    		
    		global.picture3done = true;
			ES2.Save(true, "picture3done");	
			
			showitemCollectedCAMERA();
			
			play.playBugscamper();
			bug3Particles.particleSystem.Play();
    		// Destroys the ParticleSystem component, not its GameObject, after its duration plus 2
    		// seconds; a 3 s duration means removal at 5 s.
    		Destroy(bug3Particles, bug3Particles.particleSystem.duration + 2);
			
    	}
    	
    	if(ID == 4 && !global.picture4done){
    		global.picturesdone ++;
    		ES2.Save(global.picturesdone, "picturesdone");
    		
    		global.picture4done = true;
			ES2.Save(true, "picture4done");	
			
			showitemCollectedCAMERA();
			
			play.playBugscamper();
			bug4Particles.particleSystem.Play();
    		Destroy(bug4Particles, bug4Particles.particleSystem.duration + 2);
    	}
    	
    	if(ID == 5 && !global.picture5done){
    		global.picturesdone ++;
    		ES2.Save(global.picturesdone, "picturesdone");
    		
    		global.picture5done = true;
			ES2.Save(true, "picture5done");	
			
			showitemCollectedCAMERA();
    	}
    	
    	 if(ID == 6 && !global.picture6done){
    		global.picturesdone ++;
    		ES2.Save(global.picturesdone, "picturesdone");
    		
    		global.picture6done = true;
			ES2.Save(true, "picture6done");	
			
			showitemCollectedCAMERA();
    	}
    	
    	if(ID == 7 && !global.picture7done){
    		global.picturesdone ++;
    		ES2.Save(global.picturesdone, "picturesdone");
    		
    		global.picture7done = true;
			ES2.Save(true, "picture7done");	
			
			showitemCollectedCAMERA();
    	}
    	
    	if(ID == 8 && !global.picture8done){
    		global.picturesdone ++;
    		ES2.Save(global.picturesdone, "picturesdone");
    		
    		global.picture8done = true;
			ES2.Save(true, "picture8done");	
			
			showitemCollectedCAMERA();
    	}
    	
    }
    /// <summary>
    /// Collection feedback shared by every painting branch: a 0.5 s shake, the collected message,
    /// the camera sound, then the red effect and spotlight flicker.
    /// </summary>
    public virtual void showitemCollectedCAMERA(){
    	cameratools.Camerashake(0.5f, 0, 0, 0.5f); //(time, x, y , speed)
		global.itemCollected("拿走了来历不明的标本！", global.messagelength);
		
		play.playCamera();
	
		global.redFX(1);
		global.spotlightFlicker(1);
    }
    
    public virtual void Main () {
    	// Each lookup finds Main Camera by name, so an object with that exact name must exist.
    	global = GameObject.Find ("Main Camera").GetComponent<globalvars>();
    	play = GameObject.Find ("Main Camera").GetComponent<audiomanager>();
    	cameratools = GameObject.Find ("Main Camera").GetComponent<cameramovetools>();
    		
    }
}
