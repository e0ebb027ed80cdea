/*
 * Code-behind for a window whose only behavior is closing itself when Button_Click runs.
 */
using System.Windows;

namespace VELRANOR.Desktop.Views
{
    public partial class ToolsTipView
    {
        public ToolsTipView()
        {
            InitializeComponent();
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
