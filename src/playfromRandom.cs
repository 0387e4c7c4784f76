/*
 * Starts an animation frozen at a random time, then after a random delay sets that start time
 * again and plays it at animationSpeed. This puts instances of the same animation out of step.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class playfromRandom : MonoBehaviour
{
    public float animationSpeed;
    public float randomDelay;
    public int randomRange1;
    public int randomRange2;
    public string animationName; 
    
    /// <summary>
    /// An integer from the int Random.Range overload, so the maximum is excluded. For example, 0
    /// and 10 give 0 to 9, used as a start time in seconds.
    /// </summary>
    private int randomStartframe;
    
       
    public virtual IEnumerator animateStuff()
    {
    		// Waits a random 0 to randomDelay seconds; a delay of 0 starts it on the next frame.
    		yield return new WaitForSeconds(Random.Range(0.0f, randomDelay));
    	animation[animationName].time = randomStartframe;
    	animation[animationName].speed = animationSpeed;
  		animation.Play(animationName);
    }
    



    public virtual void Main () {
    
    
    	randomStartframe = Random.Range(randomRange1, randomRange2);
    	animation[animationName].time = randomStartframe;
    	// Speed 0 holds the first pose until the coroutine starts it moving.
    	animation[animationName].speed = 0;
  		animation.Play(animationName);
    	StartCoroutine(animateStuff());
    }
}
