using UnityEngine;
using System.Collections;

[System.Serializable]
public class cameramovetools : MonoBehaviour{
	
	public bool cameramoving;
	
	/// <summary>
	/// Moves and turns the camera to the object of that name; cameramoving stays true until it
	/// gets there.
	/// </summary>
	public virtual void  Movetotarget (string target, float seconds){
		Transform spot = GameObject.Find(target).transform;
		cameramoving = true;
		iTween.MoveTo(this.gameObject,iTween.Hash("x",spot.position.x,"y",spot.position.y,"z",spot.position.z,"time",seconds,"easetype","easeInOutSine"));
		iTween.RotateTo(this.gameObject,iTween.Hash("x",spot.eulerAngles.x,"y",spot.eulerAngles.y,"z",spot.eulerAngles.z,"time",seconds,"easetype","easeInOutSine"));
		CancelInvoke("arrived");
		Invoke("arrived",seconds);
	}
	
	public virtual void  arrived (){
		cameramoving = false;
	}
	
	/// <summary>
	/// Turns the camera over that many seconds until it faces the object of that name.
	/// </summary>
	public virtual void  Lookattarget (string target, float seconds){
		Vector3 from = transform.eulerAngles;
		transform.LookAt(GameObject.Find(target).transform.position);
		Vector3 to = transform.eulerAngles;
		transform.eulerAngles = from;
		iTween.RotateTo(this.gameObject,iTween.Hash("x",to.x,"y",to.y,"z",to.z,"time",seconds,"easetype","easeInOutSine"));
	}
	
	public virtual void  Camerashake (float time, float x, float y, float speed){
		StartCoroutine(shake(time,x,y,speed));
	}
	
	/// <summary>
	/// Jolts the camera by up to x and y, a jolt every 0.05/speed seconds, for that time, then puts
	/// it back. A move under way takes the camera on, so the shake follows it and leaves it there.
	/// </summary>
	public virtual IEnumerator shake (float time, float x, float y, float speed){
		Vector3 place = transform.position;
		Vector3 shaken = place;
		float end = Time.time + time;
		while(Time.time < end){
			if(transform.position != shaken){
				place = transform.position;
			}
			shaken = place + new Vector3(Random.Range(-x,x),Random.Range(-y,y),0);
			transform.position = shaken;
			yield return new WaitForSeconds(0.05f/speed);
		}
		if(transform.position == shaken){
			transform.position = place;
		}
	}
}
