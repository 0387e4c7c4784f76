/*
 * While global.spotlightflickeron is set, each frame has a flickerSpeed chance, 0.5 by default, of
 * toggling the light between the intensity Main stored and alternateintensity.
 */
using UnityEngine;

[System.Serializable]
public class lightflicker : MonoBehaviour{
	public globalvars global;
	public float flickerSpeed;
	public float alternateintensity;
	float originalintensity;
	
	public lightflicker(){
		flickerSpeed = 0.5f;
		alternateintensity = 2;
	}
	
	public virtual void Update () {
	if(global.spotlightflickeron && Random.value < flickerSpeed) {
		if (light.intensity == originalintensity){
				light.intensity = alternateintensity;
				}
		else{
				light.intensity = originalintensity;
			}	
		}
	}
	public virtual void  resetLight (){
		light.intensity = originalintensity;
	}
	
	public virtual void  Main (){
		global = GameObject.Find("Main Camera").GetComponent<globalvars>();
		// Main must run before Update so that the toggle has the light's starting intensity to
		// compare with.
		originalintensity = light.intensity;
	}
}
