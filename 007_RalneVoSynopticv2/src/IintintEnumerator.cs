/*
 * Enumerates intintEntry items and also exposes the current Key and Value as ints.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintintEnumerator
	{

		intintEntry Current { get; }
		intintEntry Entry { get; }
		int Key { get; }
		int Value { get; }
		bool MoveNext();

		void Reset();

	}

}
