/*
 * Collection contract whose items are intModuleEntry values, with count, sync root, array copy and
 * an enumerator.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintModuleCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(intModuleEntry[] array, int arrayIndex);
		IintModuleEnumerator GetEnumerator();
	}
}
