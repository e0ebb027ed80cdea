using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Chooses a font family, typeface and size, shown in a preview. OK returns true.
    /// </summary>
    public partial class FontChooser : Window
    {
        public FontChooser()
        {
            InitializeComponent();
            var families = Fonts.SystemFontFamilies.Select(family => new FontFamilyListItem(family)).ToList();
            families.Sort();
            fontFamilyList.ItemsSource = families;
        }

        /// <summary>
        /// The text of the preview.
        /// </summary>
        public string PreviewSampleText
        {
            get { return previewTextBox.Text; }
            set { previewTextBox.Text = value; }
        }

        /// <summary>
        /// Selects the font family, typeface and size of the object.
        /// </summary>
        public void SetPropertiesFromObject(DependencyObject obj)
        {
            var family = (FontFamily)obj.GetValue(TextElement.FontFamilyProperty);
            var style = (FontStyle)obj.GetValue(TextElement.FontStyleProperty);
            var weight = (FontWeight)obj.GetValue(TextElement.FontWeightProperty);
            var stretch = (FontStretch)obj.GetValue(TextElement.FontStretchProperty);
            sizeTextBox.Text = obj.GetValue(TextElement.FontSizeProperty).ToString();
            fontFamilyList.SelectedItem = fontFamilyList.Items.OfType<FontFamilyListItem>()
                .FirstOrDefault(item => item.FontFamily.Source == family.Source);
            fontFamilyList.ScrollIntoView(fontFamilyList.SelectedItem);
            typefaceList.SelectedItem = typefaceList.Items.OfType<TypefaceListItem>()
                .FirstOrDefault(item => item.FontStyle == style && item.FontWeight == weight && item.FontStretch == stretch)
                ?? typefaceList.SelectedItem;
        }

        /// <summary>
        /// Gives the object the chosen typeface and, when it is a positive number, the size.
        /// </summary>
        public void ApplyPropertiesToObject(DependencyObject obj)
        {
            if (typefaceList.SelectedItem is TypefaceListItem item)
            {
                var typeface = item.Typeface;
                obj.SetValue(TextElement.FontFamilyProperty, typeface.FontFamily);
                obj.SetValue(TextElement.FontStyleProperty, typeface.Style);
                obj.SetValue(TextElement.FontWeightProperty, typeface.Weight);
                obj.SetValue(TextElement.FontStretchProperty, typeface.Stretch);
            }
            if (double.TryParse(sizeTextBox.Text, out var size) && size > 0)
            {
                obj.SetValue(TextElement.FontSizeProperty, size);
            }
        }

        /// <summary>
        /// Lists the typefaces of the chosen family and selects the first.
        /// </summary>
        private void FontFamilyList_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (fontFamilyList.SelectedItem is FontFamilyListItem item)
            {
                var typefaces = item.FontFamily.GetTypefaces().Select(typeface => new TypefaceListItem(typeface)).ToList();
                typefaces.Sort();
                typefaceList.ItemsSource = typefaces;
                typefaceList.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Shows the chosen font in the preview.
        /// </summary>
        private void Font_Changed(object sender, RoutedEventArgs e)
        {
            if (previewTextBox != null)
            {
                ApplyPropertiesToObject(previewTextBox);
            }
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
        }
    }
}
