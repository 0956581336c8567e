namespace RalneVo.Synoptic.v2
{
	public interface IstringCollection
	{
		int Count { get; }
		bool IsSynchronized { get; }
		object SyncRoot { get; }
		void CopyTo(string[] array, int arrayIndex);
		IstringEnumerator GetEnumerator();
	}
}
