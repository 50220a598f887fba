/*
 * Builds a scene of managers, a camera, a player at (0, -3, 0) and an enemy at (3, 1, 0), then
 * drives one pass through the shooting code. Main fires a shot from each side, adds smoke, an
 * effect and a sound, then moves the clock and prints what the two managers hold after each step.
 */
using System;
using UnityEngine;

// The start: makes what the scene holds, then runs each job.
public class Example
{
	public static Enemy Scene()
	{
		// A smoke prefab per bullet row, as the inspector sets.
		new GameObject("BulletManager").AddComponent<BulletManager>().smoke_object = new UnityEngine.Object[] { new GameObject("smoke0"), new GameObject("smoke1"), new GameObject("smoke2"), new GameObject("smoke3") };
		new GameObject("EffectManager").AddComponent<EffectManager>();
		GameObject sound = new GameObject("GameSoundEffect");
		sound.AddComponent<AudioSource>();
		sound.AddComponent<GameSoundEffect>();
		Camera.mainCamera = new GameObject("Main Camera").AddComponent<Camera>();
		new GameObject("Player").AddComponent<MEControl>().transform.position = new Vector3(0, -3, 0);
		Enemy enemy = new GameObject("Enemy").AddComponent<Enemy>();
		enemy.transform.position = new Vector3(3, 1, 0);
		return enemy;
	}

	static void Main()
	{
		Enemy enemy = Scene();
		BulletManager.I.AddBulletMe(new Vector3(0, 5, 0), MEControl.I.GUNTYPE, enemy);
		BulletManager.I.AddBulletEnemy(enemy, GunType.NOMRAL, enemy.transform.position);
		// Index 1 relies on the two Add calls above each leaving one child, in call order, so it
		// picks the enemy's bullet.
		BulletManager.I.AddSmoke(BulletManager.I.transform.GetChild(1).gameObject.GetComponent<Bullet>());
		EffectManager.I.AddEffect("explosion", new Vector3(1, 2, 0), 2);
		GameSoundEffect.I.PlayEffect_Inside("shot_double", new Vector3(1, 1, 0));
		Console.WriteLine("mission " + st_missionTable.getst_missionByID(2).id);
		// Advance adds to the clock, so the listings come at 0, 3 and 11 seconds.
		foreach (float seconds in new float[] { 0, 3, 8 })
		{
			Time.Advance(seconds);
			Console.WriteLine("at " + Time.time + " s:");
			Print();
		}
	}

	// What the managers hold, a line each.
	public static void Print()
	{
		foreach (Transform manager in new[] { BulletManager.I.transform, EffectManager.I.transform })
			for (int i = 0; i < manager.childCount; i++)
			{
				GameObject g = manager.GetChild(i).gameObject;
				Bullet bullet = g.GetComponent<Bullet>();
				Console.WriteLine($"{g.name} {g.tag} {g.layer} {g.transform.position} {g.transform.localEulerAngles} {g.transform.localScale.x}" + (bullet == null ? "" : $", {bullet.direction} {bullet.gun_type} {bullet.IS_MINE} {bullet.CURRENT_ENEMY?.gameObject.name}"));
			}
	}
}
