/*
 * Prints every job of a named batch, one print dialog per job, all from the constructor. For each
 * job it picks a label format from the job's category and fills one string per print field of that
 * format from constants, localized text, product data or computed system variables. It then
 * chooses printer 1 or 2 and hands everything to FormPrint. Quantities are summed up front so each
 * dialog knows the batch total and how many labels came before it. The batch stops at the first
 * job whose format is missing or whose print is cancelled, and later jobs are not printed.
 */
using System;
using Resco.Controls.MessageBox;

namespace LandeLio
{
    class PrintBatch
    {
        /// <summary>
        /// The first pass totals all job quantities and the second pass prints. Example: quantities
        /// 3, 5 and 2 give a total of 10, and the jobs get cumulative starting counts 0, 3 and 8.
        /// </summary>
        public PrintBatch(string batchName)
        {
            Batch b = Batches.GetBatch(batchName);
            int quantityTotal = 0, i;

            for (i = 0; i < b.JobCount; i++)
                quantityTotal += b.GetJob(i).Quantity;

            int jobQuantityCumulative = 0;
            for (i = 0; i < b.JobCount; i++)
            {
                Job job = b.GetJob(i);
                Format fmt = GetFormat(job.Category);
                // A missing format ends the whole batch; GetFormat has already shown the error.
                if (fmt == null)
                    return;

                string[] printData = BuildPrintData(fmt, job.Category, job.Button, job.Quantity, job.ProductDataRecord);

                // With one printer every job goes to printer 1; otherwise the category's
                // printer_id decides, and any value other than 1 or 2 falls back to 1.
                int printer = 1;
                if (FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter)
                    printer = 1;
                else
                {
                    printer = FormMain.pd.GetCategoryFieldInt(job.Category, "printer_id");
                    if (printer < 1 || printer > 2)  //no.  this category isn't mapped to a valid printer, so use printer 1.
                        printer = 1;
                }

                string jobName;
                // The second-language button name is used only when the alternate-names setting is
                // on and the operator also runs in the alternate language; either one alone keeps
                // the first-language name.
                if (UserSettings.AlternateButtonNames && FormMain.OperatorLanguage == FormMain.OpLang.Alternate)  //user wants to use the alternate name if a print job exists; and the operator's alternate language
                    jobName = job.ButtonNameLang2;
                else
                    jobName = job.ButtonNameLang1;

                bool success = PrintJob(fmt.FormatName, printer, jobName, job.Quantity, jobQuantityCumulative, quantityTotal, printData);
                if (success == false)   //the user cancelled the print job
                    return;
                // Added after the job prints so the next job's starting count includes this one.
                jobQuantityCumulative += job.Quantity;
            }
        }

        /// <summary>
        /// The category's format_number is zero-based, hence the +1. With three formats, a stored 2
        /// gives format 3, while a stored 5 gives 6, which is out of range and becomes 1. With a
        /// single format the category is not read at all. Returns null after showing an error if
        /// the chosen format does not exist.
        /// </summary>
        private Format GetFormat(int category)
        {
            int formatNumber = 1;
            if (FormMain.formats.FormatCount > 1)
            {
                formatNumber = FormMain.pd.GetCategoryFieldInt(category, "format_number") + 1;
                if (formatNumber < 1 || formatNumber > FormMain.formats.FormatCount)  //no.  invalid format number, so use format 1
                    formatNumber = 1;
            }
            Format fmt = FormMain.formats.GetFormat(formatNumber);
            if (fmt == null)
            {
                MessageBoxEx.Show(string.Format(LS.Get(LS.Str.ErrorInvalidFormat), formatNumber));
                return null;
            }
            return fmt;
        }

        /// <summary>
        /// Builds one string per print field in the format's field order, so index n of the result
        /// belongs to print field n.
        /// </summary>
        private string[] BuildPrintData(Format fmt, int category, int button, int quantity, Record pdRecord)
        {
            int exp1;
            // Any failure reading or converting the product's exp1 value falls back to 0.
            try
            {
                exp1 = Convert.ToInt32(FormMain.pd.GetProductFieldInt(pdRecord, "exp1"));
            }
            catch
            {
                exp1 = 0;
            }

            // One PrintVars is made per job from the current time and exp1, so every field that
            // reads it within a job gets prep and expiration values from the same instant.
            PrintVars printVars = new PrintVars(Seltara.TimeAPI.Now, exp1);
            string[] printData = new string[fmt.PrintFieldCount];

            for (int row = 0; row < fmt.PrintFieldCount; row++)
            {
                PrintField fld = fmt.GetPrintField(row);
                printData[row] = GetPrintData(category, pdRecord, printVars, fld);
            }

            return printData;
        }

        /// <summary>
        /// Shows FormPrint modally with the job settings and returns false only if the user
        /// cancelled it; the form is disposed before returning.
        /// </summary>
        private bool PrintJob(string format, int printer, string jobName, int quantity, int initialBatchQuantity, int totalBatchQuantity, string[] printData)
        {
            FormPrint frmPrint = new FormPrint();
            frmPrint.Printer = printer;
            frmPrint.PrintOperation = FormPrint.Operation.PrintJob;
            frmPrint.JobName = jobName;
            frmPrint.PrintQuantity = quantity;
            frmPrint.InitialBatchQuantity = initialBatchQuantity;
            frmPrint.TotalBatchQuantity = totalBatchQuantity;
            frmPrint.Format = format;
            frmPrint.PrintData = printData;
            frmPrint.ShowDialog();
            bool success = !frmPrint.PrintCancelled;
            frmPrint.Dispose(); frmPrint = null;
            return success;
        }

        /// <summary>
        /// Picks a field's text by its data source; an unrecognised source gives an empty string.
        /// </summary>
        private string GetPrintData(int category, Record pdRecord, PrintVars printVars, PrintField fld)
        {
            switch (fld.DataSource)
            {
                case PrintField.DataSourceType.ConstantString:
                    return fld.ConstantString;

                case PrintField.DataSourceType.LocalizedString:
                    return fld.LocalizedString;

                case PrintField.DataSourceType.ProductData:
                    return FormMain.pd.GetFormattedProductField(pdRecord, fld.PDField);

                case PrintField.DataSourceType.SystemVariable:
                    return GetSystemVariable(category, pdRecord, printVars, fld);

                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Maps a system-variable field to its text. Many cases join a localized caption from the
        /// field, a space and a product value. Cases whose name starts with EOD print nothing, or
        /// substitute text, when printVars reports end of day.
        /// </summary>
        private string GetSystemVariable(int category, Record pdRecord, PrintVars printVars, PrintField fld)
        {
            switch (fld.SVField)
            {
                case PrintField.SVFieldType.EmployeeID:
                    return FormMain.EmployeeID;

                case PrintField.SVFieldType.FMFmt4EmployeeID:
                    // The caption is added only when an employee ID is set; an empty ID prints
                    // nothing rather than a bare caption.
                    return FormMain.EmployeeID.Length == 0 ? string.Empty : fld.GetLocalizedString(PrintField.LSFieldType.Emp) + ' ' + FormMain.EmployeeID;

                case PrintField.SVFieldType.FMFmt5EmployeeID:
                    return FormMain.EmployeeID.Length == 0 ? string.Empty : fld.GetLocalizedString(PrintField.LSFieldType.Employee) + ' ' + FormMain.EmployeeID;

                case PrintField.SVFieldType.EOD_Prep:
                    return printVars.EndOfDay ? string.Empty : fld.GetLocalizedString(PrintField.LSFieldType.Prep);

                case PrintField.SVFieldType.UseThruText:
                    return GetFMUseThru(category, pdRecord);

                case PrintField.SVFieldType.EOD_UseThruText:
                    return printVars.EndOfDay ? string.Empty : GetFMUseThru(category, pdRecord);


                case PrintField.SVFieldType.PrepTimeString:
                    return printVars.PrepTimeString;

                case PrintField.SVFieldType.EOD_PrepTimeString:
                    return printVars.EndOfDay ? string.Empty : printVars.PrepTimeString;

                case PrintField.SVFieldType.PrepDateString:
                    return printVars.PrepDateString;

                case PrintField.SVFieldType.Exp1TimeString:
                    return printVars.Exp1TimeString;

                case PrintField.SVFieldType.EOD_Exp1TimeString:
                    // At end of day this prints the localized end-of-day text if the setting
                    // allows it and nothing otherwise; on other days it prints the normal exp1
                    // time.
                    return printVars.EndOfDay ? (UserSettings.PrintEndOfDayText ? LS.Get(LS.Str.EndOfDay) : string.Empty) : printVars.Exp1TimeString;

                case PrintField.SVFieldType.Exp1DateString:
                    return printVars.Exp1DateString;

                case PrintField.SVFieldType.Exp1DayLang1:
                    return printVars.Exp1DayLang1;

                case PrintField.SVFieldType.Exp1DayLang2:
                    return printVars.Exp1DayLang2;

                case PrintField.SVFieldType.Exp1DayCombined:
                    return printVars.Exp1DayCombined;

                case PrintField.SVFieldType.Desc1:
                    return GetFMDesc1(pdRecord);


                case PrintField.SVFieldType.FMFmt5Item:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Item) + ' ' + GetFMDesc1(pdRecord);

                case PrintField.SVFieldType.FMFmt5ShelfLife:
                    return fld.GetLocalizedString(PrintField.LSFieldType.ShelfLife) + ' ' + FormMain.pd.GetProductField(pdRecord, "shelf_life");

                case PrintField.SVFieldType.FMFmt6UseThru:
                    return GetFMUseThru(category, pdRecord) + ' ' + printVars.Exp1DateString;

                case PrintField.SVFieldType.FMFmt6NetWeight:
                    return fld.GetLocalizedString(PrintField.LSFieldType.NetWeight) + ' ' + FormMain.pd.GetProductField(pdRecord, "net_weight");

                case PrintField.SVFieldType.FMFmt6Price:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Price) + ' ' + FormMain.pd.GetProductField(pdRecord, "price");


                case PrintField.SVFieldType.FMFmt4BoxGraphic:
                    // Returns a bitmap path rather than text, built from the LNT folder and
                    // printVars.Exp1BoxDayString, so the chosen graphic follows the expiration
                    // day.
                    return FormMain.LNTFolder + @"\Graphics\FMX_04_" + printVars.Exp1BoxDayString + ".bmp";

                case PrintField.SVFieldType.FMFmt8BoxGraphic:
                    return FormMain.LNTFolder + @"\Graphics\FMX_08_" + printVars.Exp1BoxDayString + ".bmp";

                case PrintField.SVFieldType.CurrentDateAndTime:
                    // Reads the clock again here, so this value can differ slightly from the time
                    // held in printVars.
                    return Seltara.TimeAPI.Now.ToString(UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithoutSeconds));


                case PrintField.SVFieldType.FMFmt7ServingSize:
                    // The nutrition fields use the formatted product value, unlike the plain
                    // GetProductField used for shelf life, net weight and price above.
                    return fld.GetLocalizedString(PrintField.LSFieldType.ServingSize) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "serving_size");

                case PrintField.SVFieldType.FMFmt7ServingsPerContainer:
                    return fld.GetLocalizedString(PrintField.LSFieldType.ServingsPerContainer) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "servings_per_container");

                case PrintField.SVFieldType.FMFmt7Calories:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Calories) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "calories");

                case PrintField.SVFieldType.FMFmt7CaloriesFromFat:
                    return fld.GetLocalizedString(PrintField.LSFieldType.CaloriesFromFat) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "fat_calories");

                case PrintField.SVFieldType.FMFmt7TotalFat:
                    return fld.GetLocalizedString(PrintField.LSFieldType.TotalFat) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "total_fat");

                case PrintField.SVFieldType.FMFmt7SaturatedFat:
                    return fld.GetLocalizedString(PrintField.LSFieldType.SaturatedFat) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "sat_fat");

                case PrintField.SVFieldType.FMFmt7TransFat:
                    return fld.GetLocalizedString(PrintField.LSFieldType.TransFat) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "trans_fat");

                case PrintField.SVFieldType.FMFmt7Cholesterol:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Cholesterol) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "cholesterol");

                case PrintField.SVFieldType.FMFmt7Sodium:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Sodium) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "sodium");

                case PrintField.SVFieldType.FMFmt7TotalCarbohydrate:
                    return fld.GetLocalizedString(PrintField.LSFieldType.TotalCarbohydrate) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "total_carb");

                case PrintField.SVFieldType.FMFmt7DietaryFiber:
                    return fld.GetLocalizedString(PrintField.LSFieldType.DietaryFiber) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "dietary_fiber");

                case PrintField.SVFieldType.FMFmt7Sugars:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Sugars) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "sugars");

                case PrintField.SVFieldType.FMFmt7Protein:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Protein) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "protein");

                case PrintField.SVFieldType.FMFmt7VitaminA:
                    return fld.GetLocalizedString(PrintField.LSFieldType.VitaminA) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "vitamin_a");

                case PrintField.SVFieldType.FMFmt7VitaminC:
                    return fld.GetLocalizedString(PrintField.LSFieldType.VitaminC) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "vitamin_c");

                case PrintField.SVFieldType.FMFmt7Calcium:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Calcium) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "calcium");

                case PrintField.SVFieldType.FMFmt7Iron:
                    return fld.GetLocalizedString(PrintField.LSFieldType.Iron) + ' ' + FormMain.pd.GetFormattedProductField(pdRecord, "iron");

                default:
                    // Unrecognised system variables print as empty.
                    return string.Empty;
            }
        }

        /// <summary>
        /// The product's own use_thru wins; when it is null or empty, the category's
        /// use_thru_default is used.
        /// </summary>
        private string GetFMUseThru(int category, Record pdRecord)
        {
            string useThru = FormMain.pd.GetProductField(pdRecord, "use_thru");
            if (string.IsNullOrEmpty(useThru))
                useThru = FormMain.pd.GetCategoryField(category, "use_thru_default");
            return useThru;
        }

        /// <summary>
        /// Falls back to the first-language button name when desc1 is null or empty.
        /// </summary>
        private string GetFMDesc1(Record pdRecord)
        {
            string desc1 = FormMain.pd.GetProductField(pdRecord, "desc1");
            if (string.IsNullOrEmpty(desc1))
                desc1 = FormMain.pd.GetProductField(pdRecord, "lang1_btn_name");
            return desc1;
        }

        /// <summary>
        /// True only on a dual-printer setup where every category shares both format and printer.
        /// </summary>
        private bool UserSelectsPrinter()
        {
            return FormMain.PrinterCount == FormMain.PrinterType.DualPrinter && AllCategoriesMapToSameFormat() && AllCategoriesMapToSamePrinter();
        }

        /// <summary>
        /// Compares categories 1 onward with category 0; with one category or none the loop does
        /// not run and the result is true.
        /// </summary>
        private bool AllCategoriesMapToSameFormat()
        {
            int formatNumber = FormMain.pd.GetCategoryFieldInt(0, "format_number");
            for (int i = 1; i < CustomConfig.CategoryCount; i++)
            {
                if (FormMain.pd.GetCategoryFieldInt(i, "format_number") != formatNumber)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Same check as above, applied to printer_id.
        /// </summary>
        private bool AllCategoriesMapToSamePrinter()
        {
            int printerID = FormMain.pd.GetCategoryFieldInt(0, "printer_id");
            for (int i = 1; i < CustomConfig.CategoryCount; i++)
            {
                if (FormMain.pd.GetCategoryFieldInt(i, "printer_id") != printerID)
                    return false;
            }
            return true;
        }
    }
}
