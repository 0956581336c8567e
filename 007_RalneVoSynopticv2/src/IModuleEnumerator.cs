/*
 * Module-typed enumerator with the IEnumerator shape: MoveNext, Current and Reset.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IModuleEnumerator
	{

		Module Current { get; }

		bool MoveNext();

	    void Reset();

	}

}
