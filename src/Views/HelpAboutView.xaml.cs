namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// Help > About: the program's name and version, as the main window's title gives them.
    /// </summary>
    public partial class HelpAboutView
    {
        public HelpAboutView()
        {
            InitializeComponent();
        }
    }
}
