using UnityEngine;

[System.Serializable]
public class timerScript : MonoBehaviour{
	
	private globalvars global;
	//this level's play time
	public float totalseconds;
	//the whole play time: what was saved before, and this level's
	public float guiTime;
	private float starttime;
	private float savedseconds;
	
	public virtual void  Update (){
		totalseconds = Time.time - starttime;
		guiTime = savedseconds + totalseconds;
	}
	
	public virtual void  Main (){
		global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		starttime = Time.time;
		savedseconds = global.totalsecondssaved;
	}
}
