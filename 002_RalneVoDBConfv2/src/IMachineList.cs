/*
 * Declares a Machine-typed list contract with the members of System.Collections.IList.
 */
namespace RalneVo.DBConf.v2
{
    /// <summary>
    /// Count, CopyTo, SyncRoot and enumeration come from the IMachineCollection base rather than
    /// being declared here.
    /// </summary>
    public interface IMachineList : IMachineCollection
    {
        bool IsFixedSize { get; }
        bool IsReadOnly { get; }
        Machine this[int index] { get; set; }

        int Add(Machine value);
        void Clear();
        bool Contains(Machine value);
        int IndexOf(Machine value);
        void Insert(int index, Machine value);
        void Remove(Machine value);
        void RemoveAt(int index);
    }
}
