/*
 * The parameterless play methods each hand one clip field to playClip, which plays it once at the
 * main camera's position, or to playTape, which loads it into the single AudioSource that Main
 * takes from the same object. playTape and stopTape therefore need Main to have run first.
 */
using UnityEngine;

[System.Serializable]
public class audiomanager : MonoBehaviour{
	
	//the tape player
	public AudioSource audioTape;
	
	//audio
	public AudioClip bats;
	public AudioClip bugscamper;
	public AudioClip cameraclick;
	public AudioClip click;
	public AudioClip creakdoor1;
	public AudioClip knockover;
	public AudioClip lock1;
	public AudioClip musicloop1;
	public AudioClip opengrate;
	public AudioClip paper;
	public AudioClip picfall1;
	public AudioClip tape1;
	public AudioClip tape2;
	public AudioClip tape3;
	public AudioClip tape4;
	public AudioClip tape5;
	
	public virtual void  playClip (AudioClip clip){
		AudioSource.PlayClipAtPoint(clip,Camera.main.transform.position);
	}
	
	public virtual void  playBats (){ playClip(bats); }
	public virtual void  playBugscamper (){ playClip(bugscamper); }
	public virtual void  playCamera (){ playClip(cameraclick); }
	public virtual void  playClick (){ playClip(click); }
	public virtual void  playCreakdoor1 (){ playClip(creakdoor1); }
	public virtual void  playKnockover (){ playClip(knockover); }
	public virtual void  playLock1 (){ playClip(lock1); }
	public virtual void  playMusicloop1 (){ playClip(musicloop1); }
	public virtual void  playOpengrate (){ playClip(opengrate); }
	public virtual void  playPaper (){ playClip(paper); }
	public virtual void  playPicfall1 (){ playClip(picfall1); }
	
	/// <summary>
	/// Replacing the clip and calling Play cuts off any tape still playing, so starting tape2
	/// during tape1 stops tape1; with audioTape still null this throws.
	/// </summary>
	public virtual void  playTape (AudioClip tape){
		audioTape.clip = tape;
		audioTape.Play();
	}
	
	public virtual void  playTape1 (){ playTape(tape1); }
	public virtual void  playTape2 (){ playTape(tape2); }
	public virtual void  playTape3 (){ playTape(tape3); }
	public virtual void  playTape4 (){ playTape(tape4); }
	public virtual void  playTape5 (){ playTape(tape5); }
	
	public virtual void  stopTape (){
		audioTape.Stop();
	}
	
	/// <summary>
	/// Takes the first AudioSource on this object; Scenes adds one to the camera.
	/// </summary>
	public virtual void  Main (){
		audioTape = this.gameObject.GetComponent<AudioSource>();
	}
}
