/*
 * Collects version, revision, serial-number and customization text for display. Most values are
 * read from the Windows registry; a few come from CustomConfig and FormSplash. Board, firmware and
 * build strings are read from values under the System\Versions key through one shared helper. The
 * IME and Font properties each open a key under HKLM\SOFTWARE and join the language flags that are
 * enabled. Every getter reads again on each access and nothing is cached, so callers need no call
 * order.
 */
using System;
using Microsoft.Win32;

namespace LandeLio
{
    public static class VersionInfo
    {
        /// <summary>
        /// These paths include the hive name because Registry.GetValue expects a full path that
        /// starts with a root key name.
        /// </summary>
        private const string regFullKeySystem = "HKEY_LOCAL_MACHINE\\System";
        private const string regValSerialNumber = "OEMSerialNumber";

        private const string regFullKeyVersions = "HKEY_LOCAL_MACHINE\\System\\Versions";
        private const string regValRevMotherboard = "Print Engine Hardware";
        private const string regValRevMainboard = "Mainboard Revision";
        private const string regValRevDaughterboard = "PE Daughterboard";
        private const string regValRevCPLD = "FPGA Firmware";
        private const string regValVerBootloader = "Bootloader";
        private const string regValVerPrintEngine = "Print Engine Firmware";
        private const string regValVerCore = "Build Revision";

        /// <summary>
        /// Unlike the paths above, these are relative to HKEY_LOCAL_MACHINE because they are passed
        /// to Registry.LocalMachine.OpenSubKey.
        /// </summary>
        public const string regHLKMKeyTelteRexIME = "SOFTWARE\\TelteRex\\IME";
        public const string regHLKMKeyTelteRexFont = "SOFTWARE\\TelteRex\\Font";
        /// <summary>
        /// The labels added to the IME and Font lists are the same text as these value names.
        /// </summary>
        public const string regValSimplifiedChinese = "ZH-CN";
        public const string regValTraditionalChinese = "ZH-TW";
        public const string regValKorean = "KO-KR";
        public const string regValJapanese = "JA-JP";

        private static string GetVersion(string valueName)
        {
            // When the value is absent from the key, the default "?" is returned, so callers show
            // text such as "Revision ?" instead of an empty string.
            return (string)Registry.GetValue(regFullKeyVersions, valueName, "?");
        }

        public static string RPQCustomerName
        {
            get
            {
                return CustomConfig.CustomName;
            }
        }

        public static string RPQControlNumber
        {
            get
            {
                // An empty custom number gives an empty result, so the part number is never shown
                // alone.
                if (CustomConfig.CustomNumber.Length == 0)
                {
                    return "";
                }
                else
                {
                // The two parts are separated by two spaces, so part "P1" and number "42" give "P1
                // 42".
                return CustomConfig.PartNumber + "  " + CustomConfig.CustomNumber;
                }
            }
        }

        public static string ApplicationVersion
        {
            get
            {
                return FormSplash.AppVersion;
            }
        }

        public static string Copyright
        {
            get
            {
                return FormSplash.AppCopyright;
            }
        }

        public static string SerialNumber
        {
            get
            {
                string str = (string)Registry.GetValue(regFullKeySystem, regValSerialNumber, "?");
                // Trailing NUL characters are removed from the stored string, so "SN123\0\0"
                // becomes "SN123".
                return str.TrimEnd(new char[] { '\0' });
            }
        }

        public static string Motherboard
        {
            get
            {
                return "Revision " + GetVersion(regValRevMotherboard);
            }
        }

        public static string Mainboard
        {
            get
            {
                return "Revision " + GetVersion(regValRevMainboard);
            }
        }

        public static string Daughterboard
        {
            get
            {
                return "Revision " + GetVersion(regValRevDaughterboard);
            }
        }

        public static string CPLD
        {
            get
            {
                return "Revision " + GetVersion(regValRevCPLD);
            }
        }

        public static string Bootloader
        {
            get
            {
                return "Version " + GetVersion(regValVerBootloader);
            }
        }

        public static string PrintEngine
        {
            get
            {
                // Unlike the other version properties, this value gets no "Version" or "Revision"
                // prefix.
                return GetVersion(regValVerPrintEngine);
            }
        }

        public static string Core
        {
            get
            {
                return "Build " + GetVersion(regValVerCore);
            }
        }

        public static string IME
        {
            get
            {
                // The key is opened read-only. If the key is missing, the result is an empty
                // string instead of a list.
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(regHLKMKeyTelteRexIME, false);
                if (regkey == null) return string.Empty;
                string str = string.Empty;
                // A language counts only when its value is exactly 1. A missing value falls back
                // to 0 and is left out.
                if ((int)regkey.GetValue(regValSimplifiedChinese, 0) == 1) str += ", ZH-CN";
                if ((int)regkey.GetValue(regValTraditionalChinese, 0) == 1) str += ", ZH-TW";
                if ((int)regkey.GetValue(regValKorean, 0) == 1) str += ", KO-KR";
                if ((int)regkey.GetValue(regValJapanese, 0) == 1) str += ", JA-JP";
                // This drops the leading ", ". For example, with ZH-TW and JA-JP set, ", ZH-TW,
                // JA-JP" becomes "ZH-TW, JA-JP".
                if (str.Length > 0) str = str.Remove(0, 2);
                return str;
            }
        }

        public static string Font
        {
            get
            {
                // This works the same way as IME, but it reads the Font key, so it lists the
                // languages whose font flag is 1.
                RegistryKey regkey = Registry.LocalMachine.OpenSubKey(regHLKMKeyTelteRexFont, false);
                if (regkey == null) return string.Empty;
                string str = string.Empty;
                if ((int)regkey.GetValue(regValSimplifiedChinese, 0) == 1) str += ", ZH-CN";
                if ((int)regkey.GetValue(regValTraditionalChinese, 0) == 1) str += ", ZH-TW";
                if ((int)regkey.GetValue(regValKorean, 0) == 1) str += ", KO-KR";
                if ((int)regkey.GetValue(regValJapanese, 0) == 1) str += ", JA-JP";
                if (str.Length > 0) str = str.Remove(0, 2);
                return str;
            }
        }
    }
}
