using LuaInterface;
using UnityEngine;

/// <summary>
/// Receives the animation events of an actor's animator and hands them to the script functions
/// that every actor shares, with the actor's key: luaFunc(actorKey, eventName),
/// luaFuncSound(actorKey, soundId), luaFuncEffect(actorKey, effectId).
/// </summary>
public class AnimatorEvent : MonoBehaviour
{
	public string actorKey;
	public static LuaFunction luaFunc;
	public static LuaFunction luaFuncSound;
	public static LuaFunction luaFuncEffect;

	public void OnAnimationEvent(string eventName)
	{
		if (luaFunc != null)
			luaFunc.Call(actorKey, eventName);
	}

	public void OnAnimationSound(int soundId)
	{
		if (luaFuncSound != null)
			luaFuncSound.Call(actorKey, soundId);
	}

	public void OnAnimationEffect(int effectId)
	{
		if (luaFuncEffect != null)
			luaFuncEffect.Call(actorKey, effectId);
	}
}
