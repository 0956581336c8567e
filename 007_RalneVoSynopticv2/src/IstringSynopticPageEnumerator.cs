/*
 * Enumerates stringSynopticPageEntry items and also gives the current string Key and SynopticPage
 * Value directly.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IstringSynopticPageEnumerator
	{

		stringSynopticPageEntry Current { get; }
		stringSynopticPageEntry Entry { get; }
		string Key { get; }
		SynopticPage Value { get; }
		bool MoveNext();

		void Reset();

	}

}
