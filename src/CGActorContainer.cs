using UnityEngine;

/// <summary>
/// Holds the actor models of a cutscene (CG), one per profession in pros, and shows the one of
/// the local player (or, when SecondPerson is set, of the second person) with the common parts.
/// </summary>
public class CGActorContainer : MonoBehaviour
{
	public static int LOCAL_PRO_INDEX;
	public static int LOCAL_PRO;
	public static int LOCAL_SEX;
	public static int SECOND_PRO;
	public static int SECOND_SEX;

	public bool SecondPerson;
	public GameObject common;
	public GameObject[] pros;
	public GameObject loadedObj;

	void OnEnable()
	{
		int index = SecondPerson ? SECOND_PRO : LOCAL_PRO_INDEX;
		if (common != null)
			common.SetActive(true);
		if (pros == null)
			return;
		for (int i = 0; i < pros.Length; i++)
			if (pros[i] != null)
				pros[i].SetActive(i == index);
		loadedObj = index >= 0 && index < pros.Length ? pros[index] : null;
	}
}
