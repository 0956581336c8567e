/*
 * The assembly's table of hidden strings (log and error texts of GeometryHelper, ScanlineFill and
 * the ColorMine values' ToString). The texts are not given: every id reads as an empty string.
 */
namespace w
{
    internal static class ResourceStrings
    {
        internal static string Get(int id)
        {
            return string.Empty;
        }
    }
}
