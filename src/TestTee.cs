/*
 * Logs -2 on start and the main camera's name as an error every frame.
 */
using UnityEngine;

public class TestTee : MonoBehaviour
{
    [SerializeField]
    int b = 4;
    void Start()
    {
        Debug.Log(-2);
    }

    private void Update()
    {
        Debug.LogError(Camera.main.name);
    }
}
