/*
 * Typed collection contract for SynopticPage items: count, sync root, copy into an array and a
 * typed enumerator.
 */
namespace RalneVo.Synoptic.v2
{
	public interface ISynopticPageCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(SynopticPage[] array, int arrayIndex);
		ISynopticPageEnumerator GetEnumerator();
	}
}
