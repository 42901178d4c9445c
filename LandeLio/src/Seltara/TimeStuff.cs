namespace Seltara
{
    #region Structures

    #region Time Zone Information

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    struct TIME_ZONE_INFORMATION
    {
        public int Bias;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=32)]
        public string StandardName;
        public SYSTEMTIME StandardDate;
        public int StandardBias;
        [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValTStr, SizeConst=32)]
        public string DaylightName;
        public SYSTEMTIME DaylightDate;
        public int DaylightBias;
    }

    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
    public struct TZREG
    {
        public int Bias;
        public int StandardBias;
        public int DaylightBias;
        public SYSTEMTIME StandardDate;
        public SYSTEMTIME DaylightDate;
    }

    #endregion Time Zone Information

    #endregion Structure
}
