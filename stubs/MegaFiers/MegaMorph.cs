// Stand-in for the MegaFiers plug-in's morph components: a morph holds named channels, each with a
// percent (0-100) of its target shape. Nothing is deformed.
using System.Collections.Generic;
using UnityEngine;

public class MegaMorphChan
{
	public string chanName;
	public float percent;
}

public class MegaMorphBase : MonoBehaviour
{
	public List<MegaMorphChan> chanBank = new List<MegaMorphChan>();

	public MegaMorphChan GetChannel(string chanName)
	{
		return chanBank.Find(c => c.chanName == chanName);
	}
}

public class MegaMorph : MegaMorphBase { }
