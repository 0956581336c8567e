/*
 * The state of one axis as the controller reports it over IPC, in the order of the block:
 * theoretical and real position, speed, following error, state, mode (1 = normal) and enable.
 */
namespace RalneVo.Synoptic.v2
{
	public class SingleStateAx
	{
		public double PositionT;
		public double PositionR;
		public float Speed;
		public double EA;
		public StateAxEnum Stato;
		public int IsNormal;
		public int Enable;
	}
}
