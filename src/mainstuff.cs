using UnityEngine;

/// <summary>
/// Only its type is used: maininventory and mainovers fill a field with it.
/// </summary>
[System.Serializable]
public class mainstuff : MonoBehaviour{
}
