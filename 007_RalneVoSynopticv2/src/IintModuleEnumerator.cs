/*
 * Enumerates intModuleEntry items and also exposes the current Key and Value directly.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintModuleEnumerator
	{

		intModuleEntry Current { get; }
		intModuleEntry Entry { get; }
		int Key { get; }
		Module Value { get; }
		bool MoveNext();

		void Reset();

	}

}
