/*
 * Lets the player pick up the pentagon stone once the boiler is open, at the matching camera
 * position and while the camera is still. Collecting saves pentagongot through ES2, destroys the
 * stone and shows a message. On load, checkPentagon removes the stone if it was already collected.
 * Hover sets description text and raises a flag that LateUpdate turns into itemMode 6 each frame.
 */
using UnityEngine;

[System.Serializable]
public class pentagoncollect : MonoBehaviour
{
    private globalvars global;
    private audiomanager play;
    private cameramovetools cameratools;
    
    
    private Ray ray;
   	private RaycastHit hit;
   	
   	public int CAMPOS;
   	
   	
   	

   	
   	
   	
   	public virtual void checkPentagon(){
    	//if sphere 1 collected
    	if(global.pentagongot && GameObject.Find("pentagonstone1") != null){
    	Destroy(GameObject.Find("pentagonstone1"));
    	}
    	
    }
    
    
   	public virtual void OnMouseUp()
    {
       if(global.CAMPOSITION == CAMPOS && !cameratools.cameramoving && global.boileropen && !global.pentagongot){
    	 	global.pentagongot = true;
			ES2.Save(true, "pentagongot");
    		Destroy(GameObject.Find("pentagonstone1"));
    		play.playClick();
    		//describe item text
    		global.itemCollected("找到了五芒星中央的石头！", global.messagelength); //(text,length)
    	}
    }
    /// <summary>
    /// Stays true until OnMouseExit, so itemMode is set again every frame while hovering.
    /// </summary>
    private bool over;
    public virtual void OnMouseOver()
    {
    	if(global.CAMPOSITION == CAMPOS && !cameratools.cameramoving && global.boileropen){
    		global.description = "某种石头！";
    		over = true;
    	}
    }
    
    public virtual void OnMouseExit(){
    	over = false;
    }
    
    public virtual void LateUpdate(){
    	if(over){
    	// Set in LateUpdate so it overrides itemMode values written earlier in the frame.
    	global.itemMode = 6;
    	}
    }
        
    
    
    
    
    public virtual void Main () {
		global = GameObject.Find ("Main Camera").GetComponent<globalvars>();
    	play = GameObject.Find ("Main Camera").GetComponent<audiomanager>();
    	cameratools = GameObject.Find ("Main Camera").GetComponent<cameramovetools>();
    	Invoke("checkPentagon", 0.5f); //late a bit
    }
}
