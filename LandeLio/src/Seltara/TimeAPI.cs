using System;
using System.Runtime.InteropServices;
using Microsoft.Win32;

namespace Seltara
{
    [StructLayout(LayoutKind.Sequential)]
    public struct SYSTEMTIME
    {
        public short wYear;
        public short wMonth;
        public short wDayOfWeek;
        public short wDay;
        public short wHour;
        public short wMinute;
        public short wSecond;
        public short wMilliseconds;
    }

    /// <summary>
    /// The device's clock and time zone, through coredll's time calls.
    /// </summary>
    public static class TimeAPI
    {
        [DllImport("coredll.dll")]
        public static extern void GetSystemTime(out SYSTEMTIME st);
        [DllImport("coredll.dll")]
        public static extern bool SetSystemTime(ref SYSTEMTIME st);
        [DllImport("coredll.dll")]
        static extern void GetLocalTime(out SYSTEMTIME st);
        [DllImport("coredll.dll")]
        public static extern bool SetLocalTime(ref SYSTEMTIME st);
        /// <summary>
        /// Returns 0 when the zone has no daylight time, 1 in standard time, 2 in daylight time.
        /// </summary>
        [DllImport("coredll.dll")]
        internal static extern uint GetTimeZoneInformation(out TIME_ZONE_INFORMATION tzi);
        /// <summary>
        /// Returns 0 on failure.
        /// </summary>
        [DllImport("coredll.dll")]
        internal static extern int SetTimeZoneInformation(ref TIME_ZONE_INFORMATION tzi);

        private const string RegKey_TimeZones = @"Time Zones";
        private const string RegKey_TimeSvc = @"Services\TIMESVC";
        private const string RegVal_Refresh = "refresh";

        /// <summary>
        /// The device's local time.
        /// </summary>
        public static DateTime Now
        {
            get
            {
                SYSTEMTIME st;
                GetLocalTime(out st);
                return new DateTime(st.wYear, st.wMonth, st.wDay, st.wHour, st.wMinute, st.wSecond, st.wMilliseconds);
            }
        }

        /// <summary>
        /// The current zone's daylight bias in minutes, Windows style: -60 where daylight time is
        /// an hour ahead.
        /// </summary>
        public static int DSTBias
        {
            get
            {
                TIME_ZONE_INFORMATION tzi;
                GetTimeZoneInformation(out tzi);
                return tzi.DaylightBias;
            }
        }

        /// <summary>
        /// A custom zone set on the device is missing from HKLM\Time Zones, so the time zone screen
        /// cannot show it. It is added there under its standard name, with the values that screen
        /// reads (Display, Std, Dlt and the TZI block).
        /// </summary>
        public static void FixTimeZone()
        {
            TIME_ZONE_INFORMATION tzi;
            GetTimeZoneInformation(out tzi);
            if (string.IsNullOrEmpty(tzi.StandardName))
            {
                return;
            }

            RegistryKey zones = Registry.LocalMachine.CreateSubKey(RegKey_TimeZones);
            foreach (string name in zones.GetSubKeyNames())
            {
                RegistryKey zone = zones.OpenSubKey(name);
                bool found = tzi.StandardName == (string)zone.GetValue("Std");
                zone.Close();
                if (found)
                {
                    zones.Close();
                    return;
                }
            }

            TZREG reg = new TZREG();
            reg.Bias = tzi.Bias;
            reg.StandardBias = tzi.StandardBias;
            reg.DaylightBias = tzi.DaylightBias;
            reg.StandardDate = tzi.StandardDate;
            reg.DaylightDate = tzi.DaylightDate;
            byte[] tziBytes = new byte[Marshal.SizeOf(typeof(TZREG))];
            GCHandle pin = GCHandle.Alloc(tziBytes, GCHandleType.Pinned);
            Marshal.StructureToPtr(reg, pin.AddrOfPinnedObject(), false);
            pin.Free();

            RegistryKey custom = zones.CreateSubKey(tzi.StandardName);
            custom.SetValue("Display", tzi.StandardName);
            custom.SetValue("Std", tzi.StandardName);
            custom.SetValue("Dlt", tzi.DaylightName);
            custom.SetValue("TZI", tziBytes);
            custom.Close();
            zones.Close();
        }

        /// <summary>
        /// A missing or zero network time refresh makes the time service fall back to a long
        /// internal interval, and one under 5 minutes is refused by the network time screen. These
        /// become 2 hours and 5 minutes, as that screen shows and saves them. True when a value was
        /// written.
        /// </summary>
        public static bool FixNTPRefresh()
        {
            RegistryKey timeSvc = Registry.LocalMachine.OpenSubKey(RegKey_TimeSvc, true);
            if (timeSvc == null)
            {
                return false;
            }

            int refresh = (int)timeSvc.GetValue(RegVal_Refresh, 0);
            bool changed = refresh < 300000;
            if (changed)
            {
                timeSvc.SetValue(RegVal_Refresh, refresh == 0 ? 7200000 : 300000);
            }
            timeSvc.Close();
            return changed;
        }
    }
}
