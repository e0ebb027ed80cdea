namespace VELRANOR.Desktop.Views
{
    /// <summary>
    /// File > New Project: takes the user name, project title and project number of the new
    /// project, through the user information view and its view model.
    /// </summary>
    public class NewProjectDialog : ToolsUserInfoView
    {
        public NewProjectDialog()
        {
            Title = "New Project";
            DataContext = new ToolsUserInfoViewModel();
        }
    }
}
