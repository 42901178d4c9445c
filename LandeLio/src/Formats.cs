namespace LandeLio
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    /// <summary>
    /// This reads the format map: counts from [General], regular layouts from [FormatN] sections
    /// and short-label layouts chosen by word count from [UseFirstN] sections.
    /// </summary>
    public class Formats
    {
        private ProductData ProdData;

        #region Constants
        // Section: General
        private const string sectionGeneral = "General";
        //  Formats User have defined
        private const string keyFormatCount = "FormatCount";
        //  Use First formats the user has defined
        private const string keyUseFirstCount = "UseFirstCount";

        #region Default Values
        //  Formats User have defined
        private const int defFormatCount = 0;
        //  Use First formats the user has defined
        private const int defUseFirstCount = 0;
        #endregion Default Values

        // Sections 
        private const string sectionFormatStringFormat = "Format{0}";
        //  Format Name
        private const string keyFormatName = "FormatName";
        //  Descriptive Name
        private const string keyDescriptiveName = "DescriptiveName";
        //  number of print fields the filr has
        private const string keyPrintFieldCount = "PrintCount";
        //  Print button Formatting
        private const string keyPrintStringFormat = "Print{0}";
        // number of edit fields the file has
        private const string keyEditFieldCount = "EditCount";
        // If label uses a nutritional information mask
        private const string keyNutritionInfo = "NutritionInfo";
        //  Edit button formatting
        private const string keyEditStringFormat = "Edit{0}";
        //  This is the admin notice that accompanies a format
        private const string keyAdminEditNotice = "AdminEditNotice";

        #region Default Values
        //  The name of supported formats
        private const string defFormatName = "";
        //  The descriptive name of the format
        private const string defDescriptiveName = "";
        //  Print Button Field Code
        private const string defPrint = "";
        //  label uses a nutritional information mask
        private const bool defNutritionInfo = false;
        //  Edit Button Field Code
        private const string defEdit = "";
        //  Text that gets put into an AdminEdit Notice class
        private const string defAdminEditNotice = "";
        #endregion

        // Use first sections
        private const string sectionFormatStringUseFirst = "UseFirst{0}";
        //  The number of words the label contains
        private const string keyWordCount = "WordCount";
        //  The number of words the label contains - 1 thru 19
        private const int defWordCount = 0;
        #endregion

        /// <summary>
        /// FormatCount keeps the configured number even when sections were skipped. The summary log
        /// compares it with the number actually loaded.
        /// </summary>
        private int formatCount;
        private int useFirstCount;

        /// <summary>
        /// how many printable formats does the config/application have?
        /// </summary>
        public int FormatCount
        {
            get { return this.formatCount; }
        }

        /// <summary>
        /// Use First format count
        /// </summary>
        public int UseFirstCount
        {
            get { return this.useFirstCount; }
        }

        /// <summary>
        /// Printable Format List - loaded from Format Map File
        /// </summary>
        private List<Format> formatList = new List<Format>();

        /// <summary>
        /// Use First Format list
        /// </summary>
        private List<Format> useFirstList = new List<Format>();

        #region Constructor
        /// <summary>
        /// Create a Formats Object
        /// </summary>
        public Formats()
        {
        }
        #endregion

        /// <summary>
        /// Load Configure File
        /// </summary>
        /// <param name="proddata"></param>
        /// <param name="formatMapFilename"></param>
        public void LoadConfiguration(ProductData proddata, string formatMapFilename)
        {
            ProdData = proddata;

            // See if file exists
            if (!File.Exists(formatMapFilename))
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: Format Map File is missing");
                // With no file, both counts stay 0 and both lists stay empty.
                return;
            }

            // Lets get all the details
            AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "Formats Class: Loading Format Map File");
            // Loading adds to the lists without clearing them, so a second call appends to the
            // entries already loaded.
            INIFile iniFile = new INIFile(formatMapFilename);

            // How many formats does the User have defined
            formatCount = iniFile.GetValue(sectionGeneral, keyFormatCount, -1);

            // This early return, and the one for a zero count, leave both lists empty and never
            // read the UseFirst sections or write the summary lines.
            if (formatCount == -1)
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Missing format count", sectionGeneral, keyFormatCount);
                // cannot continue
                return;
            }

            if (formatCount == 0)
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Format count is zero", sectionGeneral, keyFormatCount);
                return;
            }

            // Now loop through all formats defined
            for (int i = 1; i <= formatCount; i++)
            {
                string formatName = string.Format(sectionFormatStringFormat, i);

                int printFieldCount = iniFile.GetValue(formatName, keyPrintFieldCount, -1);
                // PrintCount is required even when it is zero. A format with PrintCount=0 is still
                // loaded, with no print fields.
                if (printFieldCount == -1)
                {
                    AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Missing format section and/or missing print field count - skipping format", formatName, keyPrintFieldCount);
                    // continue on to next format
                    continue;
                }

                // Get the name of the Format
                string defaultFormatName = iniFile.GetValue(formatName, keyFormatName, Formats.defFormatName);
                if (defaultFormatName.Length == 0)
                {
                    // missing key or keyValue - skip to next format
                    AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Missing format name - skipping format", formatName, keyFormatName);
                    continue;
                }

                // Create Format Object - Store it it Formats List
                Format fmt = new Format(proddata, i, defaultFormatName);

                #region Descriptive Name
                string descriptiveName = iniFile.GetValue(formatName, Formats.keyDescriptiveName, "").Trim();
                fmt.ProcessDescriptiveName(formatName, Formats.keyDescriptiveName, descriptiveName);
                #endregion Descriptive Name

                #region Nutrition Info
                fmt.IsNutritionLabel = iniFile.GetValue(formatName, Formats.keyNutritionInfo, Formats.defNutritionInfo);
                #endregion

                #region Add Print Fields

                // Create Print Fields
                for (int j = 1; j <= printFieldCount; j++)
                {
                    string printName = string.Format(keyPrintStringFormat, j);
                    string printCode = iniFile.GetValue(formatName, printName, Formats.defPrint);

                    // create field object
                    PrintField printField = new PrintField(formatName, j, PrintField.FldUseType.ProductButton, ProdData, printCode);
                    // add field to format object
                    fmt.AddPrintField(printField);
                }
                #endregion

                #region Add Edit Fields

                int editFieldCount = iniFile.GetValue(formatName, keyEditFieldCount, -1);
                if (editFieldCount == -1)
                {
                    // A missing EditCount skips the rest of this section, including
                    // formatList.Add. The whole format is left out, not just its editing.
                    AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Missing edit field count - unable to edit buttons referencing this format", formatName, keyEditFieldCount);
                    // continue on to next format
                    continue;
                }

                // Create Edit Fields
                for (int j = 1; j <= editFieldCount; j++)
                {
                    string editName = string.Format(keyEditStringFormat, j);
                    string editCode = iniFile.GetValue(formatName, editName, Formats.defEdit);

                    EditField editField = new EditField(formatName, j, ProdData, editCode);
                    fmt.AddEditField(editField);
                }
                #endregion Add Edit Fields

                // The notice is read only for formats that got past every check above.
                string adminEdit = iniFile.GetValue(formatName, Formats.keyAdminEditNotice, Formats.defDescriptiveName).Trim();
                fmt.ProcessAdminNotice(formatName, Formats.keyAdminEditNotice, adminEdit);


                // add format object to the list of formats
                formatList.Add(fmt);
            }

            // How many use first formats does the User have defined
            useFirstCount = iniFile.GetValue(sectionGeneral, keyUseFirstCount, -1);

            if (useFirstCount == -1)
            {
                // Returning here skips both summary log lines below, although the formats have
                // already been loaded.
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} Missing use first count", sectionGeneral, keyUseFirstCount);
                // cannot continue
                return;
            }

            // Now loop through all use first formats defined
            for (int i = 1; i <= useFirstCount; i++)
            {
                string usefirstFormatName = string.Format(sectionFormatStringUseFirst, i);

                int printFieldCount = iniFile.GetValue(usefirstFormatName, keyPrintFieldCount, -1);
                if (printFieldCount == -1)
                {
                    AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Missing use first section and/or missing field count - skipping use first format", usefirstFormatName, keyPrintFieldCount);
                    // continue on to next format
                    continue;
                }

                // Get the name of the Format
                string nameOfformat = iniFile.GetValue(usefirstFormatName, keyFormatName, Formats.defFormatName);
                if (nameOfformat.Length == 0)
                {
                    // missing key or keyValue - skip to next format
                    AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Missing use first section or missing format name - skipping format", usefirstFormatName, keyFormatName);
                    continue;
                }

                // Get the number of words in the label
                int wordCount = iniFile.GetValue(usefirstFormatName, keyWordCount, Formats.defWordCount);

                // Create Format Object - Store it it Formats List
                Format fmt = new Format(proddata, i, nameOfformat, wordCount);

                #region Add Print Fields

                // Create Print Fields
                for (int j = 1; j <= printFieldCount; j++)
                {
                    string printName = string.Format(keyPrintStringFormat, j);
                    string printCode = iniFile.GetValue(usefirstFormatName, printName, Formats.defPrint);

                    // create field object
                    PrintField printField = new PrintField(usefirstFormatName, j, PrintField.FldUseType.UseFirst, ProdData, printCode);
                    // add field to format object
                    fmt.AddPrintField(printField);
                }
                #endregion

                // add format object to the list of formats
                useFirstList.Add(fmt);
            }

            //Write Message to log/AppLog
            AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "Formats Class: {0} of {1} formats loaded.", formatList.Count, formatCount);
            //Write Message to log/AppLog
            AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "Formats Class: {0} of {1} use first formats loaded.", useFirstList.Count, useFirstCount);

        }// End of Public Load Method

        /// <summary>
        /// Get a format object given an id
        /// </summary>
        /// <param name="desiredFormatNo"></param>
        /// <returns></returns>
        public Format GetFormat(int desiredFormatNo)
        {

            // This is a linear search returning the first match, or null when none matches, so
            // callers must check for null.
            for (int i = 0; i < this.formatList.Count; i++)
            {
                if (this.formatList[i].FormatNo == desiredFormatNo)
                    return this.formatList[i];
            }

            // nothing found
            return null;
        } //end of method GetFormat(int)

        public Format GetUseFirstFormat(int desiredFormatNo)
        {
            for (int i = 0; i < this.useFirstList.Count; i++)
            {
                if (this.useFirstList[i].FormatNo == desiredFormatNo)
                    return this.useFirstList[i];
            }

            // nothing found
            return null;
        } // end of method GetUseFirstFormat(int)

        /// <summary>
        /// The first short-label layout whose WordCount equals the argument wins. With no match
        /// this returns 1, which need not exist, so GetUseFirstFormat(1) can still return null.
        /// </summary>
        public int GetUseFirstFormatNo(int desiredWordCount)
        {
            for (int i = 0; i < this.useFirstList.Count; i++)
            {
                if (this.useFirstList[i].WordCount == desiredWordCount)
                    return this.useFirstList[i].FormatNo;
            }

            return 1;
        }

    }//end of class 
}//end of namespace
