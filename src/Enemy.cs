using UnityEngine;

public class Enemy : MonoBehaviour
{
	public int ENEMYTYPE;

	public st_enemy ST_ENEMY;
	public st_bullet ST_BULLET;

	// Aims at the player, as Xoay2D turns.
	public Vector3 calcgocbypos()
	{
		Vector3 v = MEControl.I.transform.position - transform.position;
		return new Vector3(0, 0, Mathf.Atan2(v.y, v.x) * 57.2958F);
	}
}
