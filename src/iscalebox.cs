/*
 * Tweens this object's x and y scale up to 1.2 in half a second, or back to 1 in one second.
 */
using UnityEngine;

[System.Serializable]
public class iscalebox : MonoBehaviour{
	public virtual void  scaleUP (){
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1.2f,"y",1.2f,"time",0.5f));
		
	}
	public virtual void  scaleDOWN (){
		iTween.ScaleTo(this.gameObject, iTween.Hash("x", 1,"y",1,"time",1));
		
	}
}
