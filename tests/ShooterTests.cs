/*
 * Checks the shooter code through its console output: Run captures what an action writes plus
 * Example.Print's listing of the managers' children. Most tests build a fresh scene with
 * Example.Scene, while the Time clock keeps running across tests, so due times count from when
 * they were scheduled.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

// One class, so that its tests, which share the managers and the clock, run one at a time.
public class ShooterTests
{
	// What the action plays, then what the managers hold.
	static string Run(Action action)
	{
		StringWriter output = new StringWriter();
		Console.SetOut(output);
		action();
		Example.Print();
		return output.ToString();
	}

	[Fact]
	public void PlayerShotStartsAtThePlayerAndIsGoneAfterTenSeconds()
	{
		Enemy enemy = Example.Scene();
		// The expected (0, -3, 0) is the player's world spot despite the manager sitting at (1, 1,
		// 0).
		BulletManager.I.transform.position = new Vector3(1, 1, 0);
		MEControl.I.transform.localEulerAngles = new Vector3(0, 0, 30);
		Assert.Equal("sound: shot_canon\nbullet_canon(Clone) Bullet0 1 (0.0, -3.0, 0.0) (0.0, 0.0, 30.0) 2, (0.0, 1.0, 0.0) CANON True Enemy\n",
			Run(() => BulletManager.I.AddBulletMe(new Vector3(0, 5, 0), GunType.CANON, enemy)));
		Time.Advance(9);
		Assert.Equal(1, BulletManager.I.transform.childCount);
		Time.Advance(1);
		Assert.Equal(0, BulletManager.I.transform.childCount);
	}

	[Fact]
	public void EnemyShotAimsAtThePlayerWithRowsCachedOnTheEnemy()
	{
		Enemy enemy = Example.Scene();
		// From the enemy at (3, 1) to the player at (0, -3) is (-3, -4), so Atan2 gives -126.9
		// degrees and the unit direction is (-0.6, -0.8); the 3 is a gun row with no GunType name,
		// and no target follows.
		Assert.Equal("bullet_enemy(Clone) Bullet1 2 (3.0, 1.0, 0.0) (0.0, 0.0, -126.9) 0.5, (-0.6, -0.8, 0.0) 3 False \n",
			Run(() => BulletManager.I.AddBulletEnemy(enemy, GunType.NOMRAL, new Vector3(3, 1, 0))));
		enemy.ENEMYTYPE = 1;
		BulletManager.I.AddBulletEnemy(enemy, GunType.NOMRAL, new Vector3(3, 1, 0));
		// Row 0 after ENEMYTYPE became 1 shows the first shot's row stays cached on the enemy.
		Assert.Same(st_enemyTable.getst_enemyByID(0), enemy.ST_ENEMY);
	}

	[Fact]
	public void SmokeOnAPlayersHitIsBiggerThanOnAnEnemys()
	{
		Example.Scene();
		BulletManager.I.AddBulletMe(new Vector3(1, 0, 0), GunType.DOUBLE);
		Bullet bullet = BulletManager.I.transform.GetChild(0).gameObject.GetComponent<Bullet>();
		BulletManager.I.AddSmoke(bullet);
		bullet.IS_MINE = false;
		// The first smoke line ends in scale 15; the new one, for the same bullet now marked as
		// the enemy's, is smoke1 for the DOUBLE row at scale 5.
		Assert.EndsWith(" 15\nsmoke1(Clone) Untagged 0 (0.0, -3.0, 0.0) (0.0, 0.0, 0.0) 5\n", Run(() => BulletManager.I.AddSmoke(bullet)));
	}

	[Fact]
	public void Xoay2DTurnsByZInDegrees()
	{
		Assert.Equal("(0.0, 1.0, 0.0)", BulletManager.Xoay2D(new Vector3(1, 0, 0), new Vector3(0, 0, 90)).ToString());
	}

	[Fact]
	public void MissionsAreFoundByIdAndUnknownIdsAreNot()
	{
		Assert.Equal(2, st_missionTable.I.Get(2).id);
		Assert.Same(st_missionTable.I.Get(2), st_missionTable.getst_missionByID(2));
		Assert.Throws<KeyNotFoundException>(() => st_missionTable.I.Get(9));
		Assert.Null(st_missionTable.getst_missionByID(9));
	}

	[Fact]
	public void EffectIsPlacedAndOnlyATimeoutRemovesIt()
	{
		Example.Scene();
		Transform effects = EffectManager.I.transform;
		effects.position = new Vector3(1, 1, 0);
		EffectManager.I.AddEffect("explosion", new Vector3(2, 0, 0), 3);
		EffectManager.I.AddEffect("explosion", new Vector3(2, 0, 0), -1, false);
		EffectManager.I.AddEffect("null", new Vector3(0, 0, 0));
		Time.Advance(2);
		Assert.Equal(2, effects.childCount);
		// (3, 1, 0) is the manager's (1, 1, 0) plus the first effect's (2, 0, 0).
		Assert.Equal("(3.0, 1.0, 0.0)", effects.GetChild(0).position.ToString());
		Time.Advance(1);
		// At 3 seconds the first effect leaves, so child 0 is the second one, which sits at (2, 0,
		// 0) in world space.
		Assert.Equal("(2.0, 0.0, 0.0)", effects.GetChild(0).position.ToString());
	}

	[Fact]
	public void SoundsPlayByNameUnlessNullOrFarFromTheCameraAndClipsLoadOnce()
	{
		Example.Scene();
		// Only two sounds are expected: "null" plays nothing, and the shot at z 40 is too far from
		// the camera at the origin.
		Assert.Equal("sound: shot_double\nsound: shot_normal\n", Run(() =>
		{
			GameSoundEffect.I.PlayEffect("shot_double");
			GameSoundEffect.I.PlayEffect("null");
			GameSoundEffect.I.PlayEffect_Inside("shot_normal", new Vector3(0, 2, 40));
			GameSoundEffect.I.PlayEffect_Inside("shot_normal", new Vector3(3, 0, 0));
			GameSoundEffect.I.PlayEffect_Inside("null", new Vector3(0, 0, 0));
		}));
		Assert.Same(GameSoundEffect.I.LIST["shot_normal"], GameSoundEffect.I.get("shot_normal"));
		Assert.Null(GameSoundEffect.I.get("missing"));
		Assert.True(GameSoundEffect.I.LIST.ContainsKey("missing"));
	}
}
