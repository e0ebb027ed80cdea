using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Represents a font family in the font chooser's list, shown in its own font.
    /// </summary>
    public class FontFamilyListItem : TextBlock, IComparable
    {
        private readonly string _displayName;

        public FontFamilyListItem(FontFamily fontFamily)
        {
            _displayName = NameDictionaryHelper.GetDisplayName(fontFamily.FamilyNames);
            this.FontFamily = fontFamily;
            this.Text = _displayName;
            this.ToolTip = _displayName;

            // A symbol font would show its name as squares, so the text is shown in a normal font
            // while the item keeps the symbol family.
            if (IsSymbolFont(fontFamily))
            {
                TextRange range = new TextRange(this.ContentStart, this.ContentEnd);
                range.ApplyPropertyValue(TextBlock.FontFamilyProperty, SystemFonts.MessageFontFamily);
            }
        }

        /// <summary>
        /// Returns the display name.
        /// </summary>
        public override string ToString()
        {
            return _displayName;
        }

        /// <summary>
        /// Orders the items alphabetically by display name.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            return string.Compare(_displayName, obj?.ToString(), true, CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Whether the family's fonts hold symbols rather than letters.
        /// </summary>
        public static bool IsSymbolFont(FontFamily fontFamily)
        {
            foreach (Typeface typeface in fontFamily.GetTypefaces())
            {
                if (typeface.TryGetGlyphTypeface(out GlyphTypeface face))
                {
                    return face.Symbol;
                }
            }
            return false;
        }
    }
}
