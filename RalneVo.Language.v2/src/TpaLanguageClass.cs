/*
 * Facts about the language the cell's programs run in, [LANGUAGE] LINGUA of the settings.
 */
using RalneVo.ClassLibraries;

namespace RalneVo.Language.v2
{
    public static class TpaLanguageClass
    {
        /// <summary>
        /// True when a character of the language may take more than one byte (Chinese, CHS): the
        /// controller's texts then come in UTF-8, else in the Western code page.
        /// </summary>
        public static bool IsLangCharacterMultiByte()
        {
            return new PrinefenLanguage().GetLanguageISO() == "CHS";
        }
    }
}
