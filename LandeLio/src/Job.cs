using System;
using System.Text;
using System.IO;

namespace LandeLio
{
    /// <summary>
    /// This class contains one line of a batch file.
    /// A batch file is a set of Jobs, one Job per labelset print.
    /// </summary>
    public class Job
    {
        /// <summary>
        /// Fields are written in this order: category, button, quantity, format, printer, then the
        /// product data.
        /// </summary>
        public const char FieldSeparator = '|';
        private int category;
        private int button;
        private int quantity;
        private int format;
        private int printer;
        private string prodDataString;
        private Record prodDataRecord;

        public int Category
        {
            get { return category; }
            set { category = value; }
        }

        public int Button
        {
            get { return button; }
            set { button = value; }
        }

        public int Quantity
        {
            get { return quantity; }
            set { quantity = value; }
        }

        public int Format
        {
            get { return format; }
            set { format = value; }
        }

        public int Printer
        {
            get { return printer; }
            set { printer = value; }
        }
       
        /// <summary>
        /// It well worth the convenience to get these values separately
        /// This works only on data layouts where these fields exist and are named correctly
        /// </summary>
        public string ButtonNameLang1
        {
            get
            {
                string fieldName;
                // A field number of zero or less means the current data layout has no such field,
                // so an empty name is returned and the record is not read.
                int fieldNo = FormMain.pd.GetProductFieldNo("lang1_btn_name", out fieldName);
                if (fieldNo <= 0) return "";
                else return prodDataRecord.GetField(fieldNo);
            }
        }
        public string ButtonNameLang2
        {
            get
            {
                string fieldName;
                int fieldNo = FormMain.pd.GetProductFieldNo("lang2_btn_name", out fieldName);
                if (fieldNo <= 0) return "";
                else return prodDataRecord.GetField(fieldNo);
            }
        }
        public Record ProductDataRecord
        {
            get { return prodDataRecord; }
        }

        public Job(int Category, int Button, int Quantity, int Format,
            int Printer, string ProdData)
        {
            category = Category;
            button = Button;
            quantity = Quantity;
            format = Format;
            printer = Printer;
            prodDataString = ProdData;
            // The product data is parsed into a Record once, here, and kept alongside the raw
            // string that Write outputs.
            prodDataRecord = new Record(prodDataString);
        }

        public void Write(string fullFilename)
        {
            try
            {
                // Opens in append mode as UTF-8, so each call adds one line to the end of the
                // batch file and creates the file if it does not exist yet.
                StreamWriter batchFile = new StreamWriter(fullFilename, true, Encoding.UTF8);
                Write(batchFile);
                batchFile.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// The same as Write but without creating/opening/closing any files
        /// </summary>
        /// <param name="batchFile"></param>
        public void Write(StreamWriter batchFile)
        {
            // The caller owns the writer and must close it. Example: 3, 7, 10, 1, 2, "abc" gives
            // "3|7|10|1|2|abc". The product data is written last and as is, so any separators
            // inside it stay on the same line.
            string outputString = String.Format("{0}{1}{2}{1}{3}{1}{4}{1}{5}{1}{6}",
                category, FieldSeparator, button, quantity, format, printer, prodDataString);
            try
            {
                batchFile.WriteLine(outputString);
            }
            catch
            {
            }
        }

    }
}
