/*
 * Numbers the four rectangle corners from 1, counterclockwise from lower left.
 */
namespace RalneVo.ElabProfiles.v2
{
	public enum Corner
	{
		 LOWER_LEFT = 1,
		 LOWER_RIGHT = 2,
		 UPPER_RIGHT = 3,
		 UPPER_LEFT = 4,
	}
}
