using UnityEngine;

[System.Serializable]
public class ratmove : MonoBehaviour{
	
	/// <summary>
	/// The rat runs off four units along the way it faces, in a second.
	/// </summary>
	public virtual void  moveRat (){
		Vector3 run = transform.forward * 4;
		iTween.MoveBy(this.gameObject,iTween.Hash("x",run.x,"y",run.y,"z",run.z,"time",1,"easetype","linear"));
	}
}
