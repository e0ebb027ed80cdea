/*
 * Feeds a .cap project text to OpenProjectService and checks the static UserInformation fields it
 * sets and the change event it raises.
 */
using System;
using VELRANOR.Desktop.Models.Core.Models;
using VELRANOR.Desktop.Services;
using Xunit;

namespace VELRANOR.Desktop.Tests
{
    /// <summary>
    /// File > Open Project reads a .cap text into UserInformation.
    /// </summary>
    public class ProjectFileTests
    {
        [Fact]
        public void CapTextSetsUserInformationAndRaisesTheChange()
        {
            // A fresh GUID in every value means values left over in the static UserInformation
            // from earlier runs cannot make the assertions pass.
            var number = Guid.NewGuid().ToString();
            var changes = 0;
            Action onChanged = () => changes++;
            UserInformation.UserInformationChanged += onChanged;

            // The line without '=' must be skipped, and "ProjectName=Plant = …" must keep the text
            // after the first '=' whole, including the second '='.
            OpenProjectService.SetGlobalValuesFromFile(
                "UserName=Ann " + number + "\r\nnot a value\r\nProjectName=Plant = " + number + "\r\nProjectNumber=" + number + "\r\n");
            // Unsubscribing before asserting keeps this handler off the static event even when an
            // assertion fails.
            UserInformation.UserInformationChanged -= onChanged;

            Assert.Equal("Ann " + number, UserInformation.UserName);
            Assert.Equal("Plant = " + number, UserInformation.ProjectName);
            Assert.Equal(number, UserInformation.ProjectNumber);
            // One change per recognised line: three key lines give 3, and the malformed line adds
            // none.
            Assert.Equal(3, changes);
        }
    }
}
