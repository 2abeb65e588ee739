using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The pool of after-images (残影) of one CanYing: a fixed number of copies of the actor's meshes
/// drawn with the after-image material, each shown for its lifetime and then hidden for reuse.
/// </summary>
public class CanYingManager
{
	readonly List<GameObject> ghosts = new List<GameObject>();
	readonly List<float> deathTimes = new List<float>();

	public CanYingManager(int count, Material material, Mesh mesh)
	{
		for (int i = 0; i < count; i++)
		{
			GameObject go = new GameObject("CanYing" + i);
			go.AddComponent<MeshFilter>().sharedMesh = mesh;
			go.AddComponent<MeshRenderer>().sharedMaterial = material;
			go.SetActive(false);
			ghosts.Add(go);
			deathTimes.Add(0f);
		}
	}

	/// <summary>Shows a free after-image at the pose of source; none when all are in use.</summary>
	public void Show(Transform source, float lifeCycle)
	{
		for (int i = 0; i < ghosts.Count; i++)
		{
			if (ghosts[i].activeSelf)
				continue;
			ghosts[i].transform.position = source.position;
			ghosts[i].transform.rotation = source.rotation;
			ghosts[i].SetActive(true);
			deathTimes[i] = Time.time + lifeCycle;
			return;
		}
	}

	public void Update()
	{
		for (int i = 0; i < ghosts.Count; i++)
			if (ghosts[i].activeSelf && Time.time >= deathTimes[i])
				ghosts[i].SetActive(false);
	}
}
