using System;
using System.IO;
using CopyProtection;
using Prism.Events;

namespace VELRANOR.Desktop.License
{
    /// <summary>
    /// The licence checks, each a call to the copy-protection library. A call that fails leaves its
    /// reason in ErrorMessage; one that succeeds clears it.
    /// </summary>
    public class Licensing
    {
        private const int Volume1Feature = 1;
        private const int Volume2Feature = 2;
        private const int BlendedFeature = 3;

        public Licensing(IEventAggregator eventAggregator)
        {
        }

        /// <summary>
        /// The handle of the open licence file; 0 when none is open.
        /// </summary>
        public int Handle { get; private set; }

        /// <summary>
        /// Why the last call failed, or an empty string.
        /// </summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        public bool CheckLicenseSoftwareInstallation()
        {
            return ProtectionLibrary.IsInstalled();
        }

        public int GetComputerSerial()
        {
            return ProtectionLibrary.GetComputerNumber();
        }

        /// <summary>
        /// Opens the licence file beside the program.
        /// </summary>
        public void OpenLicenseFile()
        {
            var path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "VELRANOR.lic");
            Report(ProtectionLibrary.OpenLicenseFile(path, out var handle));
            Handle = handle;
        }

        public void CreateAliasLicenseFile()
        {
            Report(ProtectionLibrary.CreateAlias(Handle));
        }

        public bool ComputerRegistered(int computerSerial)
        {
            Report(ProtectionLibrary.IsRegistered(Handle, computerSerial, out var registered));
            return registered;
        }

        public bool IsClockSetBack()
        {
            Report(ProtectionLibrary.IsClockSetBack(Handle, out var setBack));
            return setBack;
        }

        /// <summary>
        /// Returns true when the licence has expired.
        /// </summary>
        public bool SetExpireType()
        {
            Report(ProtectionLibrary.IsExpired(Handle, out var expired));
            return expired;
        }

        public void TamperCheck()
        {
            Report(ProtectionLibrary.TamperCheck(Handle));
        }

        public bool IsVolume1Licensed()
        {
            return IsFeatureLicensed(Volume1Feature);
        }

        public bool IsVolume2Licensed()
        {
            return IsFeatureLicensed(Volume2Feature);
        }

        public bool IsBlendedLicensed()
        {
            return IsFeatureLicensed(BlendedFeature);
        }

        /// <summary>
        /// Tries an unlock code for this computer; returns true when the library accepts it.
        /// </summary>
        public bool TryUnlockCode(string code)
        {
            Report(ProtectionLibrary.EnterUnlockCode(Handle, GetComputerSerial(), code));
            return ErrorMessage.Length == 0;
        }

        private bool IsFeatureLicensed(int feature)
        {
            Report(ProtectionLibrary.IsFeatureLicensed(Handle, feature, out var licensed));
            return licensed;
        }

        private void Report(int status)
        {
            ErrorMessage = ProtectionLibrary.GetErrorText(status);
        }
    }
}
