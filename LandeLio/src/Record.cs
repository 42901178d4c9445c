using System;
using System.Linq;

namespace LandeLio
{
    // A class to manage a single data record
    //
    public class Record : IComparable
    {
        /// <summary>
        /// Holds one data-file line split on ProductData.FieldSeparator. Field numbers used by
        /// callers are 1-based positions in this array.
        /// </summary>
        protected string[] fields;
        
        public static int SortField { get; set; }

        // Default constructor - Create an empty record
        //
        public Record()
            : this(ProductData.EmptyRecord)
        {
        }

        // Constractor with value string - Create a record from the specified string(s)
        //
        public Record(string values)
        {
            // With the default FieldCount of 41, EmptyRecord holds 40 separators, so this yields
            // 41 empty fields.
            fields = values.Split(ProductData.FieldSeparator);
        }

        // IComparable - Compare the first field, non-empty before empty
        //
        public int CompareTo(object obj)
        {
            int part = 0;

            if (obj == null)
            {
                // This record is not null, but obj is - returning positive value
                return 1;
            }

            Record r = obj as Record;
            if (r != null)
            {
                // Blank first fields sort after all named ones, so sorting a category moves empty
                // buttons to the end.
                if ((fields[part].Length > 0) && (r.fields[part].Length == 0))
                {
                    return -1;
                }
                else if ((fields[part].Length == 0) && (r.fields[part].Length > 0))
                {
                    return 1;
                }

                return fields[part].CompareTo(r.fields[part]);
            }
            else
            {
                throw new ArgumentException("Object is not a Data Record");
            }
        }

        // GetField - Get the value of a field (index from 1)
        //
        public string GetField(int fieldNo)
        {
            // fieldNo must be at least 1. Numbers past the end read as empty instead of throwing.
            if (fieldNo <= fields.Count())
            {
                return fields[fieldNo - 1];
            }
            else
            {
                return string.Empty;
            }
        }

        // SetField - Set the value of a field (index from 1)
        //
        public bool SetField(int fieldNo, string newValue)
        {
            // newValue must not be null.
            newValue = newValue.Trim();

            // If the text includes the field separator or a hard carriage return / line feed, strip these out
            if (newValue.Contains(ProductData.FieldSeparator) ||
                (newValue.Contains('\n')) ||
                (newValue.Contains('\r')))
            {
                // A separator or line break inside a value would shift every later field or split
                // the saved line, and the reloaded line would then fail the separator count.
                string workStr = string.Empty;
                foreach (char c in newValue)
                {
                    if ((c != ProductData.FieldSeparator) &&
                        (c != '\n') &&
                        (c != '\r'))
                    {
                        workStr += c;
                    }
                }
                newValue = workStr;
            }

            // If we aren't overrunning the array, save the new value
            //
            if (fieldNo <= fields.Count())
            {
                // Returns true only on a real change, so callers can OR the result into their
                // changed flag. Numbers past the end are ignored and return false.
                if (fields[fieldNo - 1] != newValue)
                {
                    fields[fieldNo - 1] = newValue;
                    return true;
                }
            }

            return false;
        }    

        // ClearRecord - Set all fields to empty
        //
        public void ClearRecord()
        {
            for (int i = 0; i < fields.Length; i++)
            {
                fields[i] = string.Empty;
            }
        }

        // GetRecord - Get the complete Record as a delimited string
        //
        public string GetRecord()
        {
            return string.Join(ProductData.FieldSeparator.ToString(), fields);
        }

        // SetRecord - Replace all fields with new value(s)
        //
        public void SetRecord(string values)
        {
            // The field count follows the given string, not FieldCount.
            fields = values.Split(ProductData.FieldSeparator);
        }
    }
}
