/*
 * Collection contract over stringSynopticPageEntry items, providing count, synchronization
 * members, array copy and a typed enumerator.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IstringSynopticPageCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(stringSynopticPageEntry[] array, int arrayIndex);
		IstringSynopticPageEnumerator GetEnumerator();
	}
}
