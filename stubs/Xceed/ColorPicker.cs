// Stand-in for the Xceed toolkit's ColorPicker (the toolkit is not served): a list of the named
// colours.
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Xceed.Wpf.Toolkit
{
    /// <summary>
    /// Picks one of the named colours; raises SelectedColorChanged when the colour changes.
    /// </summary>
    public class ColorPicker : ComboBox
    {
        private static readonly string[] ColorNames = typeof(Colors).GetProperties().Select(p => p.Name).ToArray();

        /// <summary>
        /// The selected colour.
        /// </summary>
        public static readonly DependencyProperty SelectedColorProperty =
            DependencyProperty.Register(nameof(SelectedColor), typeof(Color?), typeof(ColorPicker),
                new PropertyMetadata(null, OnSelectedColorChanged));

        /// <summary>
        /// Raised when the selected colour changes.
        /// </summary>
        public static readonly RoutedEvent SelectedColorChangedEvent =
            EventManager.RegisterRoutedEvent(nameof(SelectedColorChanged), RoutingStrategy.Bubble,
                typeof(RoutedPropertyChangedEventHandler<Color?>), typeof(ColorPicker));

        /// <summary>
        /// Fills the list with the names of the named colours.
        /// </summary>
        public ColorPicker()
        {
            ItemsSource = ColorNames;
        }

        /// <summary>
        /// The selected colour.
        /// </summary>
        public Color? SelectedColor
        {
            get { return (Color?)GetValue(SelectedColorProperty); }
            set { SetValue(SelectedColorProperty, value); }
        }

        /// <summary>
        /// Raised when the selected colour changes.
        /// </summary>
        public event RoutedPropertyChangedEventHandler<Color?> SelectedColorChanged
        {
            add { AddHandler(SelectedColorChangedEvent, value); }
            remove { RemoveHandler(SelectedColorChangedEvent, value); }
        }

        /// <summary>
        /// A picked name sets the colour it names.
        /// </summary>
        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (SelectedItem is string name)
            {
                SelectedColor = (Color)ColorConverter.ConvertFromString(name);
            }
        }

        private static void OnSelectedColorChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var picker = (ColorPicker)d;
            var color = (Color?)e.NewValue;
            picker.SelectedItem = ColorNames.FirstOrDefault(name => (Color)ColorConverter.ConvertFromString(name) == color);
            picker.RaiseEvent(new RoutedPropertyChangedEventArgs<Color?>((Color?)e.OldValue, color, SelectedColorChangedEvent));
        }
    }
}
