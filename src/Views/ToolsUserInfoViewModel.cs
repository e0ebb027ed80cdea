/*
 * Edits the user name, project name and project number kept in UserInformation. The constructor
 * copies the three values into bindable properties, and ContinueCommand writes the edited values
 * back and closes the window passed to it.
 */
using System;
using System.Windows;
using Prism.Commands;
using Prism.Events;
using Prism.Mvvm;
using VELRANOR.Desktop.Models.Core.Models;

namespace VELRANOR.Desktop.Views
{
    public class ToolsUserInfoViewModel : BindableBase
    {
        /// <summary>
        /// The command parameter must be the window to close. ContinueAction calls Close on it
        /// after saving.
        /// </summary>
        public DelegateCommand<Window> ContinueCommand { get; private set; }

        /// <summary>
        /// The fields start as empty strings but are replaced in the constructor by the values read
        /// from UserInformation.
        /// </summary>
        private String _userName = String.Empty;
        private String _projectName = String.Empty;
        private String _projectNumber = String.Empty;

        public String UserName
        {
            get { return _userName; }
            set { SetProperty(ref _userName, value); }
        }

        public String ProjectName
        {
            get { return _projectName; }
            set { SetProperty(ref _projectName, value); }
        }

        public String ProjectNumber
        {
            get { return _projectNumber; }
            set { SetProperty(ref _projectNumber, value); }
        }

        public ToolsUserInfoViewModel()
        {
            ContinueCommand = new DelegateCommand<Window>(ContinueAction);

            UserName = UserInformation.UserName;
            ProjectName = UserInformation.ProjectName;
            ProjectNumber = UserInformation.ProjectNumber;
        }

        /// <summary>
        /// Edits reach UserInformation only through this action. Closing the window by any other
        /// route leaves the stored values as they were.
        /// </summary>
        private void ContinueAction(Window window)
        {
            // Save the values to the model
            UserInformation.UserName = UserName;
            UserInformation.ProjectName = ProjectName;
            UserInformation.ProjectNumber = ProjectNumber;

            // Close the window
            window.Close();
        }

    }
}
