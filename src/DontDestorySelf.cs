using UnityEngine;

/// <summary>
/// Keeps its object across scene loads.
/// </summary>
public class DontDestorySelf : MonoBehaviour {
    void Awake() {
        DontDestroyOnLoad(gameObject);
    }
}
