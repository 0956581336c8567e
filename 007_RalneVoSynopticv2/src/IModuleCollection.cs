/*
 * Typed collection contract for Module items: count, sync root, copy into an array and a typed
 * enumerator.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IModuleCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(Module[] array, int arrayIndex);
		IModuleEnumerator GetEnumerator();
	}
}
