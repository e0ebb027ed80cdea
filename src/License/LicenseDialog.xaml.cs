namespace VELRANOR.Desktop.License
{
    /// <summary>
    /// The licence dialog, on the given view model.
    /// </summary>
    public partial class LicenseDialog
    {
        public LicenseDialog(LicenseDialogViewModel viewModel)
        {
            InitializeComponent();
            DataContext = viewModel;
        }
    }
}
