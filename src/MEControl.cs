using UnityEngine;

// The player.
public class MEControl : MonoBehaviour
{
	public static MEControl I;

	public GunType GUNTYPE;

	void Awake()
	{
		// The latest player to wake replaces any earlier one here.
		MEControl.I = this;
	}
}
