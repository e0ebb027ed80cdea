using System.Windows;
using System.Windows.Controls;

namespace VELRANOR.Desktop
{
    /// <summary>
    /// MenuItemWithRadioButton is a MenuItem with an associated radio button.
    /// </summary>
    public partial class MenuItemWithRadioButton : MenuItem
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public MenuItemWithRadioButton()
        {
            // Loads the item style from XAML, which attaches the click handler to every child
            // item.
            this.InitializeComponent();
        }

        private void MenuItemWithRadioButtons_Click(object sender, RoutedEventArgs e)
        {
            // Only child items whose Icon is a RadioButton get checked; other items are left
            // unchanged.
            if (sender is MenuItem mi)
            {
                if (mi.Icon is RadioButton rb)
                {
                    rb.IsChecked = true;
                }
            }
        }
    }
}
