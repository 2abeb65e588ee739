using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Animation events of a walking or flying actor: a footstep sound for each foot (a splash and a
/// water effect in water), and the sounds of the flying animation by event name.
/// </summary>
public class FootDownEvent : MonoBehaviour
{
	public AudioSource source;
	public AudioClip normalSound;
	public AudioClip normalSound_right;
	public AudioClip waterSound;
	public List<ParticleSystem> waterEffets = new List<ParticleSystem>();
	public AudioClip fly_end;
	public AudioClip fly_1;
	public AudioClip fly_2;
	public AudioClip fly_start_1;
	public AudioClip fly_start_2;
	public AudioClip fly_start_3;
	public bool inWater;

	public void Awake()
	{
		if (source == null)
			source = GetComponent<AudioSource>();
	}

	/// <summary>leftRight: 0 the left foot, 1 the right.</summary>
	public void OnFootDown(int leftRight)
	{
		if (inWater)
		{
			Play(waterSound);
			if (leftRight >= 0 && leftRight < waterEffets.Count && waterEffets[leftRight] != null)
				waterEffets[leftRight].Play();
		}
		else
		{
			Play(leftRight == 0 ? normalSound : normalSound_right);
		}
	}

	public void OnAnimationEvent(string eventName)
	{
		switch (eventName)
		{
			case "fly_end": Play(fly_end); break;
			case "fly_1": Play(fly_1); break;
			case "fly_2": Play(fly_2); break;
			case "fly_start_1": Play(fly_start_1); break;
			case "fly_start_2": Play(fly_start_2); break;
			case "fly_start_3": Play(fly_start_3); break;
		}
	}

	void Play(AudioClip clip)
	{
		if (source != null && clip != null)
			source.PlayOneShot(clip);
	}
}
