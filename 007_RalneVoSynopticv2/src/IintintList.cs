/*
 * Position-indexed list contract over intintEntry items, extending IintintCollection with add,
 * insert, index lookup, contains and removal by entry or index.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IintintList : IintintCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		intintEntry this[int index] { get; set; }
		int Add(intintEntry entry);
		void Clear();
		bool Contains(intintEntry entry);
		int IndexOf(intintEntry entry);
		void Insert(int index, intintEntry entry);
		void Remove(intintEntry entry);
		void RemoveAt(int index);
	}

}
