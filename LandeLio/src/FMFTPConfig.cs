using Microsoft.Win32;

namespace LandeLio
{
    /// <summary>
    /// The device's FTP server settings, so that the PC software can drop proddata.dat and CAB
    /// files into \Application Data, where FormMain watches for them.
    /// </summary>
    public static class FMFTPConfig
    {
        private const string RegKey_FTPD = @"COMM\FTPD";

        /// <summary>
        /// Writes each value that differs. valuesChanged is true only when one was written; the
        /// FTP server reads them at start, so the caller then restarts the device.
        /// </summary>
        public static void SetupRegistry(out bool valuesChanged)
        {
            valuesChanged = false;
            RegistryKey ftpd = Registry.LocalMachine.CreateSubKey(RegKey_FTPD);
            SetValue(ftpd, "IsEnabled", 1, ref valuesChanged);
            SetValue(ftpd, "UseAuthentication", 0, ref valuesChanged);
            SetValue(ftpd, "AllowAnonymous", 1, ref valuesChanged);
            SetValue(ftpd, "AllowAnonymousUpload", 1, ref valuesChanged);
            SetValue(ftpd, "DefaultDir", @"\Application Data\", ref valuesChanged);
            ftpd.Close();
        }

        private static void SetValue(RegistryKey key, string name, object value, ref bool valuesChanged)
        {
            if (!value.Equals(key.GetValue(name)))
            {
                key.SetValue(name, value);
                valuesChanged = true;
            }
        }
    }
}
