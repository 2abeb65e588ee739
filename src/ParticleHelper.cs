using UnityEngine;

/// <summary>
/// Helpers that scripts call on effects: start or stop the emission of every particle system
/// under an object, restart an effect's animator, and move particles in another object's space.
/// </summary>
public class ParticleHelper
{
	public static void StopEmission(Transform root)
	{
		foreach (ParticleSystem ps in root.GetComponentsInChildren<ParticleSystem>(true))
			ps.Stop();
	}

	public static void StartEmission(Transform root)
	{
		foreach (ParticleSystem ps in root.GetComponentsInChildren<ParticleSystem>(true))
			ps.Play();
	}

	/// <summary>Plays the animator's animation again from its first state.</summary>
	public static void SetAnimatorAnimation(Animator animator)
	{
		animator.Rebind();
		animator.Update(0f);
	}

	public static void SetCustomSimulationSpace(ParticleSystem ps, Transform space)
	{
		ParticleSystem.MainModule main = ps.main;
		main.simulationSpace = ParticleSystemSimulationSpace.Custom;
		main.customSimulationSpace = space;
	}
}
