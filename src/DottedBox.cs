using UnityEngine;

/// <summary>
/// Marker component for the squares arrows snap to; found through the DottedBox tag.
/// </summary>
public class DottedBox : MonoBehaviour {
    // Use this for initialization
    void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
