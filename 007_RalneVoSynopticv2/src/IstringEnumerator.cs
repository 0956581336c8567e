/*
 * Enumerator over string values with the IEnumerator shape: MoveNext, Current and Reset.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IstringEnumerator
	{

		string Current { get; }
		bool MoveNext();

		void Reset();

	}

}
