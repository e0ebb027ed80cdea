/*
 * Code-behind for the user and project info window. It paints the background from a stored color
 * setting and closes the window when its close command is executed.
 */
using System.Linq;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;

namespace VELRANOR.Desktop.Views
{
    public partial class ToolsUserInfoView : Window
    {
        public ToolsUserInfoView()
        {
            InitializeComponent();

            // Set background color from user setting
            Background = new SolidColorBrush(VELRANOR.Desktop.UI.Core.Properties.Settings.Default.BackgroundColor);
        }

        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }
    }
}
