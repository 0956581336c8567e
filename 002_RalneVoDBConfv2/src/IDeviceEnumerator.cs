/*
 * Declares a Device-typed cursor with the same members as System.Collections.IEnumerator.
 */
namespace RalneVo.DBConf.v2
{
    public interface IDeviceEnumerator
    {
        Device Current { get; }

        bool MoveNext();
        void Reset();
    }
}
