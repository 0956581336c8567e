/*
 * The tables of the code's own hidden strings (StringTable.Get, and the table JigRemoval reads).
 * Their texts are hidden from the reader of the code: these classes hold none of them and decode
 * nothing, so each call gives an empty text.
 */
namespace RoboPaint
{
    internal static class StringTable
    {
        internal static string Get(int id)
        {
            return string.Empty;
        }
    }
}

namespace btFy13pd5uf4WC4h18
{
    internal static class kgbOBx7BanbFa22Hp9
    {
        internal static string ol99ukmDA(int id)
        {
            return string.Empty;
        }
    }
}
