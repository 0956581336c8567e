/*
 * Declares a ToolsLimits-typed list contract with the members of System.Collections.IList, built
 * on IToolsLimitsCollection.
 */
namespace RalneVo.DBConf.v2
{
    public interface IToolsLimitsList : IToolsLimitsCollection
    {
        bool IsFixedSize { get; }
        bool IsReadOnly { get; }
        /// <summary>
        /// Items are reached by position here, and Add, IndexOf and Insert work in the same
        /// positions.
        /// </summary>
        ToolsLimits this[int index] { get; set; }

        int Add(ToolsLimits value);
        void Clear();
        bool Contains(ToolsLimits value);
        int IndexOf(ToolsLimits value);
        void Insert(int index, ToolsLimits value);
        void Remove(ToolsLimits value);
        void RemoveAt(int index);
    }
}
