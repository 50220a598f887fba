/*
 * Spawns player and enemy projectiles from bullet table rows, plus short-lived smoke, and parents
 * each one under this object. AddBulletMe starts a shot at the player's transform and aims it
 * along the given vector. AddBulletEnemy fills the enemy's cached table rows on first use and aims
 * at the player's current position. Awake publishes the instance in the static I, so callers rely
 * on Awake having run first.
 */
using System;
using UnityEngine;

public class BulletManager : MonoBehaviour
{
	public static BulletManager I;

	/// <summary>
	/// AddSmoke indexes this by a bullet's gun_type, so it needs an entry for each gun type value
	/// in use.
	/// </summary>
	public UnityEngine.Object[] smoke_object;

	public Transform[] shotpoes;

	void Awake()
	{
		BulletManager.I = this;
	}

	// Use this for initialization
	void Start()
	{
	}

	// Update is called once per frame
	void Update()
	{
	}
	public void AddBulletMe(Vector3 v, GunType guntype , Enemy enemy  = null)
	{
		// The row id is the enum's integer value, so enum values must match table ids.
		st_bullet bulleta = st_bulletTable.getst_bulletByID((int)guntype);

		GameSoundEffect.I.PlayEffect(bulleta.fx_start);
		GameObject g = Instantiate(Resources.Load("Bullet/" + bulleta.prefap)) as GameObject;
		g.transform.parent = this.transform;
		g.transform.position = MEControl.I.transform.position;
		// The tag also names the layer, so a layer with that exact name must exist, or NameToLayer
		// returns -1.
		g.tag = "Bullet0";
		g.layer = LayerMask.NameToLayer(g.tag);
		g.transform.localEulerAngles = MEControl.I.transform.localEulerAngles;
		g.transform.localScale = Vector3.one * bulleta.scale;
		//tu xoa minh sau 10s 
		Destroy(g, 10);

		Bullet bulletscr = g.GetComponent<Bullet>();
		if (bulletscr==null)
		{
			bulletscr = g.AddComponent<Bullet>();
		
		}



		// Only the direction of v reaches Init; a zero vector stays zero.
		v.Normalize();
		bulletscr.Init((int)guntype,v);
		bulletscr.CURRENT_ENEMY = enemy;

		switch (MEControl.I.GUNTYPE)
		{
		
			case GunType.NOMRAL:
				break;
			case GunType.DOUBLE:
				break;
			case GunType.CANON:
				break;
		
		}
	}

	public void AddBulletEnemy(Enemy  enemy, GunType guntype, Vector3 globalpos)
	{

		// Rows are cached on the enemy, so each lookup happens once per enemy.
		if (enemy.ST_ENEMY==null)
		{
			enemy.ST_ENEMY =  st_enemyTable.getst_enemyByID((int)enemy.ENEMYTYPE);
		}

		if (enemy.ST_BULLET==null)
		{
			enemy.ST_BULLET = st_bulletTable.getst_bulletByID(enemy.ST_ENEMY.bullet);
		}

		GameObject g = Instantiate(Resources.Load("Bullet/" + enemy.ST_BULLET.prefap)) as GameObject;

		g.transform.parent = this.transform;

		g.transform.position = globalpos;
		g.transform.localScale = Vector3.one * enemy.ST_BULLET.scale; 
		g.tag = "Bullet1";
		g.layer = LayerMask.NameToLayer(g.tag);

		g.transform.localEulerAngles = enemy.calcgocbypos();


		//tu xoa minh sau 10s 
		Destroy(g, 10);
		
		Bullet bulletscr = g.GetComponent<Bullet>();
		if (bulletscr==null)
		{
			bulletscr = g.AddComponent<Bullet>();
			
		}

		// After the negation, v points from the player to the spawn point, and Init gets -v, which
		// aims at the player. Example: player (0,0), spawn (3,4) gives v (0.6,0.8) and direction
		// (-0.6,-0.8).
		Vector3 v = MEControl.I.transform.position-globalpos;
		v =-v;
		v.Normalize();

		bulletscr.IS_MINE  = false;
		bulletscr.Init(enemy.ST_ENEMY.bullet,-v);

	}



	public static Vector3 Xoay2D(Vector3 v_input, Vector3 euler)
	{
		// Dividing by about 57.3 degrees per radian converts degrees to radians for Mathf. For
		// example, (1,0) with z 90 gives about (0,1), and the result's z is always 0.
		float gocxoay = euler.z/57.2958F;

		return new Vector3(v_input.x*Mathf.Cos(gocxoay) - v_input.y * Mathf.Sin(gocxoay),v_input.x*Mathf.Sin(gocxoay) + v_input.y*Mathf.Cos(gocxoay));

	}



	public  void  AddSmoke(Bullet bullet)
	{

		
		GameObject g =  Instantiate(smoke_object[(int)bullet.gun_type]) as GameObject;
		g.transform.parent = this.transform;

		// Local coordinates match the bullet's only while the bullet stays parented here, as both
		// Add methods set.
		g.transform.localPosition = bullet.transform.localPosition;
		g.transform.localEulerAngles = bullet.transform.localEulerAngles;
		// Enemy shots get 5x smoke and player shots 15x.
		if (!bullet.IS_MINE)
		{
			g.transform.localScale = new Vector3(5,5,5);
		}else{	
			g.transform.localScale = new Vector3(15,15,15);		
		}
		Destroy(g,0.5f); //tu xoa minh luc hoan thanh 

	}

}
