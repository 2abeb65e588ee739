using UnityEngine;

/// <summary>
/// Marks a scene object as an actor and tells scripts which one: its type, template and ids.
/// </summary>
public class ActorTag : MonoBehaviour
{
	public int _actorType;
	public int _actorTemplateID;
	public int _actorID;
	public int _actorID2;
}
