// Its number is its bullet's row id.
public enum GunType
{
	NOMRAL,
	DOUBLE,
	CANON,
}
