/*
 * Declares a cursor over int-to-Machine entries, shaped like
 * System.Collections.IDictionaryEnumerator, exposing Key and Value directly.
 */
namespace RalneVo.DBConf.v2
{
    public interface IintMachineEnumerator
    {
        intMachineEntry Current { get; }
        intMachineEntry Entry { get; }
        int Key { get; }
        Machine Value { get; }

        bool MoveNext();
        void Reset();
    }
}
