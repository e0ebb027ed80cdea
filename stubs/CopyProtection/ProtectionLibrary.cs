// Stand-in for the copy-protection library that License.Licensing wraps (it cannot be had). It
// reports itself installed and computes a computer number from this machine, but never opens a
// licence file and refuses every unlock code, so no licence is ever granted.
using System;

namespace CopyProtection
{
    /// <summary>
    /// The protection library's calls. Each returns a status: 0 for success, else an error code
    /// that <see cref="GetErrorText"/> describes.
    /// </summary>
    public static class ProtectionLibrary
    {
        private const int Success = 0;
        private const int NoLicenseOpen = 1;
        private const int CodeRefused = 2;
        private const int LicenseFileNotFound = 312;

        /// <summary>
        /// Whether the library is installed.
        /// </summary>
        public static bool IsInstalled()
        {
            return true;
        }

        /// <summary>
        /// A number that identifies this computer, computed from its name, processor count and
        /// operating system.
        /// </summary>
        public static int GetComputerNumber()
        {
            var machine = Environment.MachineName + Environment.ProcessorCount + Environment.OSVersion;
            var number = 17;
            foreach (var c in machine)
            {
                number = unchecked(number * 31 + c);
            }
            return number & 0x7FFFFFFF;
        }

        /// <summary>
        /// Opens the licence file; the handle stays 0, as no licence file is ever opened.
        /// </summary>
        public static int OpenLicenseFile(string path, out int handle)
        {
            handle = 0;
            return LicenseFileNotFound;
        }

        /// <summary>
        /// Creates the alias copy of the open licence file.
        /// </summary>
        public static int CreateAlias(int handle)
        {
            return Check(handle);
        }

        /// <summary>
        /// Whether the computer is registered in the open licence.
        /// </summary>
        public static int IsRegistered(int handle, int computerNumber, out bool registered)
        {
            registered = false;
            return Check(handle);
        }

        /// <summary>
        /// Whether the clock was set back since the licence was last used.
        /// </summary>
        public static int IsClockSetBack(int handle, out bool setBack)
        {
            setBack = false;
            return Check(handle);
        }

        /// <summary>
        /// Whether the open licence has expired.
        /// </summary>
        public static int IsExpired(int handle, out bool expired)
        {
            expired = true;
            return Check(handle);
        }

        /// <summary>
        /// Checks the open licence for tampering.
        /// </summary>
        public static int TamperCheck(int handle)
        {
            return Check(handle);
        }

        /// <summary>
        /// Whether the open licence grants the feature.
        /// </summary>
        public static int IsFeatureLicensed(int handle, int feature, out bool licensed)
        {
            licensed = false;
            return Check(handle);
        }

        /// <summary>
        /// Tries an unlock code for this computer; every code is refused.
        /// </summary>
        public static int EnterUnlockCode(int handle, int computerNumber, string code)
        {
            return CodeRefused;
        }

        /// <summary>
        /// Describes a status code.
        /// </summary>
        public static string GetErrorText(int status)
        {
            switch (status)
            {
                case Success:
                    return string.Empty;
                case NoLicenseOpen:
                    return "No license file is open";
                case CodeRefused:
                    return "The unlock code is not valid for this computer";
                case LicenseFileNotFound:
                    return "Error 312: License file not found";
                default:
                    return "License error " + status;
            }
        }

        private static int Check(int handle)
        {
            return handle == 0 ? NoLicenseOpen : Success;
        }
    }
}
