using UnityEngine;
using DG.Tweening;

/// <summary>
/// Adds nothing to the base system; its empty Start and Update hide any base methods of those
/// names.
/// </summary>
public class GEAnimSystem : GUIAnimSystem
{
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
    }
}
