// Stand-in for the device's printer API (NetAPI): its system calls, the label layouts (LNT) stored in the
// printers, and the one or two label printers. What a printer prints, feeds or calibrates is written as text
// to \Windows\Printer1.out or \Windows\Printer2.out. \Windows\NetAPI.ini holds the stand-in's settings:
// PrinterCount (1 or 2) and each printer's print position and contrast; it is written with defaults when missing.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Microsoft.Win32;

namespace NetAPI
{
    public class SystemAPI : IDisposable
    {
        // The device sets its print engines' clocks from the system clock; here there is one clock.
        public void SysSyncClocks() { }

        public void Dispose() { }
    }

    public class ResourcesAPI
    {
        internal static Dictionary<string, string> Layouts = new Dictionary<string, string>();

        public ResourcesAPI(string name) { }

        // 0 when the layout file is read and stored under formatName, 2 (file not found) otherwise.
        public int SaveLNT(string formatName, string lntPath)
        {
            if (!File.Exists(lntPath))
                return 2;
            Layouts[formatName] = File.ReadAllText(lntPath);
            return 0;
        }
    }

    public class PrinterAPI
    {
        public enum PrinterNum { Printer_1, Printer_2 }
        public enum Sensors { Both }
        public enum TestPattern { GrayScale, Checkerboard }

        const string SettingsFile = @"\Windows\NetAPI.ini";
        readonly int number;

        public PrinterAPI(PrinterNum printer)
        {
            number = printer == PrinterNum.Printer_2 ? 2 : 1;
        }

        public int PrinterCount { get { return Setting("PrinterCount", 1) == 2 ? 2 : 1; } }
        public int XPosition { get { return Setting(Key("XPosition"), 0); } set { SetSetting(Key("XPosition"), value); } }
        public int YPosition { get { return Setting(Key("YPosition"), 0); } set { SetSetting(Key("YPosition"), value); } }
        public int Contrast { get { return Setting(Key("Contrast"), 0); } set { SetSetting(Key("Contrast"), value); } }

        // Prints one label: the stored layout with data[0], data[1], ... in place of each ^^^ in turn.
        // 0 when printed, 2 when no layout is stored under that name.
        public int Print(string format, string[] data)
        {
            string layout;
            if (format == null || !ResourcesAPI.Layouts.TryGetValue(format, out layout))
                return 2;
            string[] parts = layout.Split(new string[] { "^^^" }, StringSplitOptions.None);
            StringBuilder label = new StringBuilder(parts[0]);
            for (int i = 1; i < parts.Length; i++)
                label.Append(data != null && i <= data.Length ? data[i - 1] : "").Append(parts[i]);
            Output("label " + format, label.ToString());
            return 0;
        }

        public int Feed()
        {
            Output("feed", "");
            return 0;
        }

        public int CalibrateSupply()
        {
            Output("supply calibration", "calibrated");
            return 0;
        }

        public int PrintTestPattern(TestPattern pattern)
        {
            StringBuilder rows = new StringBuilder();
            for (int row = 0; row < 4; row++)
            {
                for (int col = 0; col < 32; col++)
                    rows.Append(pattern == TestPattern.GrayScale ? " .:-=+*#%@"[col * 10 / 32] : ((row + col / 4) % 2 == 0 ? '#' : ' '));
                rows.AppendLine();
            }
            Output(pattern == TestPattern.GrayScale ? "gray scale" : "checkerboard", rows.ToString());
            return 0;
        }

        // Sensor calibration: the result (0 = ok) goes where the device puts it, HKLM\Software\State\Printer[2].
        public int Calibrate(Sensors sensors)
        {
            Output("sensor calibration", "calibrated");
            Registry.SetValue(@"HKEY_LOCAL_MACHINE\Software\State\" + (number == 1 ? "Printer" : "Printer2"), "CalibrationStatus", 0);
            return 0;
        }

        void Output(string what, string text)
        {
            if (text.Length > 0 && !text.EndsWith("\n"))
                text += Environment.NewLine;
            Directory.CreateDirectory(@"\Windows");
            File.AppendAllText(@"\Windows\Printer" + number + ".out", string.Format("---- printer {0}: {1} (X {2}, Y {3}, contrast {4}) ----{5}{6}",
                number, what, XPosition, YPosition, Contrast, Environment.NewLine, text));
        }

        string Key(string name)
        {
            return "Printer" + number + "." + name;
        }

        static Dictionary<string, int> ReadSettings()
        {
            Dictionary<string, int> settings = new Dictionary<string, int>();
            settings["PrinterCount"] = 1;
            foreach (string printer in new string[] { "Printer1.", "Printer2." })
                foreach (string name in new string[] { "XPosition", "YPosition", "Contrast" })
                    settings[printer + name] = 0;
            if (!File.Exists(SettingsFile))
                WriteSettings(settings);
            foreach (string line in File.ReadAllLines(SettingsFile))
            {
                string[] pair = line.Split('=');
                int value;
                if (pair.Length == 2 && int.TryParse(pair[1].Trim(), out value))
                    settings[pair[0].Trim()] = value;
            }
            return settings;
        }

        static void WriteSettings(Dictionary<string, int> settings)
        {
            Directory.CreateDirectory(@"\Windows");
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, int> setting in settings)
                text.AppendLine(setting.Key + "=" + setting.Value);
            File.WriteAllText(SettingsFile, text.ToString());
        }

        static int Setting(string key, int def)
        {
            int value;
            return ReadSettings().TryGetValue(key, out value) ? value : def;
        }

        static void SetSetting(string key, int value)
        {
            Dictionary<string, int> settings = ReadSettings();
            settings[key] = value;
            WriteSettings(settings);
        }
    }
}
