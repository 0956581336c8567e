/*
 * Adds IList-style indexed operations for Module items on top of IModuleCollection.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IModuleList : IModuleCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		Module this[int index] { get; set; }
		/// <summary>
		/// Add returns an int, which in the IList convention is the new item's index.
		/// </summary>
		int Add(Module value);
		void Clear();
		bool Contains(Module value);
		int IndexOf(Module value);
		void Insert(int index, Module value);
		void Remove(Module value);
		void RemoveAt(int index);
	}

}
