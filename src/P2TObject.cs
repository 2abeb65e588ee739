using UnityEngine;

/// <summary>
/// Placeholder object; Unity still calls the empty Start and Update hooks while enabled.
/// </summary>
public class P2TObject : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
