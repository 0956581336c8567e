/*
 * Position-indexed list contract over stringSynopticPageEntry items; its indexer takes an int
 * index, whereas IstringSynopticPageDictionary indexes SynopticPage values by string key.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IstringSynopticPageList : IstringSynopticPageCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		stringSynopticPageEntry this[int index] { get; set; }
		int Add(stringSynopticPageEntry entry);
		void Clear();
		bool Contains(stringSynopticPageEntry entry);
		int IndexOf(stringSynopticPageEntry entry);
		void Insert(int index, stringSynopticPageEntry entry);
		void Remove(stringSynopticPageEntry entry);
		void RemoveAt(int index);
	}

}
