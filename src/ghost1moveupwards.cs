using UnityEngine;

[System.Serializable]
public class ghost1moveupwards : MonoBehaviour{
	
	/// <summary>
	/// The ghost rises three units over two seconds.
	/// </summary>
	public virtual void  moveGhost (){
		iTween.MoveBy(this.gameObject,iTween.Hash("y",3,"time",2,"easetype","easeInQuad"));
	}
}
