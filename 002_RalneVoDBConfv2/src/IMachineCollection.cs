/*
 * Declares a Machine-typed collection contract shaped like System.Collections.ICollection, with
 * CopyTo and GetEnumerator typed to Machine.
 */
namespace RalneVo.DBConf.v2
{
    public interface IMachineCollection
    {
        int Count { get; }
        bool IsSynchronized { get; }
        object SyncRoot { get; }

        void CopyTo(Machine[] array, int arrayIndex);
        IMachineEnumerator GetEnumerator();
    }
}
