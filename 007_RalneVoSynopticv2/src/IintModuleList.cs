/*
 * List contract over intModuleEntry items, extending IintModuleCollection; unlike
 * IintModuleDictionary, its indexer takes a position, not a key.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintModuleList : IintModuleCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		intModuleEntry this[int index] { get; set; }
		int Add(intModuleEntry entry);
		void Clear();
		bool Contains(intModuleEntry entry);
		int IndexOf(intModuleEntry entry);
		void Insert(int index, intModuleEntry entry);
		void Remove(intModuleEntry entry);
		void RemoveAt(int index);
	}

}
