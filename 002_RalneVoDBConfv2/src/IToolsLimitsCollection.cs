/*
 * Declares a ToolsLimits-typed collection contract shaped like System.Collections.ICollection,
 * with CopyTo and GetEnumerator typed to ToolsLimits.
 */
namespace RalneVo.DBConf.v2
{
    public interface IToolsLimitsCollection
    {
        int Count { get; }
        bool IsSynchronized { get; }
        object SyncRoot { get; }

        void CopyTo(ToolsLimits[] array, int arrayIndex);
        IToolsLimitsEnumerator GetEnumerator();
    }
}
