using System.Collections.Generic;
using UnityEngine;

public partial class st_missionTable
{
	public Dictionary<int, st_mission> VALUE;

	public static st_missionTable I
	{
		get;
		private set;
	}

	public static st_mission getst_missionByID(int id)
	{
		if (!st_missionTable.I.VALUE.ContainsKey(id))
		{
			return null;
		}
		return st_missionTable.I.VALUE[id];
	}
}
