using System;
using VELRANOR.Desktop.Models.Core.Models;

namespace VELRANOR.Desktop.Services
{
    /// <summary>
    /// Reads the text of a project's .cap file into the project's values.
    /// </summary>
    public static class OpenProjectService
    {
        /// <summary>
        /// Sets the UserInformation values named by the text's "Name=Value" lines; other lines are
        /// skipped.
        /// </summary>
        public static void SetGlobalValuesFromFile(string text)
        {
            foreach (var line in text.Split(new[] { "\r\n", "\n" }, StringSplitOptions.None))
            {
                var parts = line.Split(new[] { '=' }, 2);
                if (parts.Length < 2)
                {
                    continue;
                }
                switch (parts[0])
                {
                    case nameof(UserInformation.UserName):
                        UserInformation.UserName = parts[1];
                        break;
                    case nameof(UserInformation.ProjectName):
                        UserInformation.ProjectName = parts[1];
                        break;
                    case nameof(UserInformation.ProjectNumber):
                        UserInformation.ProjectNumber = parts[1];
                        break;
                }
            }
        }
    }
}
