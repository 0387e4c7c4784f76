/*
 * Destroys its GameObject once its particle system's duration has passed, counted from when Main
 * runs.
 */
using UnityEngine;

[System.Serializable]
public class particledestroyer : MonoBehaviour
{



    public virtual void Main () {
        Destroy(gameObject, gameObject.particleSystem.duration);
    }
}
