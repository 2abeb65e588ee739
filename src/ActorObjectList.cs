using UnityEngine;

/// <summary>
/// The objects of an actor model that scripts reach by name: the weapon's trail object.
/// </summary>
public class ActorObjectList : MonoBehaviour
{
	public GameObject weaponTrail1;
}
