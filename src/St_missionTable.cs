/*
 * Lazily creates one shared mission table on first access to I, fills it once through the table
 * loader, and serves id lookups from that instance.
 */
using UnityEngine;
using System.Collections.Generic;

public partial class st_missionTable
{
    public Dictionary<int, st_mission> VALUE;

    private static st_missionTable _instance;
    public st_missionTable()
    {
        this.VALUE = new Dictionary<int, st_mission>();
    }

    public static st_missionTable I
    {
        get
        {
            if (_instance == null)
            {
                _instance = new st_missionTable();
                _instance.load();
            }

            return _instance;
        }
    }

    public st_mission Get(int id)
    {
        // A missing id throws KeyNotFoundException.
        return VALUE[id];
    }

    public static st_mission getst_missionByID(int id)
    {
        // Unlike Get, an unknown id returns null.
        if (!st_missionTable.I.VALUE.ContainsKey(id))
        {
            return null;
        }
        return st_missionTable.I.VALUE[id];
    }

    void load()
    {
        st_tableLoader.load(VALUE, "st_mission");
    }
}

public class st_mission
{
    public int id;
}
