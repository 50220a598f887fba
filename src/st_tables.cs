/*
 * Reads comma-separated text resources from Data/ into dictionaries of rows keyed by the first
 * cell's integer. Each table class loads its file once, in its static initializer, and an unknown
 * id gives null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class st_tableLoader
{
	// A header row names the fields, id first.
	public static Dictionary<int, T> load<T>(Dictionary<int, T> rows, string name) where T : new()
	{
		string[] lines = (Resources.Load("Data/" + name) as TextAsset).text.Split('\n', StringSplitOptions.RemoveEmptyEntries);
		string[] header = lines[0].Split(',');
		for (int i = 1; i < lines.Length; i++)
		{
			string[] cells = lines[i].Split(',');
			T row = new T();
			for (int c = 0; c < header.Length; c++)
			{
				var field = typeof(T).GetField(header[c]);
				// Each header name must match a public field of T; invariant culture reads "0.5"
				// as 0.5 in any locale.
				field.SetValue(row, Convert.ChangeType(cells[c], field.FieldType, CultureInfo.InvariantCulture));
			}
			// A repeated id throws, as Dictionary.Add does on a duplicate key.
			rows.Add(int.Parse(cells[0]), row);
		}
		return rows;
	}
}

public class st_bullet
{
	public int id;
	public string prefap;
	public string fx_start;
	public float scale;
}

public class st_bulletTable
{
	static Dictionary<int, st_bullet> VALUE = st_tableLoader.load(new Dictionary<int, st_bullet>(), "st_bullet");

	public static st_bullet getst_bulletByID(int id) => VALUE.GetValueOrDefault(id);
}

public class st_enemy
{
	public int id;
	public int bullet;
}

public class st_enemyTable
{
	static Dictionary<int, st_enemy> VALUE = st_tableLoader.load(new Dictionary<int, st_enemy>(), "st_enemy");

	public static st_enemy getst_enemyByID(int id) => VALUE.GetValueOrDefault(id);
}
