/*
 * Collection contract over intintEntry items, with count, sync root, array copy and a typed
 * enumerator.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintintCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(intintEntry[] array, int arrayIndex);
		IintintEnumerator GetEnumerator();
	}
}
