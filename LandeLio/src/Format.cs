/*
 * Holds one label format: its number, name, optional word count, ordered print and edit field
 * lists, and two text settings, an admin notice and a descriptive name. ProcessAdminNotice and
 * ProcessDescriptiveName read settings written as "source:value". They split the trimmed text at
 * the first colon and look up the prefix ("CS" or "LS", any case) and any localized-string name in
 * static dictionaries built by the static constructor. They store either the literal text or an
 * enum choice. The AdminNotice and DescriptiveName getters resolve that choice on every read,
 * calling LS.Get for localized entries.
 */
namespace LandeLio
{
    using System;
    using System.Collections.Generic;

    public class Format
    {
        private ProductData pd;

        private int formatNo;

        private string formatName;

        private List<PrintField> printFieldList = new List<PrintField>();

        private List<EditField> editFieldList = new List<EditField>();

        /// <summary>
        /// Stays 0 unless the four-argument constructor supplies a value.
        /// </summary>
        private int wordCount;

        private bool loadError;

        /// <summary>
        /// Defaults to DoesNotExist, the first enum member, until ProcessAdminNotice assigns it;
        /// with that value AdminNotice returns an empty string.
        /// </summary>
        private Format.AdminNoticeSourceType adminNoticeSource;

        private string adminNoticeCSField = string.Empty;

        /// <summary>
        /// Stays Undefined when an "LS:" notice names an unknown entry, so AdminNotice then returns
        /// an empty string even though the source is LocalizedString.
        /// </summary>
        private Format.AdminNoticeLSFieldType adminNoticeLSField;
        /// <summary>
        /// Defaults to DoesNotExist; DescriptiveName does not test for that value and falls through
        /// to the localized switch, where Undefined yields "Format N".
        /// </summary>
        private Format.DescriptiveNameSourceType descriptiveNameSource;
        private string descriptiveNameCSField = string.Empty;

        private Format.DescriptiveNameLSFieldType descriptiveNameLSField;

        private bool isNutritionLabel;

        #region Administrative Notice Source
        /// <summary>
        /// Keys compare case-insensitively through the comparer set in the static constructor, so
        /// "cs", "Cs" and "CS" all select ConstantString.
        /// </summary>
        private static Dictionary<string, AdminNoticeSourceType> editAdminNoticeSourceDictionary;
        private enum AdminNoticeSourceType { DoesNotExist, ConstantString, LocalizedString }
        #endregion Administrative Notice Source

        #region Administrative Notice Localized String Field
        /// <summary>
        /// Keys are the enum member names themselves, so renaming a member changes the text a
        /// setting must contain.
        /// </summary>
        private static Dictionary<string, AdminNoticeLSFieldType> adminNoticeLSFieldDictionary;
        private enum AdminNoticeLSFieldType { Undefined, AdminNoticeFMFmt6, AdminNoticeFMFmt7 }
        #endregion Administrative Notice Localized String Field

        #region Descriptive Name Source
        private static Dictionary<string, DescriptiveNameSourceType> descriptiveNameSourceDictionary;
        private enum DescriptiveNameSourceType { DoesNotExist, ConstantString, LocalizedString }
        #endregion Descriptive Name Source

        #region Descriptive Name Localized String Field
        private static Dictionary<string, DescriptiveNameLSFieldType> descriptiveNameLSDictionary;
        /// <summary>
        /// Undefined has no dictionary key, so a setting cannot select it; it only remains as the
        /// default.
        /// </summary>
        private enum DescriptiveNameLSFieldType
        {
            Undefined, Fmt1DescriptiveName, Fmt2DescriptiveName, Fmt3DescriptiveName,
            Fmt4DescriptiveName, Fmt5DescriptiveName, Fmt6DescriptiveName, Fmt7DescriptiveName,
            Fmt8DescriptiveName
        }
        #endregion  Descriptive Name Localized String Field

        #region Constructor(s)
        /// <summary>
        /// Only stores the values; both text settings stay at their defaults until the Process
        /// methods run.
        /// </summary>
        public Format(ProductData prodData, int fmtNo, string fmtName)
        {
            this.pd = prodData;
            this.formatNo = fmtNo;
            this.formatName = fmtName;
            wordCount = 0;
        }

        /// <summary>
        /// Runs the three-argument constructor first and then replaces the zero word count.
        /// </summary>
        public Format(ProductData prodData, int fmtNo, string fmtName, int wordCount)
            : this(prodData, fmtNo, fmtName)
        {
            this.wordCount = wordCount;
        }
        #endregion Constructor(s)

        #region Properties
        public string FormatName
        {
            get { return formatName; }
        }

        public int FormatNo
        {
            get { return formatNo; }
        }

        public int WordCount
        {
            get { return wordCount; }
        }

        public bool LoadError
        {
            get { return loadError; }
            set { loadError = value; }
        }

        /// <summary>
        /// Returns the constant text for a "CS:" setting or the localized text for a known "LS:"
        /// name; every other state returns an empty string.
        /// </summary>
        public string AdminNotice
        {
            get
            {
                if (this.adminNoticeSource == AdminNoticeSourceType.ConstantString)
                    return this.adminNoticeCSField;
                if (this.adminNoticeSource == AdminNoticeSourceType.LocalizedString)
                {
                    switch (this.adminNoticeLSField)
                    {
                        case AdminNoticeLSFieldType.AdminNoticeFMFmt6:
                            return LS.Get(LS.Str.Format6UseTelteRexEditUtility);
                        case AdminNoticeLSFieldType.AdminNoticeFMFmt7:
                            return LS.Get(LS.Str.Format7UseTelteRexEditUtility);
                    }
                }

                return string.Empty;
            }
        }

        /// <summary>
        /// Only ConstantString returns the stored text; any other source goes through the switch.
        /// For example, format 3 with no valid localized choice returns "Format 3".
        /// </summary>
        public string DescriptiveName
        {
            get 
            {
                if (this.descriptiveNameSource == DescriptiveNameSourceType.ConstantString)
                    return this.descriptiveNameCSField;

                switch (this.descriptiveNameLSField)
                {
                    case DescriptiveNameLSFieldType.Fmt1DescriptiveName:
                        return LS.Get(LS.Str.Format1DescriptiveName);
                    case DescriptiveNameLSFieldType.Fmt2DescriptiveName:
                        return LS.Get(LS.Str.Format2DescriptiveName);
                    case DescriptiveNameLSFieldType.Fmt3DescriptiveName:
                        return LS.Get(LS.Str.Format3DescriptiveName);
                    case DescriptiveNameLSFieldType.Fmt4DescriptiveName:
                        return LS.Get(LS.Str.Format4DescriptiveName);
                    case DescriptiveNameLSFieldType.Fmt5DescriptiveName:
                        return LS.Get(LS.Str.Format5DescriptiveName);
                    case DescriptiveNameLSFieldType.Fmt6DescriptiveName:
                        return LS.Get(LS.Str.Format6DescriptiveName);
                    case DescriptiveNameLSFieldType.Fmt7DescriptiveName:
                        return LS.Get(LS.Str.Format7DescriptiveName);
                    case DescriptiveNameLSFieldType.Fmt8DescriptiveName:
                        return LS.Get(LS.Str.Format8DescriptiveName);
                    default:
                        return string.Format("{0} {1}", "Format", this.formatNo);
                }
            }
        }

        public int PrintFieldCount
        {
            get { return printFieldList.Count; }
        }

        public bool IsNutritionLabel
        {
            get { return isNutritionLabel; }
            set { isNutritionLabel = value; }
        }

        public int EditFieldCount
        {
            get { return editFieldList.Count; }
        }
        #endregion Properties

        #region Public API
        public void AddPrintField(PrintField fld)
        {
            printFieldList.Add(fld);
        }

        /// <summary>
        /// The index is the zero-based position in the order fields were added; the List indexer
        /// throws ArgumentOutOfRangeException outside 0 to PrintFieldCount - 1.
        /// </summary>
        public PrintField GetPrintField(int FieldNo)
        {
            return printFieldList[FieldNo];
        }

        public void AddEditField(EditField fld)
        {
            editFieldList.Add(fld);
        }

        /// <summary>
        /// Same zero-based, add-order indexing as GetPrintField, bounded by EditFieldCount.
        /// </summary>
        public EditField GetEditField(int FieldNo)
        {
            return editFieldList[FieldNo];
        }

        /// <summary>
        /// Example: "LS:AdminNoticeFMFmt6" gives source "LS" and value "AdminNoticeFMFmt6", while
        /// "CS:Call the office" stores "Call the office" as the notice. Errors are logged, not
        /// thrown.
        /// </summary>
        public void ProcessAdminNotice(string iniSection, string iniKey, string notice)
        {
            // A null notice throws here because Trim is called on it.
            notice = notice.Trim();
            // Blank input clears the notice explicitly, so AdminNotice returns an empty string.
            if (notice == string.Empty)
            {
                this.adminNoticeSource = AdminNoticeSourceType.DoesNotExist;
                return;
            }

            // Only the first colon splits, so "CS:a:b" keeps "a:b" as the constant text.
            int index = notice.IndexOf(':');
            // Rejects "CS" (no colon) and "CS:" (nothing after it); the earlier source and value
            // stay as they were. A leading colon passes this check, leaves an empty prefix, and is
            // rejected by the dictionary lookup below.
            if (index < 0 || index == notice.Length - 1)
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Invalid setting - ({2})", iniSection, iniKey, notice);
                return;
            }

            string srcType = notice.Substring(0, index);
            string value = notice.Substring(index + 1);

            // The source is assigned before the value is checked, so an unknown localized name
            // still leaves the source set to LocalizedString.
            if (Format.editAdminNoticeSourceDictionary.ContainsKey(srcType))
                this.adminNoticeSource = Format.editAdminNoticeSourceDictionary[srcType];
            else
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Invalid admin notice source specified - \"{2}\" does not exist", iniSection, iniKey, srcType);
                return;
            }

            if (this.adminNoticeSource == AdminNoticeSourceType.ConstantString)
            {
                this.adminNoticeCSField = value;
                return;
            }

            if (this.adminNoticeSource == AdminNoticeSourceType.LocalizedString)
            {
                // Lookup is case-insensitive, so "adminnoticefmfmt7" also matches.
                if (Format.adminNoticeLSFieldDictionary.ContainsKey(value))
                    this.adminNoticeLSField = Format.adminNoticeLSFieldDictionary[value];
                else
                    AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Invalid localized string specified - \"{2}\" does not exist", iniSection, iniKey, value);

                return;
            }
        }

        /// <summary>
        /// Follows the same "source:value" rules as ProcessAdminNotice, except for blank input.
        /// </summary>
        public void ProcessDescriptiveName(string iniSection, string iniKey, string descriptiveName)
        {
            // A null name throws here because Trim is called on it.
            descriptiveName = descriptiveName.Trim();
            // Unlike the admin notice, blank input becomes constant text. For example, format 5
            // stores "Format 5", which matches the getter's own fallback.
            if (descriptiveName == string.Empty)
            {
                this.descriptiveNameSource = DescriptiveNameSourceType.ConstantString;
                this.descriptiveNameCSField = string.Format("{0} {1}", "Format", this.formatNo);
                return;
            }

            int index = descriptiveName.IndexOf(':');
            // Bad input leaves the source and value as they were; with defaults untouched,
            // DescriptiveName still returns "Format N".
            if (index < 0 || index == descriptiveName.Length - 1)
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Invalid setting - ({2})", iniSection, iniKey, descriptiveName);
                return;
            }

            string srcType = descriptiveName.Substring(0, index);
            string value = descriptiveName.Substring(index + 1);

            // Here too the source is set before the value is checked, so an "LS:" setting with an
            // unknown name keeps LocalizedString with the previous or Undefined entry.
            if (Format.descriptiveNameSourceDictionary.ContainsKey(srcType))
                this.descriptiveNameSource = Format.descriptiveNameSourceDictionary[srcType];
            else
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Invalid descriptive name source specified - \"{2}\" does not exist", iniSection, iniKey, srcType);
                return;
            }

            if (this.descriptiveNameSource == DescriptiveNameSourceType.ConstantString)
            {
                this.descriptiveNameCSField = value;
                return;
            }

            if (this.descriptiveNameSource == DescriptiveNameSourceType.LocalizedString)
            {
                if (Format.descriptiveNameLSDictionary.ContainsKey(value))
                    this.descriptiveNameLSField = Format.descriptiveNameLSDictionary[value];
                else
                    AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] {1} - Invalid localized string specified - \"{2}\" does not exist", iniSection, iniKey, value);

                return;
            }
        }
        #endregion Public API

        #region Static Constructor
        /// <summary>
        /// Runs once, before the first Format is created or any static member is used, so every
        /// Process call sees filled dictionaries.
        /// </summary>
        static Format()
        {
            // Invariant culture with case folding makes the lookups independent of the machine's
            // locale.
            StringComparer strComparer = StringComparer.InvariantCultureIgnoreCase;

            Format.editAdminNoticeSourceDictionary = new Dictionary<string, AdminNoticeSourceType>(strComparer);
            Format.editAdminNoticeSourceDictionary.Add("CS", AdminNoticeSourceType.ConstantString);
            Format.editAdminNoticeSourceDictionary.Add("LS", AdminNoticeSourceType.LocalizedString);

            Format.adminNoticeLSFieldDictionary = new Dictionary<string, AdminNoticeLSFieldType>(strComparer);
            Format.adminNoticeLSFieldDictionary.Add(AdminNoticeLSFieldType.AdminNoticeFMFmt6.ToString(), AdminNoticeLSFieldType.AdminNoticeFMFmt6);
            Format.adminNoticeLSFieldDictionary.Add(AdminNoticeLSFieldType.AdminNoticeFMFmt7.ToString(), AdminNoticeLSFieldType.AdminNoticeFMFmt7);

            Format.descriptiveNameSourceDictionary = new Dictionary<string, DescriptiveNameSourceType>(strComparer);
            Format.descriptiveNameSourceDictionary.Add("CS", DescriptiveNameSourceType.ConstantString);
            Format.descriptiveNameSourceDictionary.Add("LS", DescriptiveNameSourceType.LocalizedString);

            Format.descriptiveNameLSDictionary = new Dictionary<string, DescriptiveNameLSFieldType>(strComparer);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt1DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt1DescriptiveName);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt2DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt2DescriptiveName);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt3DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt3DescriptiveName);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt4DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt4DescriptiveName);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt5DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt5DescriptiveName);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt6DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt6DescriptiveName);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt7DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt7DescriptiveName);
            Format.descriptiveNameLSDictionary.Add(DescriptiveNameLSFieldType.Fmt8DescriptiveName.ToString(), DescriptiveNameLSFieldType.Fmt8DescriptiveName);
        }
        #endregion Static Constructor
    }
}
