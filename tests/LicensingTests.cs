/*
 * Checks that licensing refuses everything when no licence is present, both through Licensing
 * directly and through the licence dialog's unlock command.
 */
using Prism.Events;
using VELRANOR.Desktop.License;
using Xunit;

namespace VELRANOR.Desktop.Tests
{
    /// <summary>
    /// The licence check, through Licensing and the copy-protection stand-in, refuses.
    /// </summary>
    public class LicensingTests
    {
        private readonly Licensing _licensing = new Licensing(new EventAggregator());

        [Fact]
        public void WithoutALicenseFileNoVolumeIsLicensed()
        {
            // The installation check is expected to pass even though opening the licence file then
            // fails.
            Assert.True(_licensing.CheckLicenseSoftwareInstallation());

            _licensing.OpenLicenseFile();

            // A zero handle plus a non-empty error message is the failed-open state that every
            // volume check is asserted to follow.
            Assert.Equal(0, _licensing.Handle);
            Assert.NotEmpty(_licensing.ErrorMessage);
            Assert.False(_licensing.IsVolume1Licensed());
            Assert.False(_licensing.IsVolume2Licensed());
            Assert.False(_licensing.IsBlendedLicensed());
        }

        [Fact]
        public void AnUnlockCodeIsRefused()
        {
            var dialog = new LicenseDialogViewModel(_licensing);
            dialog.UnlockCode = "1234-5678-9012";

            dialog.UnlockCommand.Execute(null);

            Assert.NotEmpty(dialog.Message);
            // The dialog is expected to pass on the error message that Licensing holds, unchanged.
            Assert.Equal(_licensing.ErrorMessage, dialog.Message);
        }
    }
}
