/*
 * Declares a collection contract over intMachineEntry items, shaped like
 * System.Collections.ICollection, which both the int-keyed dictionary and list interfaces extend.
 */
namespace RalneVo.DBConf.v2
{
    public interface IintMachineCollection
    {
        int Count { get; }
        bool IsSynchronized { get; }
        object SyncRoot { get; }

        void CopyTo(intMachineEntry[] array, int arrayIndex);
        IintMachineEnumerator GetEnumerator();
    }
}
