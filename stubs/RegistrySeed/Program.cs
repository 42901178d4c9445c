// Stand-in for the Windows CE device's registry contents: seeds Mono's registry (HKLM in
// /etc/mono/registry or MONO_REGISTRY_PATH, HKCU in ~/.mono/registry) with the keys and values
// LandeLio reads, each only where it is missing. Run it under mono before starting the programs.
using System;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using Microsoft.Win32;

namespace RegistrySeed
{
    class Program
    {
        static int seeded;

        static void Seed(RegistryKey root, string path, string name, object value, RegistryValueKind kind)
        {
            using (RegistryKey key = root.CreateSubKey(path))
            {
                if (key.GetValue(name) == null)
                {
                    key.SetValue(name, value, kind);
                    seeded++;
                }
            }
        }

        static void Text(string path, string name, string value)
        {
            Seed(Registry.LocalMachine, path, name, value, RegistryValueKind.String);
        }

        static void Dword(string path, string name, int value)
        {
            Seed(Registry.LocalMachine, path, name, value, RegistryValueKind.DWord);
        }

        static void Zone(string key, string display, string std, string dlt, int bias, int dltBias, short[] stdDate, short[] dltDate)
        {
            // TZI is TimeStuff.cs's TZREG: Bias, StandardBias, DaylightBias, then two SYSTEMTIMEs.
            MemoryStream tzi = new MemoryStream();
            BinaryWriter w = new BinaryWriter(tzi);
            w.Write(bias);
            w.Write(0);
            w.Write(dltBias);
            foreach (short s in stdDate.Concat(dltDate))
            {
                w.Write(s);
            }
            string path = @"Time Zones\" + key;
            Text(path, "Display", display);
            Text(path, "Std", std);
            Text(path, "Dlt", dlt);
            Seed(Registry.LocalMachine, path, "TZI", tzi.ToArray(), RegistryValueKind.Binary);
        }

        // A SYSTEMTIME rule: month, day of week (0 = Sunday), week of the month (5 = last), hour.
        static short[] Rule(short month, short dayOfWeek, short week, short hour)
        {
            return new short[] { 0, month, dayOfWeek, week, hour, 0, 0, 0 };
        }

        static void Main(string[] args)
        {
            Text(@"System\Versions", "Build Revision", "8844");
            Text(@"System\Versions", "Build Date", "2014-01-01");
            Text(@"System\Versions", "Print Engine Hardware", "A");
            Text(@"System\Versions", "Mainboard Revision", "A");
            Text(@"System\Versions", "PE Daughterboard", "A");
            Text(@"System\Versions", "FPGA Firmware", "1.0");
            Text(@"System\Versions", "Bootloader", "1.0");
            Text(@"System\Versions", "Print Engine Firmware", "1.0");
            Text(@"System", "OEMSerialNumber", "00000001");

            short[] none = new short[8];
            Zone("UTC", "(UTC) Coordinated Universal Time", "Coordinated Universal Time", "Coordinated Universal Time", 0, 0, none, none);
            Zone("GMT Standard Time", "(UTC) Dublin, Edinburgh, Lisbon, London", "GMT Standard Time", "GMT Daylight Time", 0, -60, Rule(10, 0, 5, 2), Rule(3, 0, 5, 1));
            Zone("W. Europe Standard Time", "(UTC+01:00) Amsterdam, Berlin, Rome, Vienna", "W. Europe Standard Time", "W. Europe Daylight Time", -60, -60, Rule(10, 0, 5, 3), Rule(3, 0, 5, 2));
            Zone("Eastern Standard Time", "(UTC-05:00) Eastern Time (US & Canada)", "Eastern Standard Time", "Eastern Daylight Time", 300, -60, Rule(11, 0, 1, 2), Rule(3, 0, 2, 2));
            Zone("Central Standard Time", "(UTC-06:00) Central Time (US & Canada)", "Central Standard Time", "Central Daylight Time", 360, -60, Rule(11, 0, 1, 2), Rule(3, 0, 2, 2));
            Zone("Mountain Standard Time", "(UTC-07:00) Mountain Time (US & Canada)", "Mountain Standard Time", "Mountain Daylight Time", 420, -60, Rule(11, 0, 1, 2), Rule(3, 0, 2, 2));
            Zone("Pacific Standard Time", "(UTC-08:00) Pacific Time (US & Canada)", "Pacific Standard Time", "Pacific Daylight Time", 480, -60, Rule(11, 0, 1, 2), Rule(3, 0, 2, 2));
            Dword(@"Software\Microsoft\Clock", "AutoDST", 1);

            Dword(@"Services\TIMESVC", "AutoUpdate", 0);
            Dword(@"Services\TIMESVC", "refresh", 7200000);
            Seed(Registry.LocalMachine, @"Services\TIMESVC", "server", new string[0], RegistryValueKind.MultiString);

            // The adapter NetInfo reports: the first one that is up and not the loopback.
            NetworkInterface adapter = NetworkInterface.GetAllNetworkInterfaces().FirstOrDefault(
                n => n.NetworkInterfaceType != NetworkInterfaceType.Loopback && n.OperationalStatus == OperationalStatus.Up);
            if (adapter != null)
            {
                string tcpip = @"Comm\" + adapter.Name + @"\Parms\TcpIp";
                Dword(tcpip, "EnableDHCP", 0);
                foreach (string name in new string[] { "IpAddress", "Subnetmask", "DefaultGateway" })
                {
                    Seed(Registry.LocalMachine, tcpip, name, new string[] { "0.0.0.0" }, RegistryValueKind.MultiString);
                }
            }

            // The FTP server as FMFTPConfig.SetupRegistry sets it, so a normal start requests no restart.
            Dword(@"COMM\FTPD", "IsEnabled", 1);
            Dword(@"COMM\FTPD", "UseAuthentication", 0);
            Dword(@"COMM\FTPD", "AllowAnonymous", 1);
            Dword(@"COMM\FTPD", "AllowAnonymousUpload", 1);
            Text(@"COMM\FTPD", "DefaultDir", @"\Application Data\");

            Seed(Registry.CurrentUser, @"ControlPanel\BackLight", "ActivePercent", 100, RegistryValueKind.DWord);

            foreach (string lang in new string[] { "ZH-CN", "ZH-TW", "KO-KR", "JA-JP" })
            {
                Dword(@"SOFTWARE\TelteRex\Font", lang, 0);
                Dword(@"SOFTWARE\TelteRex\IME", lang, 0);
            }
            // Font linking as FormLanguageSettings finds it when nothing needs changing (no FontLink value).
            Dword(@"System\GDI", "FontLinkMethods", 1);
            foreach (string font in new string[] { "Arial", "Courier New", "Symbol", "Tahoma", "Times New Roman" })
            {
                Text(@"SOFTWARE\Microsoft\FontLink\SystemLink", font, "");
            }

            Dword(@"Software\State\Printer", "CalibrationStatus", 0);
            Dword(@"Software\State\Printer2", "CalibrationStatus", 0);

            Console.WriteLine("RegistrySeed: {0} values seeded", seeded);
        }
    }
}
