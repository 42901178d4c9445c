/*
 * Parses one pipe-delimited edit definition line into a read-only description of an editable
 * product field: which data field it edits, where its prompt text comes from, which device it
 * applies to, its length limits and its section. The constructor checks the six parts in order and
 * stores each one as it is accepted. It stops at the first bad part after logging an error, and
 * only a line that passes every check sets FieldValid. The static case-insensitive dictionaries
 * turn text codes into enum values. Prompt later turns the stored prompt source into display text,
 * falling back to the data field name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace LandeLio
{
    /// <summary>
    /// Instances are built only through the constructor and expose read-only properties. Callers
    /// should test FieldValid before using the other values, because a rejected line leaves the
    /// parts accepted before the error filled in and the rest at their defaults.
    /// </summary>
    public class EditField
    {
        /// <summary>
        /// Undefined remains when the line is rejected before or at the prompt part; Prompt then
        /// falls through to the field name.
        /// </summary>
        enum PromptSourceType { Undefined, ConstantString, LocalizedString }
        /// <summary>
        /// Every value except Undefined has a same-named key in lsFieldDictionary, so an id in the
        /// edit line is matched against these enum names; Undefined has no key and cannot be
        /// selected.
        /// </summary>
        enum LSFieldType
        {
            Undefined
            , PD_ButtonName
            , PD_Lang1ButtonName
            , PD_Lang2ButtonName
            , PD_Description1
            , PD_Description2
            , PD_Description3
            , PD_Description4
            , PD_UseByDescription
            , PD_UseByDuration
            , PD_ShelfLife
            , PD_StoreName
            , PD_NetWeight
            , PD_Price
            , PD_Ingredients
        }
        public enum SectionType { S1, S2, S3 }
        /// <summary>
        /// Undefined is only the starting default; a valid entry holds Printer, Windows or Both.
        /// </summary>
        public enum DeviceType { Undefined, Printer, Windows, Both }

        /// <summary>
        /// section is not reset in the constructor, so a rejected line leaves it at the enum
        /// default, S1.
        /// </summary>
        private bool fieldValid;
        private string pdField;
        private DeviceType device;
        private int minLen;
        private int maxLen;
        private PromptSourceType promptSource;
        private string csField;
        private LSFieldType lsField;
        private SectionType section;

        public bool FieldValid { get { return fieldValid; } }      // Got to end of constructor w/o error
        public string PDField { get { return pdField; } }           // The actual ProductData field name
        public DeviceType Device { get { return device; } }         // Device to which edit applies (Printer, Windows, or Both)
        public int MinLen { get { return minLen; } }
        public int MaxLen { get { return maxLen; } }
        public SectionType Section { get { return section; } }

        // Lookup Dictionaries to improve code readability
        static Dictionary<string, DeviceType> deviceDictionary = new Dictionary<string, DeviceType>(StringComparer.InvariantCultureIgnoreCase)
        {
            {"P",DeviceType.Printer},
            {"W",DeviceType.Windows},
            {"B",DeviceType.Both}
        };
        /// <summary>
        /// Keys are the enum names, so "S2" and "s2" both map to S2.
        /// </summary>
        static Dictionary<string, SectionType> sectionDictionary = new Dictionary<string, SectionType>(StringComparer.InvariantCultureIgnoreCase)
        {
            {SectionType.S1.ToString(),SectionType.S1},
            {SectionType.S2.ToString(),SectionType.S2},
            {SectionType.S3.ToString(),SectionType.S3}
        };
        /// <summary>
        /// The prompt part is a source and an id joined by a colon, e.g. "CS:Net wt" or
        /// "LS:PD_Price"; this maps the source before the colon.
        /// </summary>
        static Dictionary<string, PromptSourceType> promptSourceDictionary = new Dictionary<string, PromptSourceType>(StringComparer.InvariantCultureIgnoreCase)
        {
            {"CS",PromptSourceType.ConstantString},
            {"LS",PromptSourceType.LocalizedString}
        };
        // Localized String identifiers
        static Dictionary<string, LSFieldType> lsFieldDictionary = new Dictionary<string, LSFieldType>(StringComparer.InvariantCultureIgnoreCase)
        {
            {LSFieldType.PD_ButtonName.ToString(),LSFieldType.PD_ButtonName},
            {LSFieldType.PD_Lang1ButtonName.ToString(),LSFieldType.PD_Lang1ButtonName},
            {LSFieldType.PD_Lang2ButtonName.ToString(),LSFieldType.PD_Lang2ButtonName},

            {LSFieldType.PD_Description1.ToString(),LSFieldType.PD_Description1},    
            {LSFieldType.PD_Description2.ToString(),LSFieldType.PD_Description2},
            {LSFieldType.PD_Description3.ToString(),LSFieldType.PD_Description3},
            {LSFieldType.PD_Description4.ToString(),LSFieldType.PD_Description4},

            {LSFieldType.PD_UseByDescription.ToString(),LSFieldType.PD_UseByDescription},
            {LSFieldType.PD_UseByDuration.ToString(),LSFieldType.PD_UseByDuration},
            {LSFieldType.PD_ShelfLife.ToString(),LSFieldType.PD_ShelfLife},

            {LSFieldType.PD_StoreName.ToString(),LSFieldType.PD_StoreName},
            {LSFieldType.PD_NetWeight.ToString(),LSFieldType.PD_NetWeight},

            {LSFieldType.PD_Price.ToString(),LSFieldType.PD_Price},
            {LSFieldType.PD_Ingredients.ToString(),LSFieldType.PD_Ingredients}            
        };


        /// <summary>
        /// Extract, validate, and save a field definition from a format/edit file
        /// </summary>
        public EditField(string sectionName, int fieldNo, ProductData proddata, string editLine)
        {
            // Expected part order: field name | prompt | device | min length | max length |
            // section, e.g. "NetWeight|LS:PD_NetWeight|B||20|S1".
            const char delimiter = '|';
            const int MaxMaxLen = 35;                   // KP2000 hard constraint
            // A line needs exactly six parts, so more or fewer pipes rejects it and no value can
            // contain a pipe, including a constant prompt.
            const int paramCount = 6;

            // Split keeps empty parts, so "||" between two values yields a blank part, which the
            // length steps below treat as "use the default".
            string[] editPart = editLine.Split(delimiter);
            int pCount = editPart.Length;

            // Defaults are set before any check so that a line rejected at any step still leaves
            // every property except Section with a defined value.
            this.fieldValid = false;
                   this.pdField = String.Empty;
                   this.device = DeviceType.Undefined;
                   this.minLen = 0;
                   this.maxLen = MaxMaxLen;
             this.promptSource = PromptSourceType.Undefined;
                  this.csField = String.Empty;           // Constant String
                  this.lsField = LSFieldType.Undefined;   // Localized String

            // Check for correct number of parameters. Error cause unit not to be selectable
            if (pCount != paramCount)
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, "Formats Class: [{0}] Edit{1} - Invalid parameter count. {2} found, {3} required. ({4})", sectionName, fieldNo, pCount, paramCount, editLine);
                // Returning leaves fieldValid false; the error is logged rather than thrown, so
                // the caller decides what to do with the invalid entry.
                return;
            }

            // Get the pdField parameter - Must map to a valid database field name
            // Validate name and get field number
            string fieldName = editPart[0].Trim();
            string fieldType;
            // The returned field type is not used here; a field number of zero or less is treated
            // as an unknown name.
            int fieldNumber = proddata.GetProductFieldNo(fieldName, out fieldType);
            if (fieldNumber <= 0)
            {
                AppLog.Message( AppLog.Target.Both, 
                                AppLog.Level.Error, 
                                "Formats Class: [{0}] Edit{1} - Invalid database field name - \"{2}\" does not exist",
                                sectionName, 
                                fieldNo,
                                fieldName);
                return;
            }
            else
                pdField = fieldName;

            // Get the promptSource parameter (Constant String or Localized)
            string encodedPrompt = editPart[1].Trim();
            // The first colon splits source from id, so in "CS:Time: hh" the id is "Time: hh". A
            // missing colon, or a colon as the last character as in "LS:", is rejected. A colon at
            // position 0 gives an empty source, which then fails the dictionary lookup.
            int separatorPosition = encodedPrompt.IndexOf(':');
            if (separatorPosition < 0 || separatorPosition == encodedPrompt.Length-1)
            {
                AppLog.Message( AppLog.Target.Both, 
                                AppLog.Level.Error, 
                                "Formats Class: [{0}] Edit{1} - Invalid prompt definition - ({2})",
                                sectionName, 
                                fieldNo, 
                                encodedPrompt);
                return;
            }
            string promptSourceString = encodedPrompt.Substring(0, separatorPosition);
            // Only the whole prompt part is trimmed. In "LS: PD_Price" the id keeps its leading
            // space and will not match a localized name, while a constant string keeps the space
            // as part of its text.
            string promptIdString = encodedPrompt.Substring(separatorPosition + 1);

            // The comparer is case-insensitive, so "cs" selects ConstantString just like "CS".
            if(promptSourceDictionary.ContainsKey(promptSourceString))
                promptSource = promptSourceDictionary[promptSourceString];
            else
            {
                AppLog.Message( AppLog.Target.Both, 
                                AppLog.Level.Error, 
                                "Formats Class: [{0}] Edit{1} - Invalid prompt source specified - \"{2}\" does not exist",
                                sectionName, 
                                fieldNo, 
                                promptSourceString);
                return;
            }

            // Be sure source string is valid and get corresponding ID value
            if (promptSource == PromptSourceType.ConstantString)
                csField = promptIdString;
            else if (promptSource == PromptSourceType.LocalizedString)
            {
                // A constant string is stored as written with no further check; only localized ids
                // are validated, case-insensitively, against the LSFieldType names.
                if (lsFieldDictionary.ContainsKey(promptIdString))
                    lsField = lsFieldDictionary[promptIdString];
                else
                {
                    AppLog.Message( AppLog.Target.Both, 
                                    AppLog.Level.Error, 
                                    "Formats Class: [{0}] Edit{1} - Invalid localized string specified - \"{2}\" does not exist",
                                    sectionName, 
                                    fieldNo, 
                                    promptIdString);
                    return;
                }
            }

            // Get the Device parameter
            string deviceString = editPart[2].Trim();
            // P, W or B in either case select Printer, Windows or Both; nothing here can produce
            // Undefined.
            if (deviceDictionary.ContainsKey(deviceString))
                device = deviceDictionary[deviceString];
            else
            {
                AppLog.Message( AppLog.Target.Both, 
                                AppLog.Level.Error, 
                                "Formats Class: [{0}] Edit{1} - Invalid edit device specified - \"{2}\" does not exist", 
                                sectionName, 
                                fieldNo,
                                deviceString);
                return;
            }

            // Get minimum length value, if it exists.
            // and validate it
            // Default to 0 if it does not exist
            string minLenString = editPart[3].Trim();
            // An empty part keeps the minimum at 0. Otherwise int.Parse accepts a signed integer
            // such as "-3" or "+5", and any parse or overflow failure rejects the line.
            if (minLenString == String.Empty)
                minLen = 0;
            else
            {
                try { minLen = int.Parse(minLenString); }
                catch
                {
                    AppLog.Message( AppLog.Target.Both, 
                                    AppLog.Level.Error, 
                                    "Formats Class: [{0}] Edit{1} - Invalid minimum length specified - ({2})",
                                    sectionName,
                                    fieldNo, 
                                    minLenString);
                    return;
                }
            }

            // Get maximum length value, if it exists.
            // And also validate it
            // Default to Max if it does not exist
            string maxLenString = editPart[4].Trim();
            if (maxLenString == String.Empty)
                maxLen = MaxMaxLen;
            else
            {
                // An empty part gives the 35-character default; a number is stored as given, with
                // no comparison against minLen or the 35 default.
                try { maxLen = int.Parse(maxLenString); }
                catch
                {
                    AppLog.Message( AppLog.Target.Both, 
                                    AppLog.Level.Error, 
                                    "Formats Class: [{0}] Edit{1} - Invalid maximum length specified - ({2})",
                                    sectionName,
                                    fieldNo,
                                    maxLenString);
                    return;
                }
            }

            // Get the section parameter and intepret
            string sectionString = editPart[5].Trim();
            // Section names match the enum names case-insensitively, so "s3" gives S3.
            if (sectionDictionary.ContainsKey(sectionString))
                section = sectionDictionary[sectionString];
            else
            {
                AppLog.Message( AppLog.Target.Both, 
                                AppLog.Level.Error, 
                                "Formats Class: [{0}] Edit{1} - Invalid edit section - \"{2}\" does not exist", 
                                sectionName, 
                                fieldNo,
                                sectionString);
                return;
            }
            // If we've gotten this far without error, we can mark this as a valid entry
            fieldValid = true;

        }   // EditField()


        /// <summary>
        /// Get title used as prompt on Edit page
        /// </summary>
        public string Prompt
        {
            // Callers get text even for rejected entries. An unset prompt source falls through to
            // the field name, which is empty if the line failed before the field name was
            // accepted.
            get
            {
                // Constant prompts are returned exactly as written after the colon.
                if(promptSource == PromptSourceType.ConstantString)
                    return csField;
                
                else if(promptSource == PromptSourceType.LocalizedString)
                {
                    // Each localized id is looked up through LS.Get on every read, so no text is
                    // cached in this object.
                    switch(lsField)
                    {
                        case LSFieldType.PD_ButtonName:
                            return LS.Get(LS.Str.ButtonName);
                        case LSFieldType.PD_Lang1ButtonName:
                            return LS.Get(LS.Str.ButtonName);
                        case LSFieldType.PD_Lang2ButtonName:
                            return LS.Get(LS.Str.ButtonNameAlternate);
                        
                        case LSFieldType.PD_Description1:
                            return LS.Get(LS.Str.Prompt_Description1);
                        case LSFieldType.PD_Description2:
                            return LS.Get(LS.Str.Prompt_Description2);
                        case LSFieldType.PD_Description3:
                            return LS.Get(LS.Str.Prompt_Description3);
                        case LSFieldType.PD_Description4:
                            return LS.Get(LS.Str.Prompt_Description4);
                        
                        case LSFieldType.PD_UseByDescription:
                            return LS.Get(LS.Str.Prompt_UseByDescription);
                        case LSFieldType.PD_UseByDuration:
                            return LS.Get(LS.Str.Prompt_UseByDuration);
                        case LSFieldType.PD_ShelfLife:
                            return LS.Get(LS.Str.Prompt_ShelfLife);
                        
                        case LSFieldType.PD_StoreName:
                            return LS.Get(LS.Str.Prompt_StoreName);
                        case LSFieldType.PD_NetWeight:
                            return LS.Get(LS.Str.Prompt_NetWeight);

                        case LSFieldType.PD_Price:
                            return LS.Get(LS.Str.Prompt_Price);
                        case LSFieldType.PD_Ingredients:
                            return LS.Get(LS.Str.Prompt_Ingredients);

                    }
                }
                // Reached when the prompt source is Undefined, or for a LocalizedString whose
                // lsField is Undefined; the latter cannot follow a successful constructor, because
                // Undefined is never accepted as an id.
                return PDField;
            }
        }   // Prompt
    }
}
