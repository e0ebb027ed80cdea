namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Shows the header text of the main window's view model, which it inherits as DataContext.
    /// </summary>
    public partial class HintView
    {
        public HintView()
        {
            InitializeComponent();
        }
    }
}
