using UnityEngine;

[System.Serializable]
public class pointerintro : MonoBehaviour
{
	//globalvars
	private globalvars global;
	public GUIText overtext;
	public Vector2 overtextpos;
	public float offsetY;

	public Texture cursorImage;
	public Texture cursorImage1;
	public Texture cursorImage2;
	public Texture cursorImage3;
	public Texture cursorImage4;
	
	
	public virtual void Start()
	{
			// The system cursor is hidden because OnGUI draws the texture in its place.
			Screen.showCursor = false;
	}

	public virtual void OnGUI()
	{
		// Get the custom cursor position
		Vector3 mousePos = Input.mousePosition;
		
		// Define a screen-positioned rect with the custom cursor image
		Rect pos = new Rect(mousePos.x - cursorImage.width/2, Screen.height - mousePos.y - cursorImage1.height/2, cursorImage1.width, cursorImage1.height);
		
		//check itemmode
		if(global.itemActive == 1){
			if(global.itemMode == 1){
				cursorImage = cursorImage1;
			}else if(global.itemMode == 2){
				cursorImage = cursorImage2;
			}else if(global.itemMode == 3){
				cursorImage = cursorImage3;
			}else if(global.itemMode == 4){
				cursorImage = cursorImage4;
			}
		}
		
		
		//component vector to couple 
		overtext.transform.position = Camera.main.ScreenToViewportPoint(Input.mousePosition)+(Vector3)new Vector2(0,offsetY);
		overtext.text = global.description;
		
		// Draw the cursor image at the updated mouse position
		GUI.Label (pos, cursorImage);
	}
	
	public virtual void Main () {
		global = GameObject.Find ("Main Camera").GetComponent<globalvars>();
		
		// This overrides any value set in the Inspector.
		offsetY = 0.08f;
	}
}
