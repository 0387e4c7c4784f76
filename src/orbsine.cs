/*
 * Each frame, sets local position to (0, sin(time × speed) × max, 0), so the object bobs between
 * −max and +max, then turns it toward the main camera.
 */
using UnityEngine;

[System.Serializable]
public class orbsine : MonoBehaviour
{
    public float max = 2.0f;
    public float speed = 2.0f;



    public virtual void Update () {
    
    	float sinValue = Mathf.Sin(Time.time*speed) * max;
    	
    
    	
    	transform.localPosition = new Vector3(0,sinValue,0);
    	
    	transform.LookAt(Camera.main.transform.position); //always face main camera
    
    }
}
