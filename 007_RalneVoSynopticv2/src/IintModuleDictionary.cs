/*
 * Dictionary contract mapping int keys to Module values, with a keyed indexer, Keys and Values
 * views, add, contains and remove.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintModuleDictionary : IintModuleCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		Module this[int key] { get; set; }
		IintCollection Keys { get; }
		IModuleCollection Values { get; }
		void Add(int key, Module value);
		void Clear();
		bool Contains(int key);
		void Remove(int key);
	}

}
