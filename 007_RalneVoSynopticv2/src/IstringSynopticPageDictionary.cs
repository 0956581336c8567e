/*
 * Dictionary contract keyed by string with SynopticPage values; Keys come back as
 * IstringCollection and Values as ISynopticPageCollection.
 */
namespace RalneVo.Synoptic.v2
{
	public interface IstringSynopticPageDictionary : IstringSynopticPageCollection
	{

		bool IsFixedSize { get; }
		bool IsReadOnly { get; }
		SynopticPage this[string key] { get; set; }
		IstringCollection Keys { get; }
		ISynopticPageCollection Values { get; }
		void Add(string key, SynopticPage value);
		void Clear();
		bool Contains(string key);
		void Remove(string key);
	}

}
