/*
 * Dictionary contract from int keys to int values; Keys and Values are both exposed as
 * IintCollection views.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintintDictionary : IintintCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		int this[int key] { get; set; }
		IintCollection Keys { get; }
		IintCollection Values { get; }
		void Add(int key, int value);
		void Clear();
		bool Contains(int key);
		void Remove(int key);
	}

}
