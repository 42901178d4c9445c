using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace LandeLio
{
    // A class to manage a Product (STB) configuration
    //
    public class ProductData
    {
        /// <summary>
        /// Holds one product list per category, one record per category and one menu record, plus
        /// the field maps read from the settings file. The data file stores all product lines
        /// category by category, then the category lines, then the menu line.
        /// </summary>
        private const string sectionGeneral = "General";
        private const string keyFieldCount = "FieldCount";
        private const string keyFieldSeparator = "FieldSeparator";

        private const int defFieldCount = 41;
        private const char defFieldSeparator = ';';

        private const string sectionProduct = "Product";
        private const string sectionCategory = "Category";
        private const string sectionUseFirst = "UseFirst";

        /// <summary>
        /// Only this prefix is compared on load, so the extra text Save writes after it on the
        /// header line does not matter.
        /// </summary>
        private const string headerSignature = ">)*%?%@@@@@%?%*(<";

        private enum FieldType { Unknown, Product, Category, UseFirst };

        private string filename;

        /// <summary>
        /// Indexed as [category][button], in file order.
        /// </summary>
        private List<List<Record>> productRecords = new List<List<Record>>();

        private List<Record> categoryRecords = new List<Record>();

        /// <summary>
        /// Sized from FieldCount when this object is built. ClearRecord keeps that size, and only
        /// Open changes it, through SetRecord.
        /// </summary>
        private Record useFirstRecord = new Record();

        /// <summary>
        /// Static, so every instance and Record share it. LoadConfiguration overwrites both values,
        /// and records built before that keep the old field count.
        /// </summary>
        public static char FieldSeparator = defFieldSeparator;
        public static int FieldCount = defFieldCount;

        private bool readOnly;
        private bool fileChanged;

        public bool IsReadOnly
        {
            get { return readOnly; }
        }

        public string Filename
        {
            get { return filename; }
        }

        public bool FileChanged
        {
            get { return fileChanged; }
        }

        public static string EmptyRecord
        {
            // Returns FieldCount - 1 separators, which split into FieldCount empty fields. With
            // FieldCount 41 that is 40 separators.
            get
            {
                int i;
                string workStr = string.Empty;
                for (i = 0; i < FieldCount - 1; i++)
                {
                    workStr += FieldSeparator;
                }

                return workStr;
            }
        }

        private List<DataField> productFields = new List<DataField>();
        private List<DataField> categoryFields = new List<DataField>();
        private List<DataField> useFirstFields = new List<DataField>();

        public ProductData()
        {
            fileChanged = false;
        }

        public ProductData(string prodDataMapFile)
        {
            // This only loads the field maps. Records come from Open or New.
            LoadConfiguration(prodDataMapFile);
            fileChanged = false;
        }

        // CategoryCount - The actual number of categories
        //
        public int CategoryCount
        {
            get
            {
                return categoryRecords.Count;
            }
        }

        // ButtonsPerCategory - The actual number of buttons per category
        //
        public int ButtonsPerCategory
        {
            get
            {
                // Only the first category is checked. New, Open and Resize give every category the
                // same button count.
                if (productRecords.Count == 0)
                {
                    return 0;
                }

                return productRecords[0].Count;
            }
        }

        // AlternateNamesExist - Record fields (with names) exist in this ProductData
        //
        public Boolean AlternateNamesExist
        {
            get
            {
                string s;
                // A name that is not mapped gives -1, so the matching check below is skipped for
                // that record type.
                int altNameBtnFieldNo = GetProductFieldNo("lang2_btn_name", out s);
                int altNameCatFieldNo = GetCategoryFieldNo("lang2_btn_name", out s);
                int altNameMenuFieldNo = GetUseFirstFieldNo("lang2_btn_name", out s);

                // Returns at the first non-empty alternate name found among the categories and
                // their buttons, then checks the menu record.
                for (int i = 0; i < categoryRecords.Count; i++)
                {
                    if ((altNameCatFieldNo >= 0) &&
                        (categoryRecords[i].GetField(altNameCatFieldNo).Length > 0))
                    {
                        return true;
                    }
                    else if (altNameBtnFieldNo >= 0)
                    {
                        // Indexed by category position, so productRecords must have at least as
                        // many lists as categoryRecords.
                        for (int j = 0; j < productRecords[i].Count; j++)
                        {
                            if (productRecords[i][j].GetField(altNameBtnFieldNo).Length > 0)
                            {
                                return true;
                            }
                        }
                    }
                }

                if ((altNameMenuFieldNo >= 0) &&
                    (useFirstRecord.GetField(altNameMenuFieldNo).Length > 0))
                {
                    return true;
                }

                return false;
            }
        }

        // LoadConfiguration - Load the field structure, names and usage from an INI file
        //  Example INI file which match version 1.3.2 of the TelteRex PC software:
        //    
        //    [General]
        //    FieldCount=40
        //    FieldSeparator=;
        //    
        //    [Product]
        //    //First field used by LandeLio
        //    1="BTN_NAME | LS:Unlabeled"
        //    //FieldSeparator; or record separator cr/lf not allowed
        //    2="BTN_NAME2"
        //    3="BTN_PRICE_OVERRIDE | LS:None"
        //    4="BTN_PRICE_OVERRIDE"
        //    5="BTN_PRICE_ACTIVE"
        //    6="BTN_PRICE_SPECIALSOFF | 0"
        //    7="BTN_PRICE_SPECIAL1 | 0|#0.00"
        //    8="BTN_PRICE_SPECIAL2 | 0|#0.00"
        //    9="BTN_PRICE_SPECIAL3 | 0|#0.00"
        //    10="BTN_WEIGHT_REQ_CHECK | 0"
        //    11="BTN_WEIGHT_KRTLABEL | LS:Unknown"
        //    12="BTN_WEIGHT | 0.00"
        //    13="BTN_VOLUME_MAXPUMP | 0"
        //    14="BTN_WEIGHT_TARE | 0.00"
        //    15="BTN_WEIGHT_COUNTER | 0"
        //    16="BTN_CHECK_FOODSTAMP | 0"
        //    17="BTN_MSG_SALERECEIPT | LS:None"
        //    18="BTN_MSG_PLU | LS:None"
        //    19="BTN_MSG_TICKET | LS:None"
        //    20="BTN_MSG_SHRINK"
        //    21="BTN_MSG_NOSALE"
        //    22="BTN_MSG_CANPROD"
        //    23="BTN_MSG_CHECKLIST | LS:None"
        //    24="BTN_AUTH_COUNTTOKEN | 0"
        //    25="BTN_OFFER_CODE | LS:None"
        //    26="BTN_POINTS_EN_MIN | 0"
        //    27="BTN_POINTS_EN_MULT | 0"
        //    28="BTN_POINTS_KP_MIN | 0"
        //    29="BTN_POINTS_KP_POINTS | 0"
        //    30="BTN_POINTS_NUM_BALANCE | 0"
        //    31="BTN_POINTS_DISC_SETTING | 0"
        //    32="BTN_POINTS_LOAD_BALANCE | 0"
        //    33="BTN_SIZE_ID[1] | NONE"
        //    34="BTN_SIZE_ID[2] | NONE"
        //    35="BTN_SIZE_ID[3] | NONE"
        //    36="BTN_SIZE_ID[4] | NONE"
        //    37="BTN_MIX_MATCH_ID | LS:Unknown"
        //    38="BTN_DATE_EXPIRE | %Y%m%d|LS:MustUseBy"
        //    39="BTN_MSG_2ND_MONITOR | LS:None"
        //    //Field not used by TelteRex, specified to allow the setting of Red (ID=7) and Expired (ID=8) flags
        //    //LandeLio uses a combination of %Y%m%d (date) and %H:%M (time) in the BTN_DATE_EXPIRE (ID=38) to set 'Expired'
        //    40="BTN_FLAGS | 0"
        //    41="BTN_REQ_YIELDCALC_FL | 0"
        //
        //    [Category]
        //    1="CATMENU_NAME | LS:Unlabeled"
        //    2="CATMENU_NAME2"
        //    3="CATMENU_ID | LS:None"
        //    4="CATMENU_COLOR | LS:Unknown"
        //    5="CATMENU_ROWCOL | LS:None"          
        //
        //    [UseFirst]
        //    1="MENU_NAME | LS:UseFirst"
        //    2="MENU_NAME2 | LS:UseFirstAlternate"
        //    3="MENU_MODIFIED"
        //    4="MENU_TITLE"
        //    5="MENU_TYPE | 0"
        //    6="MENU_CATEGORY_COUNT | 5"
        //    7="MENU_VERSION | 9999"
        //    8="MENU_TIMEOUT_SALE | 117"
        //    9="MENU_TIMEOUT_NOSALE | 0"
        public void LoadConfiguration(string prodDataMapFile)
        {
            // Cleared first, so a missing settings file leaves every name unmapped and lookups
            // return -1 or empty. FieldCount and FieldSeparator keep their previous values in that
            // case.
            productFields.Clear();
            categoryFields.Clear();
            useFirstFields.Clear();

            if (!File.Exists(prodDataMapFile))
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "ProductData Map: ProductData Map File is missing");
                return;
            }

            //Get the filename without the path
            string dataMapFilename = Path.GetFileName(prodDataMapFile);

            AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Map: Loading ProductData Map File");

            INIFile fileMap = new INIFile(prodDataMapFile);

            // Read before the loops because FieldCount bounds all three sections. A key numbered
            // above FieldCount in any section is never read.
            FieldCount = fileMap.GetValue(sectionGeneral, keyFieldCount, defFieldCount);
            FieldSeparator = fileMap.GetValue(sectionGeneral, keyFieldSeparator, defFieldSeparator);

            for (int fldNo = 1; fldNo <= FieldCount; fldNo++)
            {
                string mapLine = fileMap.GetValue(sectionProduct, fldNo.ToString(), string.Empty);
                HandleMapLine(FieldType.Product, fldNo, mapLine);
            }
            for (int fldNo = 1; fldNo <= FieldCount; fldNo++)
            {
                string mapLine = fileMap.GetValue(sectionCategory, fldNo.ToString(), string.Empty);
                HandleMapLine(FieldType.Category, fldNo, mapLine);
            }
            for (int fldNo = 1; fldNo <= FieldCount; fldNo++)
            {
                string mapLine = fileMap.GetValue(sectionUseFirst, fldNo.ToString(), string.Empty);
                HandleMapLine(FieldType.UseFirst, fldNo, mapLine);
            }
        }

        /// <summary>
        /// Parses "name | default | format". Each part is trimmed and loses its quotes only when it
        /// both starts and ends with one. Parts past the third are ignored, and no part can contain
        /// '|'. Example: "BTN_WEIGHT | 0.00" gives name BTN_WEIGHT, default 0.00 and no format.
        /// </summary>
        private void HandleMapLine(FieldType fldType, int fldNo, string mapLine)
        {
            mapLine = mapLine.Trim();

            if (mapLine.Length == 0)
            {
                return;
            }

            //Filter out quote marks and effectively trim the value
            string[] thisRecord = mapLine.Split('|');

            int recArrayLen = thisRecord.Length;

            string fieldName = string.Empty;
            string defVal = string.Empty;
            string fldFormat = string.Empty;

            if (recArrayLen >= 1)
            {
                //Field Name
                fieldName = thisRecord[0].Trim();

                int valLen = fieldName.Length;
                if ((valLen >= 2) && (fieldName[0] == '\"') && (fieldName[valLen-1] == '\"'))
                {
                    fieldName = fieldName.Trim('\"');
                }
            }

            if (recArrayLen >= 2)
            {
                //Field default value
                defVal = thisRecord[1].Trim();

                int valLen = defVal.Length;
                if ((valLen >= 2) && (defVal[0] == '\"') && (defVal[valLen - 1] == '\"'))
                {
                    defVal = defVal.Trim('\"');
                }
            }

            if (recArrayLen >= 3)
            {
                //Field format string
                fldFormat = thisRecord[2].Trim();

                int valLen = fldFormat.Length;
                if ((valLen >= 2) && (fldFormat[0] == '\"') && (fldFormat[valLen - 1] == '\"'))
                {
                    fldFormat = fldFormat.Trim('\"');
                }
            }

            // A line with no name maps nothing, so that field number cannot be read or written by
            // name.
            if (fieldName.Length > 0)
            {
                // FieldID is the 1-based key number and is used directly as the Record field
                // index.
                DataField thisField = new DataField(fieldName, fldNo, defVal, fldFormat);

                switch (fldType)
                {
                    case FieldType.Product:
                        productFields.Add(thisField);
                        break;

                    case FieldType.Category:
                        categoryFields.Add(thisField);
                        break;

                    case FieldType.UseFirst:
                        useFirstFields.Add(thisField);
                        break;
                }
            }
        }

        // New - Create a new database, replacing all records with empty records
        //
        public void New(int categoryCount, int buttonsPerCategory)
        {
            readOnly = false;
            fileChanged = false;
            filename = string.Empty;

            productRecords.Clear();
            categoryRecords.Clear();
            // Blanked in place, so the menu record keeps its current field count.
            useFirstRecord.ClearRecord();

            for (int cat = 0; cat < categoryCount; cat++)
            {
                List<Record> productList = new List<Record>();
                for (int btn = 0; btn < buttonsPerCategory; btn++)
                {
                    productList.Add(new Record(ProductData.EmptyRecord));
                }

                productRecords.Add(productList);
            }

            for (int cat = 0; cat < categoryCount; cat++)
            {
                categoryRecords.Add(new Record(ProductData.EmptyRecord));
            }

            useFirstRecord.ClearRecord();
        }

        // OpenFromTemp - Open a Product (STB) configuration from temporary storage
        //
        public void OpenFromTemp(string tempFilename)
        {
            // Load from the provided file
            Open(tempFilename);

            // Purge any reference to the provided file meaning
            // changes must be Saved As...
            filename = string.Empty;
            readOnly = false;

            // We want the user to be prompted if data in
            // temporary memory is being replaced
            fileChanged = true;
        }

        // Open - Open a Product (STB) configuration
        //
        public void Open(string dataFilename)
        {
            filename = dataFilename;
            fileChanged = false;

            int lineCount = 0;
            int readCount = 0;
            int defCount = 0;

            productRecords.Clear();
            categoryRecords.Clear();
            useFirstRecord.ClearRecord();

            if (!File.Exists(filename))
            {
                AppLog.Message(AppLog.Target.Log, AppLog.Level.Error, "ProductData Class: Error - ({0}) does not exist.", dataFilename);
            }

            readOnly = false;

            string thisline;
            int categoryCount;
            int buttonsPerCategory;

            //Deal with the odd-sized files that have 192 buttons/cat
            EvaluateFile(filename, out categoryCount, out buttonsPerCategory);

            // Must match the encoding that Save writes and EvaluateFile counts with.
            using (StreamReader sr = new StreamReader(filename, Encoding.Unicode))
            {
                try
                {
                    AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Class: Opening {0}", dataFilename);

                    //Import category/product detail records
                    for (int cat = 0; cat < categoryCount; cat++)
                    {
                        List<Record> productList = new List<Record>();
                        for (int btn = 0; btn < buttonsPerCategory; btn++)
                        {
                            // Missing trailing lines become empty records and mark the file
                            // changed, so the user is asked to save the padded layout. lineCount
                            // still advances, so logged numbers match the expected line positions.
                            if (sr.Peek() == -1)
                            {
                                lineCount++;
                                productList.Add(new Record(ProductData.EmptyRecord));
                                fileChanged = true;

                                defCount++;
                                AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Class: Missing line (Ln#{0})", lineCount);
                            }
                            else
                            {
                                thisline = sr.ReadLine();
                                lineCount++;

                                thisline = thisline.Trim();

                                // Only the first physical line may be the header. When it matches,
                                // the next line is read in its place, and lineCount counts both so
                                // logged numbers stay equal to file line numbers.
                                if (lineCount == 1) //Bypass TelteRex.INI header
                                {
                                    if (string.Compare(thisline, 0, headerSignature, 0, headerSignature.Length) == 0)
                                    {
                                        thisline = sr.ReadLine();
                                        lineCount++;

                                        thisline = thisline.Trim();
                                    }
                                }

                                // Validate the integrity of the line (false if invalid)
                                if (!ValidateLine(thisline, lineCount))
                                {
                                    //If the line isn't valid, replace it with a blank/default line
                                    productList.Add(new Record(ProductData.EmptyRecord));
                                    fileChanged = true;

                                    defCount++;
                                }
                                else
                                {
                                    productList.Add(new Record(thisline));

                                    readCount++;
                                }
                            }
                        }

                        productRecords.Add(productList);
                    }

                    //Import category records
                    for (int cat = 0; cat < categoryCount; cat++)
                    {
                        if (sr.Peek() == -1)
                        {
                            lineCount++;
                            categoryRecords.Add(new Record(ProductData.EmptyRecord));
                            fileChanged = true;

                            defCount++;
                            AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Class: Missing line (Ln#{0})", lineCount);
                        }
                        else
                        {
                            thisline = sr.ReadLine();
                            lineCount++;

                            thisline = thisline.Trim();

                            // Validate the integrity of the line (false if invalid)
                            if (!ValidateLine(thisline, lineCount))
                            {
                                //If the line isn't valid, replace it with a blank/default line
                                categoryRecords.Add(new Record(ProductData.EmptyRecord));
                                fileChanged = true;

                                defCount++;
                            }
                            else
                            {
                                categoryRecords.Add(new Record(thisline));

                                readCount++;
                            }
                        }
                    }

                    //Import menu/use-first record
                    if (sr.Peek() == -1)
                    {
                        lineCount++;
                        useFirstRecord.SetRecord(ProductData.EmptyRecord);
                        fileChanged = true;

                        defCount++;
                        AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Class: Missing line (Ln#{0})", lineCount);
                    }
                    else
                    {
                        thisline = sr.ReadLine();
                        lineCount++;

                        thisline = thisline.Trim();

                        // Validate the integrity of the line (false if invalid)
                        if (!ValidateLine(thisline, lineCount))
                        {
                            //If the line isn't valid, replace it with a blank/default line
                            useFirstRecord.SetRecord(ProductData.EmptyRecord);
                            fileChanged = true;

                            defCount++;
                        }
                        else
                        {
                            useFirstRecord.SetRecord(thisline);

                            readCount++;
                        }
                    }
                }
                catch (Exception ex)
                {
                    AppLog.Message(AppLog.Target.Log, AppLog.Level.Error, "ProductData Class: Error reading {0} - {1}", dataFilename, ex.Message);
                }
                finally
                {
                    sr.Close();
                }
            }

            AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Class: {0} lines processed; {1} missing or ignored", readCount, defCount);
        }

        //Deal with the oddly-sized files that have 192, as well as 96, buttons/cat
        private void EvaluateFile(string filename, out int categoryCount, out int buttonsPerCategory)
        {
            //Read the whole, so we have a count
            int lineCount = 0;
            // Reads the whole file once only to count lines, including blank ones and any header
            // line.
            using (StreamReader sr = new StreamReader(filename, Encoding.Unicode))
            {
                // Each bound below is the line count of the next larger layout without a header.
                // 5x96 is 480 + 5 + 1 = 486 lines, 6x96 is 576 + 6 + 1 = 583, and 6x192 is 1152 +
                // 6 + 1 = 1159. A file gets the largest layout it reaches, so a file short of a
                // bound is read as the smaller layout. A 6x192 file with its header (1160 lines)
                // still counts as 6x192.
                while (sr.ReadLine() != null)
                    lineCount++;
            }

            //5 cat * 48 Btns ==  16512 B  7695~
            if (lineCount < 486)   //# lines = 240 + 5 + 2 headers = 247 * 2
            {
                categoryCount = 5;
                buttonsPerCategory = 48;
            }
            //5 cat * 96 Btns == 32.28 kB 11039~
            else if (lineCount < 583)   //# lines = 480 + 5 + 2 headers = 487 * 2
            {
                categoryCount = 5;
                buttonsPerCategory = 96;
            }
            //6 cat * 96 Btns == 38.26 kB 18013~
            else if (lineCount < 1159)  //# lines = 576 + 6 + 2 headers = 584 * 2
            {
                categoryCount = 6;
                buttonsPerCategory = 96;
            }
            //6 cat * 192Btns == 73.77 kB 36453~
            else                        //# lines = 1152 + 6 + 2 headers = 1160 * 2
            {
                categoryCount = 6;
                buttonsPerCategory = 192;
            }
        }

        private bool ValidateLine(string thisLine, int lineNo)
        {
            // A blank line is rejected before counting, since with FieldCount 1 it would otherwise
            // pass with zero separators.
            if (thisLine.Length == 0)
            {
                AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Class: Unexpected blank line (Ln#{0})", lineNo);
                return false;
            }

            //Check for FieldCount fields separated by FieldSeparator
            int separators = 0;
            // Separators are counted raw, with no quoting or escaping. With FieldCount 41 a valid
            // line has exactly 40, which is why Record.SetField strips the separator from values.
            foreach (char c in thisLine)
            {
                if (c == FieldSeparator)
                {
                    separators++;
                }
            }

            //We expect 1 less FieldSeparators than FieldCount 
            if (separators == FieldCount - 1)
            {
                return true;
            }

            AppLog.Message(AppLog.Target.Log, AppLog.Level.Info, "ProductData Class: Field count mismatch (Ln#{0}) - Expected {1} fields, Found {2}",
                lineNo, FieldCount, separators + 1);

            return false;
        }

        // ClearProductField - Clear all fields of a product record
        //
        public void ClearProductField(int category, int element)
        {
            // Indexes past the end are ignored. Negative indexes are not tested and must not be
            // passed.
            if (category >= productRecords.Count)
            {
                return;
            }
            if (element >= productRecords[category].Count)
            {
                return;
            }
            
            productRecords[category][element].ClearRecord();
            fileChanged = true;
        }

        // SetProductField - Set the value of a product record field
        //
        public void SetProductField(int category, int element, string fieldName, string value)
        {
            if (category >= productRecords.Count)
            {
                return;
            }
            if (element >= productRecords[category].Count)
            {
                return;
            }

            int fieldNo;
            string defaultValue;

            fieldNo = GetProductFieldNo(fieldName, out defaultValue);
            // Field numbers start at 1, so 0 or less means the name is not mapped.
            if (fieldNo <= 0)
            {
                return;
            }
            // The OR keeps an earlier change flagged when this set changes nothing.
            fileChanged |= productRecords[category][element].SetField(fieldNo, value);
        }

        // SetCategoryField - Set the value of a category record field
        //
        public void SetCategoryField(int category, string fieldName, string value)
        {
            if (category >= categoryRecords.Count)
            {
                return;
            }

            int fieldNo;
            string defaultValue;

            fieldNo = GetCategoryFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return;
            }
            fileChanged |= categoryRecords[category].SetField(fieldNo, value);
        }

        // SetUseFirstField - Set the value of a use-first record field
        //
        public void SetUseFirstField(string fieldName, string value)
        {
            int fieldNo;
            string defaultValue;

            fieldNo = GetUseFirstFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return;
            }
            fileChanged |= useFirstRecord.SetField(fieldNo, value);
        }

        // SetProductFieldInt - Set the value of an integer product record field (convert to string)
        //
        public void SetProductFieldInt(int category, int element, string fieldName, int numValue)
        {
            SetProductField(category, element, fieldName, numValue.ToString());
        }

        // SetCategoryFieldInt - Set the value of an integer category record field (convert to string)
        //
        public void SetCategoryFieldInt(int category, string fieldName, int numValue)
        {
            SetCategoryField(category, fieldName, numValue.ToString());
        }

        // SetUseFirstFieldInt - Set the value of an integer use-first record field (convert to string)
        //
        public void SetUseFirstFieldInt(string fieldName, int numValue)
        {
            SetUseFirstField(fieldName, numValue.ToString());
        }

        // GetProductField - Get the value of a product record field
        //
        public string GetProductField(int category, int element, string fieldName)
        {
            string defaultValue;

            if (category >= productRecords.Count)
            {
                return string.Empty;
            }
            if (element >= productRecords[category].Count)
            {
                return string.Empty;
            }

            int fieldNo = GetProductFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return string.Empty;
            }

            string thisField = productRecords[category][element].GetField(fieldNo);

            // A stored empty value reads as the default, so callers cannot tell an empty field
            // from an unset one here. For categories, GetCategoryFieldWODefault gives the raw
            // value.
            if (thisField.Length == 0)
            {
                //Localize the default value, if LS Token is present
                thisField = LocalizeDefault(defaultValue);
            }

            return thisField;
        }

        // GetProductField - Get the value of a product record field from a product record
        //
        public string GetProductField(Record pdRecord, string fieldName)
        {
            string defaultValue;

            int fieldNo = GetProductFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return string.Empty;
            }

            string thisField = pdRecord.GetField(fieldNo);

            if (thisField.Length == 0)
            {
                //Localize the default value, if LS Token is present
                thisField = LocalizeDefault(defaultValue);
            }

            return thisField;
        }

        // GetProductFieldInt - Return the value of an integer product record field
        //
        public int GetProductFieldInt(int category, int element, string fieldName)
        {
            string fieldValue = GetProductField(category, element, fieldName);

            try
            {
                // Empty or non-numeric text, decimal text such as 0.00, and out-of-range values
                // all throw inside Convert.ToInt32 and come back as 0. Parsing uses the current
                // culture.
                return Convert.ToInt32(fieldValue);
            }
            catch
            {
                return 0;
            }
        }

        public int GetProductFieldInt(Record pdRecord, string fieldName)
        {
            string fieldValue = GetProductField(pdRecord, fieldName);

            try
            {
                return Convert.ToInt32(fieldValue);
            }
            catch
            {
                return 0;
            }
        }

        // GetFormattedProductField - Get the formatted value of a product record field
        //
        public string GetFormattedProductField(int category, int element, string fieldName)
        {
            string fieldValue = GetProductField(category, element, fieldName);
            string fieldFormat = GetProductFormatString(fieldName);

            // Empty values are returned unformatted here, unlike the category and menu versions.
            // The value is passed as {0} to the stored format.
            if ((fieldValue.Length == 0) || (fieldFormat.Length == 0))
            {
                return fieldValue;
            }

            return string.Format(fieldFormat, fieldValue);
        }

        // GetFormattedProductField - Get the formatted value of a product record field
        //
        public string GetFormattedProductField(Record pdRecord, string fieldName)
        {
            string fieldValue = GetProductField(pdRecord, fieldName);
            string fieldFormat = GetProductFormatString(fieldName);

            if ((fieldValue.Length == 0) || (fieldFormat.Length == 0))
            {
                return fieldValue;
            }

            return string.Format(fieldFormat, fieldValue);
        }

        // GetCategoryField - Get the value of a category record field
        //
        public string GetCategoryField(int category, string fieldName)
        {
            if (category >= categoryRecords.Count)
            {
                return string.Empty;
            }

            string defaultValue;
            int fieldNo = GetCategoryFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return string.Empty;
            }

            string thisField = categoryRecords[category].GetField(fieldNo);

            if (thisField.Length == 0)
            {
                //Localize the default value, if LS Token is present
                thisField = LocalizeDefault(defaultValue);
            }

            return thisField;
        }

        // GetCategoryFieldWODefault - Get the value of a category record field
        //  Returns Empty instead of a default value
        //
        public string GetCategoryFieldWODefault(int category, string fieldName)
        {
            if (category >= categoryRecords.Count)
            {
                return string.Empty;
            }

            string defaultValue;
            int fieldNo = GetCategoryFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return string.Empty;
            }

            string thisField = categoryRecords[category].GetField(fieldNo);

            return thisField;
        }

        // GetCategoryFieldDefault - Get the default value of a category record field
        //  Returns default value always
        //
        public string GetCategoryFieldDefault(int category, string fieldName)
        {
            if (category >= categoryRecords.Count)
            {
                return string.Empty;
            }

            string defaultValue;
            int fieldNo = GetCategoryFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return string.Empty;
            }

            //Localize the default value, if LS Token is present
            return LocalizeDefault(defaultValue);
        }

        // GetCategoryFieldInt - Return the value of an integer category record field
        //
        public int GetCategoryFieldInt(int category, string fieldName)
        {
            string fieldValue = GetCategoryField(category, fieldName);

            try
            {
                return Convert.ToInt32(fieldValue);
            }
            catch
            {
                return 0;
            }
        }

        // GetFormattedCategoryField - Get the formatted value of a category record field
        //
        public string GetFormattedCategoryField(int category, string fieldName)
        {
            string fieldValue = GetCategoryField(category, fieldName);
            string fieldFormat = GetCategoryFormatString(fieldName);

            // This formats even an empty value.
            if (fieldFormat.Length == 0)
            {
                return fieldValue;
            }

            return string.Format(fieldFormat, fieldValue);
        }

        // GetUseFirstField - Get the value of a use-first record field
        //
        public string GetUseFirstField(string fieldName)
        {
            string defaultValue;
            int fieldNo;
            string thisField = string.Empty;

            fieldNo = GetUseFirstFieldNo(fieldName, out defaultValue);
            if (fieldNo <= 0)
            {
                return string.Empty;
            }

            thisField = useFirstRecord.GetField(fieldNo);

            if (thisField.Length == 0)
            {
                //Localize the default value, if LS Token is present
                thisField = LocalizeDefault(defaultValue);
            }

            return thisField;
        }

        // GetUseFirstFieldInt - Return the value of an integer use-first record field
        //
        public int GetUseFirstFieldInt(string fieldName)
        {
            string fieldValue = GetUseFirstField(fieldName);

            try
            {
                return Convert.ToInt32(fieldValue);
            }
            catch
            {
                return 0;
            }
        }

        // GetFormattedUseFirstField - Get the formatted value of a use-first record field
        //
        public string GetFormattedUseFirstField(string fieldName)
        {
            string fieldValue = GetUseFirstField(fieldName);
            string fieldFormat = GetUseFirstFormatString(fieldName);

            if (fieldFormat.Length == 0)
            {
                return fieldValue;
            }

            return string.Format(fieldFormat, fieldValue);
        }


        public int GetProductFieldNo(string fieldName, out string defaultValue)
        {
            // List.Find returns the first match, so if a name is duplicated only its lowest field
            // number is reachable.
            DataField fld = productFields.Find((dfld) => { return dfld.FieldName == fieldName; });

            if (fld == null)
            {
                defaultValue = string.Empty;
                return -1;
            }

            defaultValue = fld.DefaultValue;
            return fld.FieldID;
        }

        public string GetProductFieldName(int fieldID)
        {
            // Returns empty when no field has this ID.
            DataField fld = productFields.Find((dfld) => { return dfld.FieldID == fieldID; });

            if (fld == null)
            {
                return string.Empty;
            }

            return fld.FieldName;
        }

        private string GetProductFormatString(string fieldName)
        {
            DataField fld = productFields.Find((dfld) => { return dfld.FieldName == fieldName; });

            if (fld == null)
            {
                return string.Empty;
            }

            return fld.Format;
        }

        private int GetCategoryFieldNo(string fieldName, out string defaultValue)
        {
            DataField fld = categoryFields.Find((dfld) => { return dfld.FieldName == fieldName; });

            if (fld == null)
            {
                defaultValue = string.Empty;
                return -1;
            }

            defaultValue = fld.DefaultValue;
            return fld.FieldID;
        }

        private string GetCategoryFormatString(string fieldName)
        {
            DataField fld = categoryFields.Find((dfld) => { return dfld.FieldName == fieldName; });

            if (fld == null)
            {
                return string.Empty;
            }

            return fld.Format;
        }

        private int GetUseFirstFieldNo(string fieldName, out string defaultValue)
        {
            DataField fld = useFirstFields.Find((dfld) => { return dfld.FieldName == fieldName; });

            if (fld == null)
            {
                defaultValue = string.Empty;
                return -1;
            }

            defaultValue = fld.DefaultValue;
            return fld.FieldID;
        }

        private string GetUseFirstFormatString(string fieldName)
        {
            DataField fld = useFirstFields.Find((dfld) => { return dfld.FieldName == fieldName; });

            if (fld == null)
            {
                return string.Empty;
            }

            return fld.Format;
        }

        /// <summary>
        /// Only these three tokens are resolved, ignoring case. Any other default, including other
        /// LS: tokens, is returned as written.
        /// </summary>
        private string LocalizeDefault(string defVal)
        {
            //Special Cases
            if (string.Compare(defVal, "LS:MustUseBy", true) == 0)
            {
                return LS.Get(LS.Str.MustUseBy);
            }
            else if (string.Compare(defVal, "LS:UseFirst", true) == 0)
            {
                return LS.Get(LS.Selector.Primary, LS.Str.UseFirst);
            }
            else if (string.Compare(defVal, "LS:UseFirstAlternate", true) == 0)
            {
                return LS.Get(LS.Selector.Alternate, LS.Str.UseFirst);
            }

            return defVal;
        }

        // SortRecords - Sort the records of a category display with non-empty records first, and in alphanumeric order (by the first field) 
        //
        public void SortRecords(int category)
        {
            // List.Sort is not stable, so buttons with equal first fields may change order. The
            // category index is not range-checked.
            productRecords[category].Sort();
        }

        // Close - Close the database, purging the records
        //
        public void Close()
        {
            // The field maps, FieldCount and FieldSeparator are kept. Only the records are
            // dropped.
            productRecords.Clear();
            categoryRecords.Clear();
            useFirstRecord.ClearRecord();

            fileChanged = false;
        }

        // Save - Save an open Product (STB) configuration to the opened file location
        //
        public void Save()
        {
            // A new or temp-loaded set has no filename, so this does nothing and the changed flag
            // stays set. SaveAs must be used instead.
            if (filename.Length <= 0)
            {
                return;
            }

            // Overwrites the file in the same encoding that Open reads.
            using (StreamWriter sw = new StreamWriter(filename, false, Encoding.Unicode))
            {
                // If this is a 6 cat x 192 btn FmCE-specific file, 
                //   write the header that flags this version of FM
                if ((categoryRecords.Count == 6) && (productRecords[0].Count == 192))
                {
                    sw.WriteLine(">)*%?%@@@@@%?%*(<|9417|2|6|192|");
                }

                // The write order must match Open: all products category by category, then
                // categories, then the menu line.
                for (int cat = 0; cat < productRecords.Count; cat++)
                {
                    for (int btn = 0; btn < productRecords[cat].Count; btn++)
                    {
                        sw.WriteLine(productRecords[cat][btn].GetRecord());
                    }
                }

                for (int cat = 0; cat < categoryRecords.Count; cat++)
                {
                    sw.WriteLine(categoryRecords[cat].GetRecord());
                }

                sw.WriteLine(useFirstRecord.GetRecord());
            }
            fileChanged = false;
        }

        // SaveAs - Save this Product database to a new location, and open it
        //
        public void SaveAs(string newFilename)
        {
            // The object now refers to the new file, so later Save calls write there.
            filename = newFilename;

            Save();
        }

        // SaveCopyAs - Save this Product database to a new location without affecting the opened file
        //
        public void SaveCopyAs(string newFilename)
        {
            string oldFilename = filename;
            bool oldFileChanged = fileChanged;

            filename = newFilename;

            Save();

            // Save clears fileChanged, so both values are restored to leave the open file's state
            // unchanged.
            filename = oldFilename;
            fileChanged = oldFileChanged;
        }

        // GetRecord - Get a complete product record as a delimited string
        //
        public string GetRecord(int category, int element)
        {
            // There is no bounds check, so out-of-range indexes throw.
            return productRecords[category][element].GetRecord();
        }

        // Resize - replace the current data set with one scaled to the new size
        //
        public void Resize(int newCategoryCount, int newButtonsPerCategory)
        {
            //Remove categories to from the end of the Category Records list
            if (categoryRecords.Count > newCategoryCount)
            {
                // Categories are trimmed or padded at the end, so surviving ones keep their
                // positions. Example: going from 6x192 to 5x96 drops the sixth category and
                // buttons 97 to 192 of the other five.
                int startCopy = newCategoryCount;
                int copyCount = categoryRecords.Count - newCategoryCount;
                categoryRecords.RemoveRange(startCopy, copyCount);
                fileChanged = true;
            }
            else if (categoryRecords.Count < newCategoryCount)  //Add categories to from the end of the Category Records list
            {
                for (int i = categoryRecords.Count; i < newCategoryCount; i++)
                {
                    categoryRecords.Add(new Record(ProductData.EmptyRecord));
                }
                fileChanged = true;
            }


            //Remove categories to from the end of the Product Records list
            if (productRecords.Count > newCategoryCount)
            {
                // After this, productRecords has at most newCategoryCount lists. The loop below
                // sizes the existing ones and appends any that are missing.
                int startCopy = newCategoryCount;
                int copyCount = productRecords.Count - newCategoryCount;
                productRecords.RemoveRange(startCopy, copyCount);
                fileChanged = true;
            }


            //The first N categories are all that are concerned with resizing of buttons (per category)
            for (int cat = 0; cat < newCategoryCount; cat++)
            {
                if (cat < productRecords.Count)
                {
                    //Remove buttons from the end of the Product Records list
                    if (productRecords[cat].Count > newButtonsPerCategory)
                    {
                        int startCopy = newButtonsPerCategory;
                        int copyCount = productRecords[cat].Count - newButtonsPerCategory;
                        productRecords[cat].RemoveRange(startCopy, copyCount);
                        fileChanged = true;
                    }
                    else if (newButtonsPerCategory > productRecords[cat].Count) //Add Buttons to from the end of the Product Records lists
                    {
                        for (int btn = productRecords[cat].Count; btn < newButtonsPerCategory; btn++)
                        {
                            productRecords[cat].Add(new Record(ProductData.EmptyRecord));
                        }
                        fileChanged = true;
                    }
                }
                else //The category is completely new - Fill it with buttons
                {
                    List<Record> tempList = new List<Record>();
                    for (int btn = 0; btn < newButtonsPerCategory; btn++)
                    {
                        tempList.Add(new Record(ProductData.EmptyRecord));
                    }

                    productRecords.Add(tempList);
                    fileChanged = true;
                }
            }
        }
    }

    //A class for managing field properties
    //
    public class DataField
    {
        /// <summary>
        /// FieldID is the 1-based position in the record. DefaultValue is shown when the stored
        /// field is empty, and Format is passed to string.Format with the value as {0}.
        /// </summary>
        public string FieldName { get; set; }

        public int FieldID { get; set; }

        public string DefaultValue { get; set; }

        public string Format { get; set; }

        public DataField(string fldName, int fldID)
        {
            FieldName = fldName;
            FieldID = fldID;
            DefaultValue = string.Empty;
            Format = string.Empty;
        }

        public DataField(string fldName, int fldID, string defValue)
        {
            FieldName = fldName;
            FieldID = fldID;
            DefaultValue = defValue;
            Format = string.Empty;
        }

        public DataField(string fldName, int fldID, string defValue, string format)
        {
            FieldName = fldName;
            FieldID = fldID;
            DefaultValue = defValue;
            Format = format;
        }
    }
}
