using System;

namespace VELRANOR.Desktop.Models.Core.Models
{
    /// <summary>
    /// The user and project details of the open project. UserInformationChanged is raised when the
    /// user name, project name or project number changes.
    /// </summary>
    public static class UserInformation
    {
        private static string _userName = string.Empty;
        private static string _projectName = string.Empty;
        private static string _projectNumber = string.Empty;

        public static event Action UserInformationChanged;

        public static string UserName
        {
            get { return _userName; }
            set { Set(ref _userName, value); }
        }

        public static string ProjectName
        {
            get { return _projectName; }
            set { Set(ref _projectName, value); }
        }

        public static string ProjectNumber
        {
            get { return _projectNumber; }
            set { Set(ref _projectNumber, value); }
        }

        /// <summary>
        /// The name of the project's .cap file.
        /// </summary>
        public static string ProjectFileName { get; set; } = string.Empty;

        private static void Set(ref string field, string value)
        {
            if (field != value)
            {
                field = value;
                UserInformationChanged?.Invoke();
            }
        }
    }
}
