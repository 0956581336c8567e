/*
 * Declares a list contract of intMachineEntry pairs addressed by position, sharing the
 * IintMachineCollection base with IintMachineDictionary.
 */
namespace RalneVo.DBConf.v2
{
    public interface IintMachineList : IintMachineCollection
    {
        bool IsFixedSize { get; }
        bool IsReadOnly { get; }
        /// <summary>
        /// This indexer takes a position, unlike the key-based indexer of IintMachineDictionary.
        /// </summary>
        intMachineEntry this[int index] { get; set; }

        int Add(intMachineEntry entry);
        void Clear();
        bool Contains(intMachineEntry entry);
        int IndexOf(intMachineEntry entry);
        void Insert(int index, intMachineEntry entry);
        void Remove(intMachineEntry entry);
        void RemoveAt(int index);
    }
}
