/*
 * Declares a dictionary contract from int keys to Machine values, shaped like
 * System.Collections.IDictionary, whose inherited enumeration yields intMachineEntry pairs.
 */
namespace RalneVo.DBConf.v2
{
    public interface IintMachineDictionary : IintMachineCollection
    {
        bool IsFixedSize { get; }
        bool IsReadOnly { get; }
        Machine this[int key] { get; set; }
        IintCollection Keys { get; }
        IMachineCollection Values { get; }

        void Add(int key, Machine value);
        void Clear();
        /// <summary>
        /// Contains and Remove take a key, not a Machine value.
        /// </summary>
        bool Contains(int key);
        void Remove(int key);
    }
}
