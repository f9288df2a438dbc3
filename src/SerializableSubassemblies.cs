/*
 * Snapshots a Subassemblies list and its index into serializable form by converting each entry to
 * a SerializableSubassembly. Load rebuilds the list through the Subassemblies singleton and
 * restores the index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;

[Serializable]
public class SerializableSubassemblies
{
	public List<SerializableSubassembly> subassemblies;
	public int subassembliesIndex;

	//======================================================================================================================
	public SerializableSubassemblies(Subassemblies originalSubassemblies)
	{
		subassemblies = originalSubassemblies.subassemblies.ConvertAll(a => new SerializableSubassembly(a));
		subassembliesIndex = originalSubassemblies.subassembliesIndex;
	}

	//======================================================================================================================
	// These are the steps to get you from storage to blueprint in original class
	public void Load(Subassemblies SA)
	{

		// Builds a new list that replaces SA's existing entries rather than merging with them;
		// each entry is rebuilt through Subassemblies.Instance, whichever object SA is.
		SA.subassemblies = subassemblies.ConvertAll(a => Subassemblies.Instance.ReCreateSubassemblyFrom(a));
		SA.subassembliesIndex = subassembliesIndex;
	}
}
