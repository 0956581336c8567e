/*
 * Declares a Machine-typed cursor with the members of System.Collections.IEnumerator.
 */
namespace RalneVo.DBConf.v2
{
    public interface IMachineEnumerator
    {
        Machine Current { get; }

        bool MoveNext();
        void Reset();
    }
}
