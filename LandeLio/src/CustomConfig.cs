/*
 * Holds application-wide settings read from an INI file into static fields, each exposed through a
 * get-only property. LoadConfig opens the file through INIFile and fills every field from one of
 * five sections (General, EditMode, OptionDefaults, PromptForOption, Wizard). Each key is passed
 * with a default value, and that value's type selects the GetValue overload and so the type the
 * field receives. Until LoadConfig runs, every property returns the C# field default (false, 0 or
 * null) rather than any configured default, so it must be called before any property is read.
 * Because the state is static, all callers share one copy, and a later LoadConfig replaces every
 * value.
 */
namespace LandeLio
{
    public static class CustomConfig
    {
        #region Constants
        /// <summary>
        /// Section and key strings are the exact names looked up in the INI file, so renaming a
        /// constant's text changes which entry LoadConfig reads, while renaming only the identifier
        /// changes nothing in the file.
        /// </summary>
        private const string sectionGeneral = "General";
        private const string keyOEM = "OEM";
        private const string keyBrand = "Brand";
        private const string keyModel = "Model";
        private const string keyCustomName = "CustomName";
        /// <summary>
        /// These two keys fill customNumber and partNumber; the digits stay in the key text and the
        /// constant names, while the field and property names drop them.
        /// </summary>
        private const string key9417CustomNumber = "9417CustomNumber";
        private const string key9417PartNumber = "9417PartNumber";
        private const string keyCategoryCount = "CategoryCount";
        private const string keyButtonsPerCategory = "ButtonsPerCategory";
        private const string keyMaxExpire = "MaxExpire";

        /// <summary>
        /// Defaults for the General section; their declared types (bool, string, int) decide which
        /// GetValue overload LoadConfig calls and so the type each backing field ends up with.
        /// </summary>
        private const bool defOEM = false;
        private const string defBrand = "Northwind Labeling";
        private const string defModel = "M9417";
        private const string defCustomName = "";
        private const string def9417CustomNumber = "";
        private const string def9417PartNumber = "130444";
        /// <summary>
        /// Counts are not range-checked anywhere in this class, so a zero or negative value from
        /// the file reaches CategoryCount or ButtonsPerCategory unchanged.
        /// </summary>
        private const int defCategoryCount = 6;
        private const int defButtonsPerCategory = 192;
        private const int defMaxExpire = 525600;

        /// <summary>
        /// The EditMode and Wizard sections both use the key text Enabled; the two entries stay
        /// distinct only because they are looked up under different section names.
        /// </summary>
        private const string sectionEditMode = "EditMode";
        private const string keyEditModeEnable = "Enabled";
        private const string keyEditButtons = "Buttons";
        private const string keyEditCategories = "Categories";
        private const string keyEditTabs = "Tabs";
        private const string keyEditUseFirst = "UseFirst";
        private const string keyEditDefTimeout = "DefTimeout";

        /// <summary>
        /// Every edit-mode switch defaults to off; the timeout is the only non-false default in
        /// this group.
        /// </summary>
        private const bool defEditModeEnable = false;
        private const bool defEditButtons = false;
        private const bool defEditCategories = false;
        private const bool defEditTabs = false;
        private const bool defEditUseFirst = false;
        private const int defEditDefTimeout = 300;

        /// <summary>
        /// These two sections have no key constants; LoadConfig names their keys inline, and both
        /// sections use the same seven key names, one read as the option's default value and the
        /// other as whether to prompt for it.
        /// </summary>
        private const string sectionOptionDefaults = "OptionDefaults";

        private const string sectionPromptForOption = "PromptForOption";

        private const string sectionWizard = "Wizard";
        private const string keyWizardEnabled = "Enabled";
        private const string keyWizardLanguage = "Language";
        private const string keyWizardFormatTimeDate = "FormatTimeDate";
        private const string keyWizardSetTimeDate = "SetTimeDate";
        private const string keyWizardProductDataFile = "ProductDataFile";
        private const string keyWizardQuickTips = "QuickTips";

        /// <summary>
        /// Wizard steps all default to on, the reverse of the edit-mode switches.
        /// </summary>
        private const bool defWizardEnabled = true;
        private const bool defWizardLanguage = true;
        private const bool defWizardFormatTimeDate = true;
        private const bool defWizardSetTimeDate = true;
        private const bool defWizardProductDataFile = true;
        private const bool defWizardQuickTips = true;
        #endregion

        /// <summary>
        /// Backing fields written only by LoadConfig and read only by the properties below.
        /// </summary>
        private static bool oem;
        private static string brand;
        private static string model;
        private static string customName;
        private static string customNumber;
        private static string partNumber;
        private static int categoryCount;
        private static int buttonsPerCategory;
        private static int maxExpire;

        private static bool editMode;
        private static bool editButtons;
        private static bool editCategories;
        private static bool editTabs;
        private static bool editUseFirst;
        private static int editDefTimeout;

        /// <summary>
        /// Loaded from OptionDefaults at run time; despite the def prefix these are not
        /// compile-time constants like the def constants above.
        /// </summary>
        private static int defEmployeeLogin;
        private static bool defAllowExpirationOverride;
        private static bool defUseEndOfDayExpiration;
        private static bool defPrintEndOfDayText;
        private static string defSystemLanguage;
        private static string defAlternateSystemLanguage;
        private static bool defAlternateButtonNames;

        /// <summary>
        /// Loaded from PromptForOption, one flag for each option in the group above, under the same
        /// key names.
        /// </summary>
        private static bool promptEmployeeLogin;
        private static bool promptAllowExpirationOverride;
        private static bool promptUseEndOfDayExpiration;
        private static bool promptPrintEndOfDayText;
        private static bool promptSystemLanguage;
        private static bool promptAlternateSystemLanguage;
        private static bool promptAlternateButtonNames;

        private static bool wizardEnabled;
        private static bool wizardLanguage;
        private static bool wizardFormatTimeDate;
        private static bool wizardSetTimeDate;
        private static bool wizardProductDataFile;
        private static bool wizardQuickTips;

        /// <summary>
        /// Every property in this class is get-only, so values change only when LoadConfig runs
        /// again.
        /// </summary>
        public static bool OEM
        {
            get { return oem; }
        }

        public static string Brand
        {
            get { return brand; }
        }

        public static string Model
        {
            get { return model; }
        }

        public static string CustomName
        {
            get { return customName; }
        }

        public static string CustomNumber
        {
            get { return customNumber; }
        }

        public static string PartNumber
        {
            get { return partNumber; }
        }

        public static int CategoryCount
        {
            get { return categoryCount; }
        }

        public static int ButtonsPerCategory
        {
            get { return buttonsPerCategory; }
        }

        public static int MaxExpire
        {
            get { return maxExpire; }
        }

        public static bool EditMode
        {
            get { return editMode; }
        }

        public static bool EditButtons
        {
            get { return editButtons; }
        }

        public static bool EditCategories
        {
            get { return editCategories; }
        }

        public static bool EditTabs
        {
            get { return editTabs; }
        }

        public static bool EditUseFirst
        {
            get { return editUseFirst; }
        }

        public static int EditDefTimeout
        {
            get { return editDefTimeout; }
        }

        public static int DefEmployeeLogin
        {
            get { return defEmployeeLogin; }
        }

        public static bool DefAllowExpirationOverride
        {
            get { return defAllowExpirationOverride; }
        }

        public static bool DefUseEndOfDayExpiration
        {
            get { return defUseEndOfDayExpiration; }
        }

        public static bool DefPrintEndOfDayText
        {
            get { return defPrintEndOfDayText; }
        }

        public static string DefSystemLanguage
        {
            get { return defSystemLanguage; }
        }

        public static string DefAlternateSystemLanguage
        {
            get { return defAlternateSystemLanguage; }
        }

        public static bool DefAlternateButtonNames
        {
            get { return defAlternateButtonNames; }
        }

        public static bool PromptEmployeeLogin
        {
            get { return promptEmployeeLogin; }
        }

        public static bool PromptAllowExpirationOverride
        {
            get { return promptAllowExpirationOverride; }
        }

        public static bool PromptUseEndOfDayExpiration
        {
            get { return promptUseEndOfDayExpiration; }
        }

        public static bool PromptPrintEndOfDayText
        {
            get { return promptPrintEndOfDayText; }
        }

        public static bool PromptSystemLanguage
        {
            get { return promptSystemLanguage; }
        }

        public static bool PromptAlternateSystemLanguage
        {
            get { return promptAlternateSystemLanguage; }
        }

        public static bool PromptAlternateButtonNames
        {
            get { return promptAlternateButtonNames; }
        }

        public static bool WizardEnabled
        {
            get { return wizardEnabled; }
        }

        public static bool WizardLanguage
        {
            get { return wizardLanguage; }
        }

        public static bool WizardFormatTimeDate
        {
            get { return wizardFormatTimeDate; }
        }

        public static bool WizardSetTimeDate
        {
            get { return wizardSetTimeDate; }
        }

        public static bool WizardProductDataFile
        {
            get { return wizardProductDataFile; }
        }

        public static bool WizardQuickTips
        {
            get { return wizardQuickTips; }
        }

        /// <summary>
        /// Reads every setting in one pass; configFile goes to INIFile unchanged and nothing here
        /// catches what INIFile or GetValue may throw, so a failure can leave some fields from this
        /// call and the rest from an earlier one.
        /// </summary>
        public static void LoadConfig(string configFile)
        {
            INIFile ini = new INIFile(configFile);

            oem = ini.GetValue(sectionGeneral, keyOEM, defOEM);
            brand = ini.GetValue(sectionGeneral, keyBrand, defBrand);
            model = ini.GetValue(sectionGeneral, keyModel, defModel);
            customName = ini.GetValue(sectionGeneral, keyCustomName, defCustomName);
            customNumber = ini.GetValue(sectionGeneral, key9417CustomNumber, def9417CustomNumber);
            partNumber = ini.GetValue(sectionGeneral, key9417PartNumber, def9417PartNumber);
            categoryCount = ini.GetValue(sectionGeneral, keyCategoryCount, defCategoryCount);
            buttonsPerCategory = ini.GetValue(sectionGeneral, keyButtonsPerCategory, defButtonsPerCategory);
            maxExpire = ini.GetValue(sectionGeneral, keyMaxExpire, defMaxExpire);

            editMode = ini.GetValue(sectionEditMode, keyEditModeEnable, defEditModeEnable);
            editButtons = ini.GetValue(sectionEditMode, keyEditButtons, defEditButtons);
            editCategories = ini.GetValue(sectionEditMode, keyEditCategories, defEditCategories);
            editTabs = ini.GetValue(sectionEditMode, keyEditTabs, defEditTabs);
            editUseFirst = ini.GetValue(sectionEditMode, keyEditUseFirst, defEditUseFirst);
            editDefTimeout = ini.GetValue(sectionEditMode, keyEditDefTimeout, defEditDefTimeout);

            // Keys and defaults here are literals rather than constants: EmployeeLogin is an int
            // defaulting to 1, the two language keys are strings defaulting to English, and the
            // rest are bools.
            defEmployeeLogin = ini.GetValue(sectionOptionDefaults, "EmployeeLogin", 1);
            defAllowExpirationOverride = ini.GetValue(sectionOptionDefaults, "AllowExpirationOverride", false);
            defUseEndOfDayExpiration = ini.GetValue(sectionOptionDefaults, "UseEndOfDayExpiration", false);
            defPrintEndOfDayText = ini.GetValue(sectionOptionDefaults, "PrintEndOfDayText", true);
            defSystemLanguage = ini.GetValue(sectionOptionDefaults, "SystemLanguage", "English");
            defAlternateSystemLanguage = ini.GetValue(sectionOptionDefaults, "AlternateSystemLanguage", "English");
            defAlternateButtonNames = ini.GetValue(sectionOptionDefaults, "AlternateButtonNames", false);

            // Same key names as the OptionDefaults block, read under PromptForOption; every prompt
            // flag defaults to true.
            promptEmployeeLogin = ini.GetValue(sectionPromptForOption, "EmployeeLogin", true);
            promptAllowExpirationOverride = ini.GetValue(sectionPromptForOption, "AllowExpirationOverride", true);
            promptUseEndOfDayExpiration = ini.GetValue(sectionPromptForOption, "UseEndOfDayExpiration", true);
            promptPrintEndOfDayText = ini.GetValue(sectionPromptForOption, "PrintEndOfDayText", true);
            promptSystemLanguage = ini.GetValue(sectionPromptForOption, "SystemLanguage", true);
            promptAlternateSystemLanguage = ini.GetValue(sectionPromptForOption, "AlternateSystemLanguage", true);
            promptAlternateButtonNames = ini.GetValue(sectionPromptForOption, "AlternateButtonNames", true);

            // Wizard flags use the constant keys and defaults declared above, all defaulting to
            // true.
            wizardEnabled = ini.GetValue(sectionWizard, keyWizardEnabled, defWizardEnabled);
            wizardLanguage = ini.GetValue(sectionWizard, keyWizardLanguage, defWizardLanguage);
            wizardFormatTimeDate = ini.GetValue(sectionWizard, keyWizardFormatTimeDate, defWizardFormatTimeDate);
            wizardSetTimeDate = ini.GetValue(sectionWizard, keyWizardSetTimeDate, defWizardSetTimeDate);
            wizardProductDataFile = ini.GetValue(sectionWizard, keyWizardProductDataFile, defWizardProductDataFile);
            wizardQuickTips = ini.GetValue(sectionWizard, keyWizardQuickTips, defWizardQuickTips);
        }
    }
}
