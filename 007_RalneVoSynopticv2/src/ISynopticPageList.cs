/*
 * Indexed list contract for SynopticPage items, extending ISynopticPageCollection with get and set
 * by position, add, insert, search and removal.
 */
namespace RalneVo.Synoptic.v2
{
	public interface ISynopticPageList : ISynopticPageCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		SynopticPage this[int index] { get; set; }
		int Add(SynopticPage value);
		void Clear();
		bool Contains(SynopticPage value);
		int IndexOf(SynopticPage value);
		void Insert(int index, SynopticPage value);
		void Remove(SynopticPage value);
		void RemoveAt(int index);
	}
}
