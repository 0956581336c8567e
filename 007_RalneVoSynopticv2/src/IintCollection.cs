namespace RalneVo.Synoptic.v2
{
	public interface IintCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(int[] array, int arrayIndex);
		IintEnumerator GetEnumerator();
	}
}
