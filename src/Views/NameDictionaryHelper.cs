using System.Globalization;
using System.Linq;
using System.Windows.Markup;
using System.Windows.Media;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Picks the name to show from a font's names in several languages.
    /// </summary>
    public static class NameDictionaryHelper
    {
        /// <summary>
        /// The name in the user interface's language, else in English, else the first name.
        /// </summary>
        public static string GetDisplayName(LanguageSpecificStringDictionary nameDictionary)
        {
            foreach (var tag in new[] { CultureInfo.CurrentUICulture.IetfLanguageTag, "en-us" })
            {
                if (nameDictionary.TryGetValue(XmlLanguage.GetLanguage(tag), out var name))
                {
                    return name;
                }
            }
            return nameDictionary.Values.FirstOrDefault() ?? string.Empty;
        }
    }
}
