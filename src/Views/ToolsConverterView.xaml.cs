/*
 * Code-behind for the converter window whose only behavior is closing the window when
 * CloseCommandHandler runs for an executed routed command.
 */
using System.Windows;
using System.Windows.Input;

namespace VELRANOR.Desktop.Views
{
    /// <summary>
    ///     Interaction logic for ToolsConverterView.xaml
    /// </summary>
    public partial class ToolsConverterView
    {
        public ToolsConverterView()
        {
            InitializeComponent();
        }

        private void CloseCommandHandler(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }
    }
}
