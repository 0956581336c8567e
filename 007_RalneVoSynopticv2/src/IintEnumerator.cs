/*
 * Enumerator over plain int values, shaped like IEnumerator: MoveNext, Current and Reset.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintEnumerator
	{

		int Current { get; }

		bool MoveNext();

	    void Reset();

	}

}
