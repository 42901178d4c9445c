/*
 * Loads user-interface strings for a primary and an alternate language from .lng files in the
 * Prompts folder under FormMain.ConfigFolder, and hands them out by numeric ID. InitClass scans
 * that folder and fills languageDictionary, which maps a display name to a file name; LoadLanguage
 * and FontName look names up there, and without it every name falls back to en-us.lng or Tahoma.
 * LoadLanguage parses "ID,text" lines into the dictionary for one selector. Get reads that
 * dictionary first, then scans en-us.lng line by line, and finally builds a "String n"
 * placeholder. Registry values under SOFTWARE\TelteRex decide which Chinese, Japanese and Korean
 * files are offered and which font a language needs, and the loaded primary file name picks the
 * on-screen keyboard layout.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using Microsoft.Win32;

namespace LandeLio
{
    /// <summary>
    /// Static holder of the loaded string tables; every member is static, so all forms share one
    /// primary and one alternate language at a time.
    /// </summary>
    class LS
    {
        /// <summary>
        /// Each member's numeric value is the ID written before the comma in a .lng line, and
        /// Get(Str) simply casts it to int, so renumbering a member changes which line of every
        /// language file it reads.
        /// </summary>
        public enum Str                    // Pre-defined Language strings
        {
            Employee = 0,
            EnterEmployeeID,
            EmployeeLogin,
            EmployeeLogout,
            Admin,
            AdminLogin,
            Feed,
            QuickTips,
            Return,
            EditProductData,                     //*SECTION A
            /// <summary>
            /// The explicit 11 leaves EditProductData at 9, so ID 10 has no member; the members
            /// after it count on from 11.
            /// </summary>
            ContinueEditing = 11,
            SaveAndExit,
            Yes,
            No,
            SystemDateWarning1,                  //*SECTION B
            SystemDateWarning2,
            SystemDateWarning3,
            EnterPrintQuantity,
            Left,
            Right,
            Cancel,
            Enter,
            ClearField,
            Backspace,
            UseBy,
            EnterNewUseByValue,
            LeftPrinter,
            RightPrinter,
            Feeding,
            Printing1Label,
            PrintingNLabels,
            Error,
            Retry,
            CancelPrint,
            Help,
            SupplyLoading,
            SupplyLoadingLeftPrinter,
            SupplyLoadingRightPrinter,
            ClearingJams,
            CleaningPlatenAndPrinthead,
            CleaningTheSystem,
            Troubleshooting,
            About,
            AdditionalVersionInfo,
            AdminTools,
            SetTimeDate,
            SystemSettings,
            USBUpdate,
            Maintenance,
            Hour,
            Minutes,
            Seconds,
            AM,
            PM,
            Month,
            Day,
            Year,
            Sunday,
            Monday,
            Tuesday,
            Wednesday,
            Thursday,
            Friday,
            Saturday,
            OK,
            Home,
            UpdateProductData,
            UpdateApplicationSoftware,
            USBDrive,
            USBDriveConnected,               //*SECTION C
            USBDriveNotConnected,
            SelectApplicationSoftwareUpdateFile,
            SelectProductDataUpdateFile,
            PrinterWillNowRestartToApplyChanges,
            FileSuccessfullyLoaded,
            FileNotFound,
            FilesOnDrive,
            NoFileSelected,
            InvalidValueEntered,
            DiagnosticLabels,
            CopyToUSB,
            CalibrateTouchScreen,
            FactoryReset,
            FileSuccessfullyCopiedToUSBDrive,
            UnableToCopyFile,
            NoFileAvailableToCopy,
            USBError,
            PrinterWillRestart,
            PrintSettings,
            DisplaySettings,
            FormatTimeDate,
            ChangeAdminPassword,
            NetworkSettings,
            Options,
            EnableEmployeeLogin,
            AllowUserToRecreateAnOldLabel,
            UseEndOfDayExpirationMode,
            PrintEndOfDayOnLabel,
            /// <summary>
            /// Counting on from 11, PrintEndOfDayOnLabel comes to 98, so ID 99 has no member and
            /// this one is pinned at 100.
            /// </summary>
            ScreenBrightness = 100,
            SampleButton,
            Days,
            Hours,
            XPrintPosition,
            YPrintPosition,
            Contrast,
            Format,
            TestPrint,
            InvalidFormatNumber,
            VersionInformation,              //*SECTION D
            NetworkInformation,
            GrayScale,
            Checkerboard,
            TimeSettings,
            DateSettings,
            TimeDateFormat,
            Separator,
            Use24HourClock,
            TimeZone,
            AutomaticallyAdjustClockForDaylightSavingsTime,
            MM,
            DD,
            YY,
            TS_Colon,
            TS_Period,
            TS_Comma,
            TS_Blank,
            DS_Slash,
            DS_Hyphen,
            DS_Period,
            DS_Comma,
            DS_Blank,
            FailedToSetTimeZoneInformation,
            UseDHCPToObtainIPAddressAutomatically,
            UseAStaticIPAddress,
            CurrentValue,
            IPMethod,
            IPAddress,
            SubnetMask,
            DefaultGateway,
            DHCPServer,
            LeaseObtained,
            LeaseExpires,
            PrimaryDNS,
            SecondaryDNS,
            MACAddress,
            SetIPAddress,
            SetSubnetMask,
            SetDefaultGateway,
            SetPrimaryDNS,
            SetSecondaryDNS,
            NetworkTimeSettings,
            DHCP,
            Static,
            AutoSyncWithANetworkTimeServer,
            NetworkTimeServers,
            Add,
            Edit,
            Remove,
            UpdateInterval,
            Second_s,
            Minute_s,
            Hour_s,
            Day_s,
            EnterTimeServerNameOrAddress,
            EditTimeServerNameOrAddress,
            ErrorLoadingLNTFile,
            ErrorInvalidFormat,
            ClearAll,
            Save,
            OneMinute,
            nMinutes,
            OneHour,
            nHours,
            OneDay,
            nDays,
            ButtonName,
            ButtonNameAlternate,
            /// <summary>
            /// Like the other explicit values, this pins the ID no matter how many members sit
            /// above it, so adding a member earlier shifts only the implicit IDs between two pinned
            /// ones.
            /// </summary>
            LabelFormat = 181,
            Printer,
            UseByDescription,
            TabName,
            TabNames,
            TabNameAlternate,
            TabNamesAlternate,
            LabelData = 192,
            UseFirstFieldIsLimitedTo4Words,
            FMColorYellow,
            FMColorRed,
            FMColorGreen,
            FMColorCyan,
            FMColorOrange,
            FMColorGray,
            FMColorBlue,
            FMColorPurple,
            FMColorLightPink,
            FMColorLightGreen,
            FMColorBrown,
            FMColorTeal,
            FMColorNavy,
            FMColorDarkGreen,
            FMColorGrape,
            FMColorDarkCyan,
            FMColorLightBlue,
            FMColorRoyal,
            SUNDAY,
            MONDAY,
            TUESDAY,
            WEDNESDAY,
            THURSDAY,
            FRIDAY,
            SATURDAY,
            Prompt_Description1,
            Prompt_Description2,
            Prompt_Description3,
            Prompt_Description4,
            Prompt_UseByDescription,
            Prompt_UseByDuration,
            Prompt_ShelfLife,
            Prompt_StoreName,
            Prompt_NetWeight,
            Prompt_Price,
            Prompt_Ingredients,
            Label_Prep,
            Label_Item,
            Label_ShelfLife,
            Label_Ingredients,
            Label_NetWeight,
            Label_Price,             //*SECTION G
            Label_Emp,
            Label_Employee,
            Label_NutritionFacts,
            Label_ServingSize,
            Label_ServingsPerContainer,
            Label_AmountPerServing,
            Label_Calories,
            Label_CaloriesFromFat,
            Label_PercentDailyValue,
            Label_TotalFat,
            Label_SaturatedFat,
            Label_TransFat,
            Label_Cholesterol,
            Label_Sodium,
            Label_TotalCarbohydrate,
            Label_DietaryFiber,
            Label_Sugars,
            Label_Protein,
            Label_VitaminA,
            Label_VitaminC,
            Label_Calcium,
            Label_Iron,
            Label_PercentDailyValuesInfo,
            Format1DescriptiveName,
            Format2DescriptiveName,
            Format3DescriptiveName,
            Format4DescriptiveName,
            Format5DescriptiveName,
            Format6DescriptiveName,
            Format7DescriptiveName,
            Format8DescriptiveName,
            Format6UseTelteRexEditUtility,
            Format7UseTelteRexEditUtility,
            Error_FailedToSetTimeDate,
            MustUseBy,
            UseFirst,
            Menu_File,
            Menu_FileNew,
            Menu_FileOpen,
            Menu_FileClose,
            Menu_FileSave,
            Menu_FileSaveAs,
            Menu_FileExit,
            Menu_Update,
            Menu_UpdateProductData,
            Menu_UpdateApplicationSoftware,
            Menu_UpdateUploadProductData,
            Menu_Setup,
            Menu_SetupNetwork,
            Menu_SetupPrinterType,
            Menu_SetupAlternateButtonNames,
            Menu_Help,
            Menu_HelpAbout,
            NewFile,
            DoYouWantToSaveChanges,
            ErrorUnableToDeleteTemporaryFile,
            ProductDataFromIPAddress,
            PrinterType,
            SinglePrinter,
            DualPrinter,
            PrinterNetworkAddress,
            UploadProductData,
            SendingApplicationPleaseWait,
            SendingProductDataPleaseWait,
            ReceivingProductDataPleaseWait,
            ErrorFileDoesNotExistOnRemoteDevice,
            ErrorPlusOSErrorString,
            Done,
            ButtonProperties,
            CategoryProperties,
            UseFirstProperties,
            ClearFields,
            CharacterCount,
            AreYouSure,
            Description,
            CalibrateSupply,
            CalibrateLeftSupply,
            CalibrateRightSupply,
            Shift,
            Space,
            Clear,
            ShowPassword,
            CalibratingSupply,
			Menu_Tools,
			Menu_ToolsLanguage,
			SelectTelteRexEditUtilityLanguage,
            LanguageSettings,
            SelectSystemLanguage,
            SelectAlternateSystemLanguage,
            AlternateButtonNames,
            EnableAlternateButtonNames,
            MustBeNtoNCharacters,
            MustBeAtLeast1Character,
            MustBeAtLeastNCharacters,
            MustBeNoMoreThan1Character,
            MustBeNoMoreThanNCharacters,
            OnlyAlphanumericPeriodAndDashAreAllowed,
            SelectLanguage,
            PromptTerminator,
            Label_Use,
            Label_First,
            Label_UseFirst,
            PasswordFileInvalidLength,
            PasswordFileErrorAccessing,
            EndOfDay,
            BatchPrintingOptions,
            CreateBatch,
            EditBatch,
            RenameBatch,
            DeleteBatch,
            NewBatchName,
            SelectBatch,
            Delete,
            AreYouSureYouWantToDeleteBatch,
            CreateBatchWithName,
            PrintBatch,
            SetupWizard,
            WelcomeToThePrinterSetupWizard,
            ThisWizardGuidesYouThrough,
            FormattingTimeAndDate,
            SettingTimeAndDate,
            LoadingAProductDataFile,
            ExploringQuickTips,
            ProductDataFile,
            TheProductDataFileStoresTheInformation,
            YouCanCreateOneOnThePrinter,
            InsertUSBDriveIntoThePrinter,
            BeforeYouGo,
            ToExploreOnlineHelp,
            ForAdvancedSettingsOrToRestartThisWizard,
            Back,
            Next,
            Finish,
            ProductDataFileFormat,
            ProductDataFormatString,
            Note1152ItemsFormatIsCompatibleWithVersion2Point2Software = 372,
            ViewTimers,
            Timers,
            ButtonMode,
            Timer,
            Label,
            TimerDuration,
            OneSecond,
            nSeconds,
            Silence,
            Ignore,
            OperatorSelectable,
            AddItem,
            View,
            ExistingBatch,
            EditExistingBatch,
            BatchNameRequired,
            CalibrateSensor,
            CalibrateLeftSensor,
            CalibrateRightSensor,
            SensorCalibrationSuccessful,
            SensorCalibrationFailed,
            SensorCalibrationFailedLoadLiner,
            VideoTips,
            SDCard,
            VideoPlayer,
            ViewFile,
            PlayVideo,
            DeleteFiles,
            DeleteVideos,
            DeleteDocuments,
            DeleteVideoFiles,
            SDCARDNotFound,
            FileViewer,
            DocumentViewer
        };

        /// <summary>
        /// Compared with the loaded root file names using the plain != operator, which is exact and
        /// case-sensitive, to decide whether Get may fall back to this file.
        /// </summary>
        private const string defLangFilename = "en-us.lng";   // This string MUST exist
        
        /// <summary>
        /// Root names are file names as found on disk, for example "fr-fr.lng"; they stay null
        /// until LoadLanguage has run for that selector.
        /// </summary>
        static string langPrimaryRootFilename;
        static string langPrimaryFullFilename;
        static string langAlternateRootFilename;
        static string langAlternateFullFilename;

        /// <summary>
        /// Keyed by string ID and filled by ProcessLine; LoadLanguage clears the matching table
        /// before each load, so the two tables never mix languages.
        /// </summary>
        static Dictionary<int, string> primaryStrings = new Dictionary<int, string>();
        static Dictionary<int, string> alternateStrings = new Dictionary<int, string>();

        /// <summary>
        /// The key is the display name taken from a file's first line, and the value is that file's
        /// name; because the comparer ignores case, "English" and "english" count as the same key.
        /// </summary>
        static Dictionary<string, string> languageDictionary = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);   // Pair UI Language string and Filename

        /// <summary>
        /// Language select
        /// </summary>
        public enum Selector
        {
            /// <summary>
            /// Chooses which of the two string tables and root file names a call works on.
            /// </summary>
            Primary,
            Alternate
        }

		/// <summary>
		/// Returns the Root Filename of the Language
		/// </summary>
		static public string LangFileName(Selector langSelect)
		{
            // Requires an earlier LoadLanguage for the same selector, because RemoveExtension
            // calls EndsWith on the stored name, which is null until then.
            if (langSelect == Selector.Primary)
            {
                return RemoveExtension(langPrimaryRootFilename);
            }
            else
            {
                return RemoveExtension(langAlternateRootFilename);
            }
		}

        /// <summary>
        /// Removes the .LNG from the filename
        /// </summary>
        static string RemoveExtension(string filename)
        {
            // The match ignores case, so "ZH-CN.LNG" gives 9 - 4 = 5 characters, "ZH-CN"; a name
            // without the extension is returned unchanged.
            if (filename.EndsWith(".LNG", StringComparison.CurrentCultureIgnoreCase))
            {
                int filenameLength = filename.Length - 4;
                return (filename.Substring(0, filenameLength));
            }
            else
            {
                return (filename);
            }
        }

		/// <summary>
		/// Returns the specified string for the active language.
		/// The stringID is an enumeration value cast as an integer
		/// </summary>
		static public string Get(Selector langSelect, int stringID)
		{
            string strVal;

		    // Lookup order: the loaded table for the selector, then a scan of the default file,
		    // then a placeholder.
		    if (langSelect == Selector.Primary)
		    {
                if (primaryStrings.ContainsKey(stringID))
                {
                    return primaryStrings[stringID];
                }
            }
		    else
		    {
                if (alternateStrings.ContainsKey(stringID))
                {
                    return alternateStrings[stringID];
                }
            }

            // Only display the original string if the language isn't the default already
            if ( (langSelect == Selector.Primary && langPrimaryRootFilename != defLangFilename) ||
                 (langSelect == Selector.Alternate && langAlternateRootFilename != defLangFilename))
            {
                // Each call rescans the default file from its first line.
                if (FetchDefaultString(stringID, out strVal))
                {
                    return strVal;
                }
            }

		    // Reached when the ID is missing from the loaded table and either the default language
		    // is loaded or the default file lacks the ID; Get(Str.Yes) with ID 13 unknown gives
		    // "String 13".
		    return string.Format("String {0}", stringID);
		}

        static public string Get(Selector langSelect, LS.Str stringID)
        {
            return Get(langSelect, (int) stringID);
        }

        /// <summary>
        /// The two overloads without a selector always read the primary language.
        /// </summary>
        static public string Get(int stringID)
        {
            return Get(Selector.Primary, stringID);
        }

        static public string Get(LS.Str stringID)
        {
            return Get(Selector.Primary, (int) stringID);
        }


        #region Class methods
        /// <summary>
        /// Must run before LoadLanguage and FetchLanguages have anything to find; a second call
        /// would try to add names that are already present, and the first such Add throws inside
        /// EnumerateLanguages' catch.
        /// </summary>
        static public void InitClass()
        {
            EnumerateLanguages();
        }

        /// <summary>
        /// Loads the specified language file
        /// </summary>
        static public void LoadLanguage(Selector langSelect, string language)
        {
            string filename;

            // An unknown or empty display name silently loads the English file rather than
            // failing.
            if (languageDictionary.ContainsKey(language))
            {
                filename = languageDictionary[language];
            }
            else
            {
                filename = "en-us.lng";
            }

            // The same folder path is built in EnumerateLanguages, ExtractLanguageName and
            // FetchDefaultString, so all four must agree on where the Prompts folder sits.
            string fullname = FormMain.ConfigFolder + "\\Prompts\\" + filename;

            // The table is cleared and the names are recorded before the file is opened, so a
            // failed open still leaves the selector empty and pointing at the new file.
            if (langSelect == Selector.Primary)
            {
                primaryStrings.Clear();
                langPrimaryRootFilename = filename;
                langPrimaryFullFilename = fullname;
            }
            else
            {
                alternateStrings.Clear();
                langAlternateRootFilename = filename;
                langAlternateFullFilename = fullname;
            }

            // Opened outside the try, so a missing file throws to the caller rather than being
            // swallowed.
            StreamReader sr = new StreamReader(fullname, System.Text.Encoding.UTF8);

            try
            {
                int lineCount = 1;

                // A line that makes ProcessLine throw, such as a second line with an ID already
                // added, ends the loop through the catch, so every line after it is never loaded
                // and those IDs fall back in Get.
                while (sr.Peek() > (-1))
                {
                    ProcessLine(langSelect, sr.ReadLine(), lineCount);
                    lineCount++;
                }
            }
            catch
            {
                // not a problem
            }
            finally
            {
                sr.Close();
            }
        }


        /// <summary>
        /// Finds the LNG files stored in the prompts directory and places them in a dictionary
        /// </summary>
        static void EnumerateLanguages()
        {
            // Look in the Prompts directory for LNG files
            DirectoryInfo info = new DirectoryInfo(FormMain.ConfigFolder + "\\Prompts");

            try
            {
                // Each matching file is considered once; if the folder does not exist the call
                // throws, the catch absorbs it and the dictionary stays empty.
                foreach (FileInfo fileinfo in info.GetFiles("*.lng"))
                {
                    // Check to see if we have a Lang file for Chinese, or a Lang file for Japanese or Korean, but not the correct Font

                    string filename = fileinfo.Name;

                    // Each of these four languages is offered only when both its font flag and its
                    // IME flag in the registry are nonzero; other files need no registry check.
                    if (filename.Equals("ZH-CN.LNG", StringComparison.OrdinalIgnoreCase) && (!FontInstalled("ZH-CN") || !IMEInstalled("ZH-CN")))
                    {
                        continue;
                    }

                    if (filename.Equals("ZH-TW.LNG", StringComparison.OrdinalIgnoreCase) && (!FontInstalled("ZH-TW") || !IMEInstalled("ZH-TW")))
                    {
                        continue;
                    }

                    if (filename.Equals("KO-KR.LNG", StringComparison.OrdinalIgnoreCase) && (!FontInstalled("KO-KR") || !IMEInstalled("KO-KR")))
                    {
                        continue;
                    }

                    if (filename.Equals("JA-JP.LNG", StringComparison.OrdinalIgnoreCase) && (!FontInstalled("JA-JP") || !IMEInstalled("JA-JP")))
                    {
                        continue;
                    }

                    // An empty name means the first line could not be read or gave no text, and
                    // such files are left out of the list.
                    string name = ExtractLanguageName(filename);

                    if (name.Length > 0)
                    {
                        // Two files with the same display name, ignoring case, make Add throw; the
                        // catch then ends the scan, so later files are not listed.
                        languageDictionary.Add(name, filename);
                    }
                }
            }
            catch
            {
                // no problem
            }
        }

        /// <summary>
        /// Obtains the UI name from the first line of the LNG file
        /// </summary>
        static string ExtractLanguageName(string filename)
        {
            string fullname = FormMain.ConfigFolder + "\\Prompts\\" + filename;

            try
            {
                StreamReader sr = new StreamReader(fullname, System.Text.Encoding.UTF8);
                string line = sr.ReadLine();
                sr.Close();

                // Any first line of two or more characters loses its first character, so
                // "!English" gives "English"; a lone ";" gives an empty name, and any other single
                // character gives the file name.
                if (line.Length > 1 || line[0] == ';')
                {
                    string content = line.Substring(1);         // Strip off the ! or ;
                    return (content.Trim());
                }
                else
                {
                    return filename;
                }
            }
            catch
            {
                // Also reached for an empty first line, where line[0] throws, and for an empty
                // file, where ReadLine returns null.
                return "";
            }
        }

        /// <summary>
        /// Process Line
        /// </summary>
        static void ProcessLine(Selector langSelect, string line, int lineCount)
        {
            int stringNo;
            string strVal;

            // Leading and trailing spaces are removed first, so an indented comment line is still
            // recognised by its first character.
            line = line.Trim();

            if (line.Length == 0)
            {
                return;                 // Ignore blank lines
            }

            // Check for comments

            if (line[0] == '#' || line[0] == '!' || line[0] == ';')
            {
                return;                 // Ignore
            }

            // Only the first comma splits the line, so commas inside the text are kept:
            // "21,Cancel, please" stores "Cancel, please".
            int i = line.IndexOf(',');
            if (i < 0)
            {
                return;                 // Don't complain just ignore
            }

            try
            {
                // Int32.Parse accepts spaces around the number, so " 13 ,Yes" works; a non-numeric
                // left part drops the line.
                stringNo = Int32.Parse(line.Substring(0, i));
            }
            catch
            {
                return;                 // Don't complain just ignore
            }

            // A comma as the last character gives an empty string for that ID rather than skipping
            // it, so Get returns "" and does not fall back.
            if (i < line.Length - 1)
            {
                strVal = line.Substring(i + 1);
                strVal = strVal.Trim();
                int len = strVal.Length;

                // Exactly one pair of enclosing quotes is removed, which keeps leading or trailing
                // spaces inside them, for example "\" Yes \"" gives " Yes ".
                if (len >= 2 && strVal[0] == '\"' && strVal[len - 1] == '\"')
                {
                    strVal = strVal.Substring(1, len - 2);
                }
            }
            else
            {
                strVal = "";
            }

            // Add throws on a duplicate ID; LoadLanguage's catch turns that into the end of the
            // load.
            if (langSelect == Selector.Primary)
            {
                primaryStrings.Add(stringNo, strVal);
            }
            else
            {
                alternateStrings.Add(stringNo, strVal);
            }
        }
        #endregion


		/// <summary>
		/// Returns an array of strings intended for display in the language selection listbox
		/// </summary>
		static public string[] FetchLanguages()
		{
            // Array.Sort on strings uses the current culture's ordering, so the list order can
            // differ between system cultures.
            string[] array = languageDictionary.Keys.ToArray();
            Array.Sort(array);
			return array;
		}



		/// <summary>
		/// Obtains the specified string from the Master Language File in the Prompts folder
		/// It is used when the selected Language File has had its strings customized, but not yet
		/// deployed to the printers.
		/// </summary>
		/// <returns>True if the string is found, else False</returns>
		static bool FetchDefaultString(int stringID, out string strVal)
		{
			string filename = FormMain.ConfigFolder + "\\Prompts\\" + defLangFilename;

		    strVal = "";

			// Opened outside the try. If en-us.lng is missing, Get throws for any string absent
			// from the selected language instead of returning the "String n" text.
			StreamReader sr = new StreamReader(filename, System.Text.Encoding.UTF8);

			try
			{
				// A linear scan from the top of the file, stopping at the first line whose ID
				// matches, so if an ID appears twice the earlier line wins.
				while (sr.Peek() > (-1))
				{
					string line = sr.ReadLine();
					int lineStringID;

					bool success = GetLineStringID(line, out lineStringID);

					if (success && stringID == lineStringID)
					{
						// The line already parsed as a valid entry, so GetLineStringVal re-parses
						// only to extract the text.
						GetLineStringVal(line, out strVal);

						sr.Close();
						return true;
					}
				}
			}
			catch
			{
				// not a problem
			}
			finally
			{
				sr.Close();
			}

			return false;
		}


		static bool GetLineStringID(string line, out int stringNo)
		{
			// This value is only what stringNo holds when the method returns false; callers check
			// the result before comparing IDs.
			stringNo = 65535;

			line = line.Trim();

			if (line.Length == 0)
			{
				return false;			// Ignore blank lines
			}

			// Check for comments

			if (line[0] == '#' || line[0] == '!' || line[0] == ';')
			{
				return false;			// Ignore
			}

			int i = line.IndexOf(',');
			if (i < 0)
			{
				return false;			// Don't complain just ignore
			}

			try
			{
				stringNo = Int32.Parse(line.Substring(0, i));
			}
			catch
			{
				return false;			// Don't complain just ignore
			}

			return true;
		}


		static bool GetLineStringVal(string line, out string stringVal)
		{
			stringVal = "";

			line = line.Trim();

			if (line.Length == 0)
			{
				return false;			// Ignore blank lines
			}

			// Check for comments

			if (line[0] == '#' || line[0] == '!' || line[0] == ';')
			{
				return false;			// Ignore
			}

			int i = line.IndexOf(',');
			if (i < 0)
			{
				return false;			// Don't complain just ignore
			}

			// As in ProcessLine, a comma at the end of the line leaves the value empty, yet the
			// method still returns true.
			if (i < line.Length - 1)
			{
				stringVal = line.Substring(i + 1);
				stringVal = stringVal.Trim();

				int len = stringVal.Length;

				if (len >= 2 && stringVal[0] == '\"' && stringVal[len - 1] == '\"')
				{
					// Trim('"') strips every leading and trailing quote, unlike the single pair
					// ProcessLine removes, so "\"\"Hi\"\"" gives Hi here but "\"Hi\"" there.
					stringVal = stringVal.Trim('\"');
				}
			}

			return true;
		}


		/// <summary>
		/// Returns the font name corresponding to the language specified in an LNG file
		/// Falls back to default font name, if no font name is in the file
		/// </summary>
		static public string FontName(string language)
		{
			// The argument is a display name, the key used in languageDictionary, not a file name.
			string fnamein = string.Empty;
			if (languageDictionary.ContainsKey(language))
			{
				fnamein = languageDictionary[language];
			}
			else
			{
				return "Tahoma";
			}

			// The subkey is the file's root name. For example, ZH-CN.LNG reads the FontName value
			// under SOFTWARE\TelteRex\Font\ZH-CN.
			string flng = RemoveExtension(fnamein);
			string keyName = "SOFTWARE\\TelteRex\\Font\\" + flng;
			
			RegistryKey regLng = Registry.LocalMachine.OpenSubKey(keyName, false);

			if (regLng == null)
			{
				return "Tahoma";
			}

			// A missing FontName value also yields "Tahoma", so Tahoma is the result whenever the
			// language, its registry key or the value is absent.
			string fnameout = (string)regLng.GetValue("FontName", "Tahoma");
			return fnameout;
		}


		/// <summary>
		/// Returns true or false, based on whether the specified LNG file requires any
		/// special font to be installed and loaded during program init
		/// </summary>
		static public bool SpecialFontRequired(string language)
		{
			// True whenever the registry names any font other than Tahoma for the language,
			// whatever case the name is written in.
			if (String.Equals(FontName(language), "Tahoma", StringComparison.OrdinalIgnoreCase))
			{
				return false;
			}
			else
			{
				return true;
			}
		}

		static bool FontInstalled(string font)
		{
			RegistryKey regLng = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\TelteRex\\Font", false);

			// Reads the value named after the language code, e.g. "ZH-CN", under
			// HKLM\SOFTWARE\TelteRex\Font. A missing key or value counts as not installed.
			if (regLng == null || (int)regLng.GetValue(font, 0) == 0)
			{
				return false;
			}
			return true;
		}


		static bool IMEInstalled(string ime)
		{
			RegistryKey regLng = Microsoft.Win32.Registry.LocalMachine.OpenSubKey("SOFTWARE\\TelteRex\\IME", false);

			// Same check as FontInstalled, but under the IME key; the value must be a 32-bit
			// integer, because any other type makes the (int) cast throw, and EnumerateLanguages'
			// catch then ends its scan.
			if (regLng == null || (int)regLng.GetValue(ime, 0) == 0)
			{
				return false;
			}
			return true;
		}


		/// <summary>
		/// Determines the Keyboard Layout and IME to use based on the currently selected language.
		/// </summary>
		static public FormKeyboard.KeyboardLayout DetermineKeyboardLayout(bool useRescoKeyboard)
		{
			// With this flag set, only French gets its own layout; the Chinese, Korean, Japanese
			// and Russian layouts are chosen only in the overload without a parameter.
			if (useRescoKeyboard)
			{
                // LangFileName drops the extension and the comparison ignores case, so a loaded
                // "FR-FR.LNG" matches "fr-fr".
                if (string.Compare(LangFileName(Selector.Primary), "fr-fr", true) == 0)
                {
                    return FormKeyboard.KeyboardLayout.GardevanAZERTY;
                }
                else
                {
                    return FormKeyboard.KeyboardLayout.GardevanDefault;
                }
			}
			else
			{
				return DetermineKeyboardLayout();
			}
		}


		/// <summary>
		/// Overload, determines the Keyboard Layout and IME to use based on the currently selected language.
		/// </summary>
		static public FormKeyboard.KeyboardLayout DetermineKeyboardLayout()
		{
            // Only the primary language decides the layout; the alternate language is never
            // consulted, and any file name not listed here falls to GardevanDefault.
            if (string.Compare(LangFileName(Selector.Primary), "zh-cn", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanChineseSimplified;
            }
            else if (string.Compare(LangFileName(Selector.Primary), "zh-tw", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanChineseTraditional;
            }
            else if (string.Compare(LangFileName(Selector.Primary), "ko-kr", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanKorean;
            }
            else if (string.Compare(LangFileName(Selector.Primary), "ja-jp", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanJapanese;
            }
            else if (string.Compare(LangFileName(Selector.Primary), "fr-fr", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanAZERTY;
            }
            else if (string.Compare(LangFileName(Selector.Primary), "ru-ru", true) == 0)
            {
                return FormKeyboard.KeyboardLayout.GardevanRussian;
            }
            else
            {
                return FormKeyboard.KeyboardLayout.GardevanDefault;
            }
		}
    }
}
