/*
 * Keeps the user settings in static fields loaded from an INI file and writes edits back to it.
 * Every public property calls Init first; its first run opens the file and loads every value, and
 * later reads return the cached fields. A setter changes the field and the INIFile object only
 * when the new value differs, then raises a dirty flag that WriteChanges checks before calling
 * Flush. For several settings CustomConfig decides: when its matching Prompt flag is off, the
 * CustomConfig default is used and the file is not read for that key. The format helpers turn the
 * stored date and time choices into .NET custom DateTime patterns.
 */
using System;
using System.Windows.Forms;

namespace LandeLio
{
    public static class UserSettings
    {
        // INI file sections
        private const string sectionSystemGenerated = "SystemGenerated";
        // INI file keys in the "SystemGenerated" section
        private const string keyPartNumberLastBoot = "PartNumberLastBoot";
        private const string keyUserSelectedPrinter = "UserSelectedPrinter";
        private const string keyUseFirstPrinter = "UseFirstPrinter";
        private const string keySetupWizardExecuted = "SetupWizardExecuted";
        private const string keyShowAdminPassword = "ShowAdminPassword";

        /// <summary>
        /// Passed as the third argument to GetValue when Init loads the SystemGenerated keys.
        /// </summary>
        private const string defPartNumberLastBoot = "??????";
        private const int defUserSelectedPrinter = 1;
        private const int defUseFirstPrinter = 1;
        private const bool defSetupWizardExecuted = false;
        private const bool defShowAdminPassword  = false;

        // INI file sections
        private const string sectionSettings = "Settings";

        // INI file keys in the "Settings" section (write to file!)
        public const string keyEmployeeLogin = "EmployeeLogin";
        public const string keyAllowExpirationOverride = "AllowExpirationOverride";
        public const string keyUseEndOfDayExpiration = "UseEndOfDayExpiration";
        public const string keyPrintEndOfDayText = "PrintEndOfDayText";

        public const int defEmployeeLogin = 1;  // 0 = No login, 1 = Simple login, 2 = Password login
        public const bool defAllowExpirationOverride = false;
        public const bool defUseEndOfDayExpiration = false;
        public const bool defPrintEndOfDayText = true;
    
        // INI file sections
        private const string sectionLanguage = "Language";

        // INI file keys in the "Language" section (write to file!)
        public const string keyAlternateButtonNames = "AlternateButtonNames";
        public const string keySystemLanguage = "SystemLanguage";
        public const string keyAlternateSystemLanguage = "AlternateSystemLanguage";

        public const bool defAlternateButtonNames = false;
        public const string defSystemLanguage = "English";
        public const string defAlternateSystemLanguage = "English";

        /// <summary>
        /// Set before loading begins, so Init's body runs once, until ResetClass clears this flag.
        /// </summary>
        private static bool classInitialized = false;
        /// <summary>
        /// Set by any setter that changes a value; only WriteChanges clears it, after calling
        /// Flush.
        /// </summary>
        private static bool settingsChanged = false;

        private static string appDataFolder =
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
        /// <summary>
        /// A static field initializer, so the path is read from FormMain once, when this type is
        /// first used.
        /// </summary>
        private static string iniFile = FormMain.UserSettingsFile;
        /// <summary>
        /// Built anew by each run of Init; every setter writes through this object.
        /// </summary>
        private static INIFile settings;

        // Execution status settings
        private static string settingPartNumberLastBoot;
        private static int settingUserSelectedPrinter;
        private static int settingUseFirstPrinter;
        private static bool settingSetupWizardExecuted;
        private static bool settingShowAdminPassword;

        // Time and date formatting settings
        public enum TimeSeparatorType { Colon = 0, Period, Comma, Blank };
        public enum DateSeparatorType { Slash = 0, Hyphen, Period, Comma, Blank };

        private static bool setting24HourClock;

        /// <summary>
        /// Holds the pattern text itself, such as "DD/MM/YY", which DateFormatString matches.
        /// </summary>
        private static string settingDateFormat;	// (Default) Month/Day/Year
        /// <summary>
        /// Holds the DateSeparatorType code 0 to 4, not the character.
        /// </summary>
        private static int settingDateSeparator;	// (Default) Slash
        /// <summary>
        /// Holds the TimeSeparatorType code 0 to 3, not the character.
        /// </summary>
        private static int settingTimeSeparator;	// (Default) Colon

        // General system settings
        public enum LoginType { None = 0, Simple, Password }

        /// <summary>
        /// Holds 0, 1 or 2 as mapped by EmployeeLogin; any other number reads back as None.
        /// </summary>
        private static int settingEmployeeLogin;
        private static bool settingAllowExpirationOverride;
        private static bool settingUseEndOfDayExpiration;
        private static bool settingPrintEndOfDayText;
        private static int settingEditModeTimeout;
        private static string settingManagerPassword;

        // Language settings
        private static bool settingAlternateButtonNames;
        private static string settingSystemLanguage;
        private static string settingAlternateSystemLanguage;

        /// <summary>
        /// Selects whether TimeFormatString includes seconds.
        /// </summary>
        public enum TFSMode { WithSeconds = 0, WithoutSeconds };

        // Initialize class
        private static void Init()
        {
            if (classInitialized) return;
            
            classInitialized = true;
            // A fresh INIFile for each run, so after ResetClass every value is read from the file
            // again.
            settings = new INIFile(iniFile);

            // Execution status
            settingPartNumberLastBoot = settings.GetValue(sectionSystemGenerated,
                keyPartNumberLastBoot, defPartNumberLastBoot);
            settingUserSelectedPrinter = settings.GetValue(sectionSystemGenerated,
                keyUserSelectedPrinter, defUserSelectedPrinter);
            settingUseFirstPrinter = settings.GetValue(sectionSystemGenerated,
                keyUseFirstPrinter, defUseFirstPrinter);
            settingSetupWizardExecuted = settings.GetValue(sectionSystemGenerated,
                keySetupWizardExecuted, defSetupWizardExecuted);
            settingShowAdminPassword = settings.GetValue(sectionSystemGenerated,
                keyShowAdminPassword, defShowAdminPassword);

            // Time and date values
            settingDateFormat = settings.GetValue("TimeDate", "DateFormat", "MM/DD/YY");
            setting24HourClock = settings.GetValue("TimeDate", "24HourClock", false);
            settingTimeSeparator = settings.GetValue("TimeDate", "TimeSeparator", 0);
            settingDateSeparator = settings.GetValue("TimeDate", "DateSeparator", 0);

            // General settings
            if (!CustomConfig.PromptEmployeeLogin)
            {
                settingEmployeeLogin = CustomConfig.DefEmployeeLogin;
            }
            else
            {
                settingEmployeeLogin = settings.GetValue(sectionSettings,
                    keyEmployeeLogin, CustomConfig.DefEmployeeLogin);
            }

            if (!CustomConfig.PromptAllowExpirationOverride)
            {
                settingAllowExpirationOverride = CustomConfig.DefAllowExpirationOverride;
            }
            else
            {
                settingAllowExpirationOverride = settings.GetValue(sectionSettings,
                    keyAllowExpirationOverride, CustomConfig.DefAllowExpirationOverride);
            }

            // Use End-of-Day Expiration override
            if (!CustomConfig.PromptUseEndOfDayExpiration)
            {
                settingUseEndOfDayExpiration = CustomConfig.DefUseEndOfDayExpiration;
            }
            else
            {
                settingUseEndOfDayExpiration = settings.GetValue(sectionSettings,
                    keyUseEndOfDayExpiration, CustomConfig.DefUseEndOfDayExpiration);
            }

            // Print End-of-Day Text override
            if (!CustomConfig.PromptPrintEndOfDayText)
            {
                settingPrintEndOfDayText = CustomConfig.DefPrintEndOfDayText;
            }
            else
            {
                settingPrintEndOfDayText = settings.GetValue(sectionSettings,
                    keyPrintEndOfDayText, CustomConfig.DefPrintEndOfDayText);
            }

            // Timeout values
            settingEditModeTimeout = settings.GetValue("Timeouts", "EditMode",
                CustomConfig.EditDefTimeout);

            // Manager's password
            settingManagerPassword = settings.GetValue("Manager", "Password", "1234");

            // Language settings - Button Names
            if (!CustomConfig.PromptAlternateButtonNames)
            {
                settingAlternateButtonNames = CustomConfig.DefAlternateButtonNames;
            }
            else
            {
                settingAlternateButtonNames = settings.GetValue(sectionLanguage,
                    keyAlternateButtonNames, CustomConfig.DefAlternateButtonNames);
            }

            // Language settings - System Language
            if (!CustomConfig.PromptSystemLanguage)
            {
                settingSystemLanguage = CustomConfig.DefSystemLanguage;
            }
            else
            {
                settingSystemLanguage = settings.GetValue(sectionLanguage,
                    keySystemLanguage, CustomConfig.DefSystemLanguage);
            }

            // Language settings - Alternate System Language
            if (!CustomConfig.PromptAlternateSystemLanguage)
            {
                settingAlternateSystemLanguage = CustomConfig.DefAlternateSystemLanguage;
            }
            else
            {
                settingAlternateSystemLanguage = settings.GetValue(sectionLanguage,
                    keyAlternateSystemLanguage, CustomConfig.DefAlternateSystemLanguage);
            }
        }

        /// <summary>
        /// Every property below follows the same pattern. Init runs first, then the cached field is
        /// read. A set with a different value updates the field and the INIFile and marks the
        /// settings changed; only WriteChanges calls Flush.
        /// </summary>
        public static string PartNumberLastBoot
        {
            get
            {
                Init();
                return settingPartNumberLastBoot;
            }
            set
            {
                Init();
                // Strings compare by value here, so assigning the same text again does not mark
                // the settings changed.
                if (value != settingPartNumberLastBoot)
                {
                    settingPartNumberLastBoot = value;
                    settings.SetValue(sectionSystemGenerated,
                        keyPartNumberLastBoot, settingPartNumberLastBoot);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Any int is accepted and stored as given.
        /// </summary>
        public static int UserSelectedPrinter
        {
            get
            {
                Init();
                return settingUserSelectedPrinter;
            }
            set
            {
                Init();
                if (value != settingUserSelectedPrinter)
                {
                    settingUserSelectedPrinter = value;
                    settings.SetValue(sectionSystemGenerated,
                        keyUserSelectedPrinter, settingUserSelectedPrinter);
                    settingsChanged = true;
                }
            }
        }

        public static int UseFirstPrinter
        {
            get
            {
                Init();
                return settingUseFirstPrinter;
            }
            set
            {
                Init();
                if (value != settingUseFirstPrinter)
                {
                    settingUseFirstPrinter = value;
                    settings.SetValue(sectionSystemGenerated,
                        keyUseFirstPrinter, settingUseFirstPrinter);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Stored in the SystemGenerated section like the printer values.
        /// </summary>
        public static bool SetupWizardExecuted 
        {
            get
            {
                Init();
                return settingSetupWizardExecuted;
            }
            set
            {
                Init();
                if (value != settingSetupWizardExecuted)
                {
                    settingSetupWizardExecuted = value;
                    settings.SetValue(sectionSystemGenerated,
                        keySetupWizardExecuted, settingSetupWizardExecuted);
                    settingsChanged = true;
                }
            }
        }

        public static bool ShowAdminPassword 
        {
            get
            {
                Init();
                return settingShowAdminPassword;
            }
            set
            {
                Init();
                if (value != settingShowAdminPassword)
                {
                    settingShowAdminPassword = value;
                    settings.SetValue(sectionSystemGenerated,
                        keyShowAdminPassword, settingShowAdminPassword);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Any text is accepted; DateFormatString treats text it doesn't recognize as MM/DD/YY.
        /// </summary>
        public static string DateFormat
        {
            get
            {
                Init();
                return settingDateFormat;
            }
            set
            {
                Init();
                if (value != settingDateFormat)
                {
                    settingDateFormat = value;
                    settings.SetValue("TimeDate", "DateFormat", settingDateFormat);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Read by TimeFormatString to choose between the HH and h patterns.
        /// </summary>
        public static bool Use24HourClock
        {
            get
            {
                Init();
                return setting24HourClock;
            }
            set
            {
                Init();
                if (value != setting24HourClock)
                {
                    setting24HourClock = value;
                    settings.SetValue("TimeDate", "24HourClock", setting24HourClock);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// A stored code outside 1 to 3 reads as Colon, e.g. 9 in the file gives Colon.
        /// </summary>
        public static TimeSeparatorType TimeSeparator 
        {
            get
            {
                Init();
                switch (settingTimeSeparator)
                {
                    case 1:		return TimeSeparatorType.Period;
                    case 2:		return TimeSeparatorType.Comma;
                    case 3:		return TimeSeparatorType.Blank;
                    default:	return TimeSeparatorType.Colon;
                }
            }
            set
            {
                Init();
                int timeSep;

                // The enum is mapped case by case, so an undefined value such as
                // (TimeSeparatorType)7 is stored as 0, Colon.
                switch (value)
                {
                    case TimeSeparatorType.Period:	timeSep = 1; break;
                    case TimeSeparatorType.Comma:	timeSep = 2; break;
                    case TimeSeparatorType.Blank:	timeSep = 3; break;
                    default:		                timeSep = 0; break;
                }
                // The mapped int is compared with the stored code, so a stored 9 that reads as
                // Colon is replaced by 0 when set to Colon.
                if (timeSep != settingTimeSeparator)
				{
                    settingTimeSeparator = timeSep;
                    settings.SetValue("TimeDate", "TimeSeparator", settingTimeSeparator);
                    settingsChanged = true;
                }
            }
        }

        public static DateSeparatorType DateSeparator
        {
            get
            {
                Init();
                // A stored code outside 1 to 4 reads as Slash.
                switch (settingDateSeparator)
                {
                    case 1:		return DateSeparatorType.Hyphen;
                    case 2:		return DateSeparatorType.Period;
                    case 3:		return DateSeparatorType.Comma;
                    case 4:		return DateSeparatorType.Blank;
                    default:	return DateSeparatorType.Slash;
                }
            }
            set
            {
                Init();
                int dateSep;

                // As with TimeSeparator, an undefined enum value is stored as 0, Slash.
                switch (value)
                {
                    case DateSeparatorType.Hyphen:	dateSep = 1; break;
                    case DateSeparatorType.Period:	dateSep = 2; break;
                    case DateSeparatorType.Comma:	dateSep = 3; break;
                    case DateSeparatorType.Blank:	dateSep = 4; break;
                    default:		                dateSep = 0; break;
                }
                if (dateSep != settingDateSeparator)
				{
                    settingDateSeparator = dateSep;
                    settings.SetValue("TimeDate", "DateSeparator", settingDateSeparator);
                    settingsChanged = true;
                }
            }
        }

        // General system settings
        public static LoginType EmployeeLogin
        {
            get
            {
                Init();
                // Codes 1 and 2 map to Simple and Password; 0 or any other number gives None.
                switch (settingEmployeeLogin)
                {
                    case 1:	    return LoginType.Simple;
                    case 2:     return LoginType.Password;
                    default:	return LoginType.None;
                }
            }
            set
            {
                Init();
                int empLogin;

                switch (value)
                {
                    case LoginType.Simple:		    empLogin = 1; break;
                    case LoginType.Password:	    empLogin = 2; break;
                    default:		                empLogin = 0; break;
                }
                // Setting the same login type again leaves the file and the changed flag
                // untouched.
                if (empLogin != settingEmployeeLogin)
				{
                    settingEmployeeLogin = empLogin;
                    settings.SetValue(sectionSettings, keyEmployeeLogin, settingEmployeeLogin);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Loaded under the same CustomConfig Prompt rule as EmployeeLogin.
        /// </summary>
        public static bool AllowExpirationOverride
        {
            get
            {
                Init();
                return settingAllowExpirationOverride;
            }
            set
            {
                Init();
                if (value != settingAllowExpirationOverride)
                {
                    settingAllowExpirationOverride = value;
                    settings.SetValue(sectionSettings,
                       keyAllowExpirationOverride, settingAllowExpirationOverride);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Loaded under the same CustomConfig Prompt rule as EmployeeLogin.
        /// </summary>
        public static bool UseEndOfDayExpiration
        {
            get
            {
                Init();
                return settingUseEndOfDayExpiration;
            }
            set
            {
                Init();
                if (value != settingUseEndOfDayExpiration)
                {
                    settingUseEndOfDayExpiration = value;
                    settings.SetValue(sectionSettings,
                       keyUseEndOfDayExpiration, settingUseEndOfDayExpiration);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Loaded under the same CustomConfig Prompt rule as EmployeeLogin.
        /// </summary>
        public static bool PrintEndOfDayText
        {
            get
            {
                Init();
                return settingPrintEndOfDayText;
            }
            set
            {
                Init();
                if (value != settingPrintEndOfDayText)
                {
                    settingPrintEndOfDayText = value;
                    settings.SetValue(sectionSettings,
                       keyPrintEndOfDayText, settingPrintEndOfDayText);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Stored in the Timeouts section under the key EditMode.
        /// </summary>
        public static int EditModeTimeout
        {
            get
            {
                Init();
                return settingEditModeTimeout;
            }
            set
            {
                Init();
                if (value != settingEditModeTimeout)
                {
                    settingEditModeTimeout = value;
                    settings.SetValue("Timeouts", "EditMode", settingEditModeTimeout);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Stored as text in the Manager section under the key Password.
        /// </summary>
        public static string ManagerPassword
        {
            get
            {
                Init();
                return settingManagerPassword;
            }
            set
            {
                Init();
                if (value != settingManagerPassword)
                {
                    settingManagerPassword = value;
                    settings.SetValue("Manager", "Password", settingManagerPassword);
                    settingsChanged = true;
                }
            }
        }

        // Language settings
        public static bool AlternateButtonNames
        {
            // Loaded under the CustomConfig Prompt rule for language settings.
            get
            {
                Init();
                return settingAlternateButtonNames;
            }
            set
            {
                Init();
                if (value != settingAlternateButtonNames)
                {
                    settingAlternateButtonNames = value;
                    settings.SetValue(sectionLanguage,
                       keyAlternateButtonNames, settingAlternateButtonNames);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Loaded under the CustomConfig Prompt rule for language settings.
        /// </summary>
        public static string SystemLanguage
        {
            get
            {
                Init();
                return settingSystemLanguage;
            }
            set
            {
                Init();
                if (value != settingSystemLanguage)
                {
                    settingSystemLanguage = value;
                    settings.SetValue(sectionLanguage,
                       keySystemLanguage, settingSystemLanguage);
                    settingsChanged = true;
                }
            }
        }

        /// <summary>
        /// Loaded under the CustomConfig Prompt rule for language settings.
        /// </summary>
        public static string AlternateSystemLanguage
        {
            get
            {
                Init();
                return settingAlternateSystemLanguage;
            }
            set
            {
                Init();
                if (value != settingAlternateSystemLanguage)
                {
                    settingAlternateSystemLanguage = value;
                    settings.SetValue(sectionLanguage,
                       keyAlternateSystemLanguage, settingAlternateSystemLanguage);
                    settingsChanged = true;
                }
            }
        }

        // Write any changes to the file itself
        public static void WriteChanges()
        {
            // Flush is called only if a setter changed a value since the last write.
            if (settingsChanged)
            {
                settings.Flush();
                settingsChanged = false;
            }
        }

        /// <summary>
        /// Only clears the flag; the cached fields keep their values until the next property or
        /// format call runs Init again. That run then builds a new INIFile and reloads every field,
        /// while settingsChanged is left as it is.
        /// </summary>
        public static void ResetClass()
        {
            classInitialized = false;
        }

        // Time and date methods for formatting with current settings
        public static char TimeSeparatorChar()
        {
            // Char equivalents of TimeSeparatorType enumerations
            switch (settingTimeSeparator)
            {
                // Reads the field without calling Init; the format helpers here run Init before
                // calling this. Codes 1 to 3 give '.', ',' and ' ', and anything else gives ':'.
                case 1:		return '.';
                case 2:		return ',';
                case 3:		return ' ';
                default:	return ':';
            }
        }

        private static char DateSeparatorChar()
        {
            // Char equivalents of DateSeparatorType enumerations
            switch (settingDateSeparator)
            {
                // Codes 1 to 4 give '-', '.', ',' and ' ', and anything else gives '/'.
                case 1:		return '-';
                case 2:		return '.';
                case 3:		return ',';
                case 4:		return ' ';
                default:	return '/';
            }
        }

        /// <summary>
        /// Builds a .NET custom date pattern, where MM is the month, dd the day and yy a two-digit
        /// year. E.g. DateFormat "DD/MM/YY" with separator code 2 gives "dd.MM.yy".
        /// </summary>
        public static string DateFormatString()
        {
            Init();
            char x = DateSeparatorChar();
            switch (settingDateFormat)
            {
                // The stored text always uses '/', whatever the separator setting; only x changes
                // the output. Unknown text falls to this month-first pattern.
                case "MM/DD/YY":
                default:
                    return "MM" + x + "dd" + x + "yy";
                case "DD/MM/YY":
                    return "dd" + x + "MM" + x + "yy";
                case "YY/MM/DD":
                    return "yy" + x + "MM" + x + "dd";
                case "YY/DD/MM":
                    return "yy" + x + "dd" + x + "MM";
            }
        }

        /// <summary>
        /// HH is the 24-hour hour, h the 12-hour hour without a leading zero, mm the minutes and tt
        /// the AM/PM designator. E.g. a 24-hour clock with separator Period and WithoutSeconds
        /// gives "HH.mm".
        /// </summary>
        public static string TimeFormatString(TFSMode mode)
        {
            Init();
            char x = TimeSeparatorChar();
            if (setting24HourClock)
            {
                if (mode == TFSMode.WithSeconds)
				{
                    return "HH" + x + "mm" + x + "ss";  // e.g. 18:00:00
				}
                return "HH" + x + "mm";					// e.g. 18:00
            }
            else
            {
                if (mode == TFSMode.WithSeconds)
				{
                    return "h" + x + "mm" + x + "ss tt" ;  // e.g. 6:00:00 PM
				}
                return "h" + x + "mm tt";					// e.g. 6:00 PM
            }
        }

        /// <summary>
        /// Time, two spaces, then date, e.g. "HH:mm  MM/dd/yy" on a 24-hour clock with the default
        /// separators.
        /// </summary>
        public static string TimeDateFormatString(TFSMode mode)
        {
            Init();
            return TimeFormatString(mode) + "  " + DateFormatString();
        }

        /// <summary>
        /// The same pieces in the other order, e.g. "MM/dd/yy  h:mm tt" on a 12-hour clock without
        /// seconds.
        /// </summary>
        public static string DateTimeFormatString(TFSMode mode)
        {
            Init();
            return DateFormatString() + "  " + TimeFormatString(mode);
        }
    }
}
