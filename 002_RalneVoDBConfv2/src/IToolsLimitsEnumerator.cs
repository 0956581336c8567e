/*
 * Declares a ToolsLimits-typed cursor with the members of System.Collections.IEnumerator.
 */
namespace RalneVo.DBConf.v2
{
    public interface IToolsLimitsEnumerator
    {
        ToolsLimits Current { get; }

        bool MoveNext();
        void Reset();
    }
}
