using Microsoft.Win32;

namespace Seltara
{
    /// <summary>
    /// The system's error pop-ups (error reporting) are off while the device runs as a kiosk, and
    /// on while the service tools expose the system.
    /// </summary>
    public static class MiscAPI
    {
        private const string RegKey_ErrorReporting = @"HKEY_LOCAL_MACHINE\System\ErrorReporting\DumpSettings";
        private const string RegVal_DumpEnabled = "DumpEnabled";

        public static void DisableCEPopupError()
        {
            Registry.SetValue(RegKey_ErrorReporting, RegVal_DumpEnabled, 0);
        }

        public static void EnableCEPopupError()
        {
            Registry.SetValue(RegKey_ErrorReporting, RegVal_DumpEnabled, 1);
        }
    }
}
