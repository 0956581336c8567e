/*
 * Lets a profile ask each stored element which of four kinds it is.
 */
namespace RalneVo.ElabProfiles.v2
{
	public interface ElemInterface
	{
		ElemType GetElemType();
	}

	public enum ElemType
	{
		Linear = 0,
		Arc = 1,
		TecnoLinear = 2,
		TecnoArc = 3,
	}
}
