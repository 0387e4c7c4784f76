using UnityEngine;
using System.Reflection;

[System.Serializable]
public class globalvars : MonoBehaviour{
	
	//camera and cursor
	public int CAMPOSITION;
	public bool CLOSEUP;
	public int itemActive = 1;//1 = nothing in hand
	public int itemMode = 1;//1 = plain cursor
	public string description = string.Empty;
	public float camspeed = 1;//seconds of one camera move
	public float messagelength = 2;//seconds a message shows
	public bool muted;
	public bool spotlightflickeron;
	public float totalsecondssaved;
	
	//intro
	public bool introdooropen;
	public bool introcompleted;
	public int pswitchesdone;
	public bool pswitch1done, pswitch2done, pswitch3done, pswitch4done, pswitch5done;
	
	//counters
	public int picturesdone, orbsgot, notesgot, tapesgot, spheresgot, crystalsgot, bodiesgot;
	public int spheresused, crystalsused;
	public int valves2do = 3;
	public int atticphase;
	
	//pentacles and pictures
	public bool pentacle1done, pentacle2done, pentacle3done, pentacle4done, pentacle5done, pentacle6done, pentacle7done, pentacle8done;
	public bool picture1done, picture2done, picture3done, picture4done, picture5done, picture6done, picture7done, picture8done;
	
	//items
	public bool boxkeygot, cogkeygot, spannergot, pentagongot, pentagoninplace;
	public bool note1got, note2got, note3got, note4got, note5got;
	public bool tape1got, tape2got, tape3got, tape4got, tape5got;
	public bool sphere1got, sphere2got, sphere3got, sphere4got, sphere5got;
	public bool sphere1used, sphere2used, sphere3used, sphere4used, sphere5used;
	public bool crystal1got, crystal2got, crystal3got, crystal4got, crystal5got;
	public bool crystal1used, crystal2used, crystal3used, crystal4used, crystal5used;
	
	//the house
	public bool kitchensecretfound, diningsecretfound, boileropen, door2cellaropened, door2diningroomopened;
	public bool doorunderstairsopened, finalbuttonpressed, firemoved, ratundertablelanding, showercurtainopened, bathempty;
	public bool ghost1moved, ghost2moved, ghost3moved, ghost4moved, ghost5moved;
	
	/// <summary>
	/// What saveStuff saves, each under its field's name: the inventory's state that maininventory
	/// reads.
	/// </summary>
	static readonly string[] inventorykeys = {
		"boxkeygot", "cogkeygot", "spannergot", "pentagongot", "pentagoninplace",
		"note1got", "note2got", "note3got", "note4got", "note5got",
		"tape1got", "tape2got", "tape3got", "tape4got", "tape5got",
		"sphere1got", "sphere2got", "sphere3got", "sphere4got", "sphere5got",
		"sphere1used", "sphere2used", "sphere3used", "sphere4used", "sphere5used",
		"crystal1got", "crystal2got", "crystal3got", "crystal4got", "crystal5got",
		"crystal1used", "crystal2used", "crystal3used", "crystal4used", "crystal5used",
		"orbsgot", "picturesdone", "notesgot", "tapesgot", "spheresgot", "crystalsgot", "bodiesgot"};
	
	/// <summary>
	/// What the scripts save themselves with ES2.Save.
	/// </summary>
	static readonly string[] scriptkeys = {
		"muted", "totalsecondssaved", "kitchensecretfound", "diningsecretfound",
		"pentacle1done", "pentacle2done", "pentacle3done", "pentacle4done", "pentacle5done", "pentacle6done", "pentacle7done", "pentacle8done",
		"picture1done", "picture2done", "picture3done", "picture4done", "picture5done", "picture6done", "picture7done", "picture8done"};
	
	public virtual void  saveStuff (){
		foreach(string key in inventorykeys){
			// A key with no public field of that name makes GetField return null, and this line
			// then throws.
			ES2.Save(GetType().GetField(key).GetValue(this), key);
		}
	}
	
	/// <summary>
	/// The field's type picks the load type, and anything not bool or int is read as float. So the
	/// key arrays may only name bool, int or float fields.
	/// </summary>
	public virtual void  loadKey (string key){
		FieldInfo field = GetType().GetField(key);
		if(field.FieldType == typeof(bool)){
			field.SetValue(this, ES2.Load<bool>(key));
		}
		else if(field.FieldType == typeof(int)){
			field.SetValue(this, ES2.Load<int>(key));
		}
		else{
			field.SetValue(this, ES2.Load<float>(key));
		}
	}
	
	/// <summary>
	/// Shows the text in the "itemtext" line for that many seconds; a newer message takes over the
	/// time left.
	/// </summary>
	public virtual void  itemCollected (string text, float seconds){
		GameObject.Find("itemtext").GetComponent<GUIText>().text = text;
		// Cancelling first leaves only the newest timer. Otherwise an older hideMessage would
		// clear a newer text early. Example: a message for 2 s at t = 0, then another for 2 s at t
		// = 1.5, clears at 3.5, not 2.
		CancelInvoke("hideMessage");
		Invoke("hideMessage", seconds);
	}
	
	public virtual void  hideMessage (){
		GameObject.Find("itemtext").GetComponent<GUIText>().text = string.Empty;
	}
	
	public virtual void  redFX (float seconds){
		GameObject.Find("redfx").guiTexture.enabled = true;
		// Same rule as itemCollected: only the latest call's timer hides the texture.
		CancelInvoke("hideRed");
		Invoke("hideRed", seconds);
	}
	
	public virtual void  hideRed (){
		GameObject.Find("redfx").guiTexture.enabled = false;
	}
	
	public virtual void  spotlightFlicker (float seconds){
		spotlightflickeron = true;
		// stopFlicker runs once, the given number of seconds after the latest call.
		CancelInvoke("stopFlicker");
		Invoke("stopFlicker", seconds);
	}
	
	/// <summary>
	/// Puts every flickering light back to its own intensity.
	/// </summary>
	public virtual void  stopFlicker (){
		spotlightflickeron = false;
		// FindObjectsOfType only returns active objects.
		foreach(lightflicker flicker in FindObjectsOfType(typeof(lightflicker))){
			flicker.resetLight();
		}
	}
	
	/// <summary>
	/// Reads back every saved key into the field of the same name.
	/// </summary>
	public virtual void  Main (){
		// Keys never saved leave their field at its declared default, as on a first start. No key
		// is in both lists, so the load order does not matter.
		foreach(string key in inventorykeys){
			if(ES2.Exists(key)) loadKey(key);
		}
		foreach(string key in scriptkeys){
			if(ES2.Exists(key)) loadKey(key);
		}
	}
}
