using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Represents a typeface-- a physicals and stylistic variant within a font family.
    /// </summary>
    public class TypefaceListItem : TextBlock, IComparable {
        // Create a TypefaceListItem based on a given typeface.
        public TypefaceListItem(Typeface typeface) {
            // The display name is worked out first because ToString, the tooltip and the plain
            // text all use it.
            _displayName = GetDisplayName(typeface);

            // Decide whether this item has simulated attributes.
            _simulated = typeface.IsBoldSimulated || typeface.IsObliqueSimulated;

            // Assign a default text to display.
            string text = _displayName;
            // Simulated means bold or oblique synthesized from another face rather than present in
            // the font itself.
            if (_simulated) {
                // Show an example, not just a name, for simulated styles.
                text = string.Format("{0} (Example text)", _displayName);
            }
            this.Text = text;
            this.ToolTip = text;

            // If this is a symbol font, use a normal font for display instead (or
            // we'll just see a bunch of squares, because this TextBlock doesn't contain
            // the symbol characters).
            if(FontFamilyListItem.IsSymbolFont(typeface.FontFamily)) {
                // The value is set on the text's inline content, so the block-level FontFamily
                // assigned below does not replace it on the visible text, while the Typeface
                // getter still reports the symbol family.
                TextRange range = new TextRange(this.ContentStart, this.ContentEnd);
                range.ApplyPropertyValue(TextBlock.FontFamilyProperty, SystemFonts.MessageFontFamily);
            }

            // Set up the preview.
            this.FontFamily = typeface.FontFamily;
            this.FontWeight = typeface.Weight;
            this.FontStyle = typeface.Style;
            this.FontStretch = typeface.Stretch;
        }

        /// <summary>
        /// Returns the display name.
        /// </summary>
        public override string ToString() {
            return _displayName;
        }

        /// <summary>
        /// Returns a corresponding Typeface instance.
        /// </summary>
        public Typeface Typeface
        {
            // Built fresh from the current block-level properties on each read, so it follows any
            // later change to them.
            get { return new Typeface(this.FontFamily, this.FontStyle, this.FontWeight, this.FontStretch); }
        }

        /// <summary>
        /// Compares this TypefaceListItem to another one, and decides which one should come first
        /// in the list. The ordering (at least in Latin UI) is essentially alphabetical, but because
        /// the facenames can be overridden with arbitrary strings, a normal Comparer<string> can't
        /// be relied on to give us the correct result-- for example, if a face is called "Vikings",
        /// it should come *after* the faces called "Bold", etc.. If a font declares "same family"
        /// faces, they should always be grouped together and come before all other faces.
        /// 
        /// The comparer uses a set of heuristics to ensure that the ordering is sensible. In general,
        /// simulated styles are always at the end, below the explicit styles.
        /// </summary>
        int IComparable.CompareTo(object obj) {
            // A null or non-TypefaceListItem argument always sorts after this item.
            TypefaceListItem item = obj as TypefaceListItem;
            if (item == null) {
                return -1;
            }

            if (_simulated != item._simulated) {
                // Simulated styles always come after explicit styles.
                return _simulated ? 1 : -1;
            } 

            // First sort based on weight.
            int result = this.FontWeight.ToOpenTypeWeight() - item.FontWeight.ToOpenTypeWeight();
            if(result != 0) {
                return (result > 0) ? 1 : -1;
            }

            // Next sort based on style, where Normal items come before Italic and Oblique items.
            if (this.FontStyle != item.FontStyle) {
                // The resulting order is Normal, then Italic, then Oblique.
                if(this.FontStyle == FontStyles.Normal) {
                    return -1;
                } else if(item.FontStyle == FontStyles.Normal) {
                    return 1;
                } else if(this.FontStyle == FontStyles.Italic) {
                    return -1;
                } else {
                    return 1;
                }
            } 

            // Next sort on stretch (smallest to biggest)
            if(this.FontStretch != item.FontStretch) {
                // Normal stretch always comes first, then the rest by rising OpenType stretch
                // value: Normal (5), Condensed (3) and Expanded (7) sort as Normal, Condensed,
                // Expanded.
                if(this.FontStretch == FontStretches.Normal) {
                    return -1;
                } else if(item.FontStretch == FontStretches.Normal) {
                    return 1;
                }

                return (this.FontStretch.ToOpenTypeStretch() < item.FontStretch.ToOpenTypeStretch()) ? -1 : 1;
            }

            // If we've exhausted all our rules and there's still no order, it doesn't
            // really matter which one comes first.
            return 0;
        }

        /// <summary>
        /// Gets a displayable name for this typeface.
        /// </summary>
        /// <param name="typeface">The typeface to assess.</param>
        /// <returns>A descriptive, displayable name.</returns>
        internal static string GetDisplayName(Typeface typeface) {
            return NameDictionaryHelper.GetDisplayName(typeface.FaceNames);
        }


        private string _displayName;
        private bool _simulated;
    }
}
