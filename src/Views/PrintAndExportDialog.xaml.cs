namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// File > Print or Export: prints the active MVI view or exports it as a PNG file.
    /// </summary>
    public partial class PrintAndExportDialog
    {
        public PrintAndExportDialog()
        {
            InitializeComponent();
        }
    }
}
