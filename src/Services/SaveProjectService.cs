using System.IO;
using Microsoft.Win32;
using VELRANOR.Desktop.Models.Core.Models;

namespace VELRANOR.Desktop.Services
{
    /// <summary>
    /// Writes the project's values to a .cap file.
    /// </summary>
    public static class SaveProjectService
    {
        /// <summary>
        /// Asks for a .cap file name and writes the UserInformation values to it as "Name=Value"
        /// lines. Returns the full path, or an empty string when the dialog is cancelled.
        /// </summary>
        public static string SaveProject()
        {
            var dlg = new SaveFileDialog { Filter = "Cap files (*.cap)|*.cap", Title = "Save" };
            if (dlg.ShowDialog() != true)
            {
                return "";
            }
            File.WriteAllLines(dlg.FileName, new[]
            {
                nameof(UserInformation.UserName) + "=" + UserInformation.UserName,
                nameof(UserInformation.ProjectName) + "=" + UserInformation.ProjectName,
                nameof(UserInformation.ProjectNumber) + "=" + UserInformation.ProjectNumber
            });
            UserInformation.ProjectFileName = dlg.SafeFileName;
            return dlg.FileName;
        }
    }
}
