/*
 * Holds one bullet's side, target, gun type and direction; Init sets the last two.
 */
using UnityEngine;

public class Bullet : MonoBehaviour
{
	public bool IS_MINE = true;

	public Enemy CURRENT_ENEMY;

	public GunType gun_type;

	public Vector3 direction;

	public void Init(int id, Vector3 v)
	{
		gun_type = (GunType)id;
		direction = v;
	}
}
