using System;
using System.Globalization;
using System.Windows.Controls;
using System.Windows;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Encapsulated a typography feature in a format that can be displayed
    /// in a standard ListBox (which expects one of a few types).
    /// </summary>
    public class TypographicFeatureListItem : TextBlock, IComparable 
    {
        /// <summary>
        /// Initializes the TypographicFeatureListItem class.
        /// </summary>
        /// <param name="displayName">The displayable name of the item.</param>
        /// <param name="chooserProperty">The dependency property that represents this feature in the TypographicFeatures class.</param>
        public TypographicFeatureListItem(string displayName, DependencyProperty chooserProperty) {
            // The name is kept apart from Text because ToString and sorting both depend on it.
            _displayName = displayName;
            _chooserProperty = chooserProperty;
            this.Text = displayName;
        }

        /// <summary>
        /// Returns the DependencyProperty that this item represents.
        /// </summary>
        public DependencyProperty ChooserProperty
        {
            get { return _chooserProperty; }
        }

        /// <summary>
        /// Returns the display name.
        /// </summary>
        public override string ToString() {
            return _displayName;
        }

        /// <summary>
        /// Orders this TypographicFeatureListItem relative to another
        /// by sorting the display names alphabetically.
        /// </summary>
        int IComparable.CompareTo(Object obj) {
            // Compares case-insensitively in the current culture against the other object's
            // ToString, so any object with the right string form compares as equal; a null
            // argument throws because ToString is called on it.
            return String.Compare(_displayName, obj.ToString(), true, CultureInfo.CurrentCulture);
        }

        private readonly string _displayName;
        private readonly DependencyProperty _chooserProperty;
    }
}
