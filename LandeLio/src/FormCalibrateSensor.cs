/*
 * Calibrates the sensors of the left or right printer and shows a quick-tip picture while the user
 * chooses. A button handler calls CalibrateSensor, which resets a registry status value, asks the
 * printer API to calibrate, then polls that value until it changes or ten seconds pass. The result
 * is shown in a message, and a zero result closes the form. With a single printer, the
 * right-sensor button is hidden. The background style is applied at Load from
 * UseManagerBackgroundGradient.
 */
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.IO;
using Resco.Controls.MessageBox;
using Microsoft.Win32;
using NetAPI;
using LandeLio;
using Seltara;

namespace LandeLio
{
    public partial class FormCalibrateSensor : Form
    {
        /// <summary>
        /// Selects which printer API object and which registry key CalibrateSensor uses.
        /// </summary>
        public enum Printer
        {
            Left,
            Right
        }

        public bool UseManagerBackgroundGradient { get; set; }

        public FormCalibrateSensor()
        {
            InitializeComponent();
            // Defaults to the manager background; a caller may change it before showing the form,
            // since it is read only in the Load handler.
            UseManagerBackgroundGradient = true;

            FMStyle.Init(uiButtonCalibrateLeftSensor);
            FMStyle.Init(uiButtonCalibrateRightSensor);
            FMStyle.Init(uiButtonCancel);

            uiButtonCancel.Text = LS.Get(LS.Str.Cancel);
            uiButtonCalibrateLeftSensor.Text = LS.Get(LS.Str.CalibrateLeftSensor);
            uiButtonCalibrateRightSensor.Text = LS.Get(LS.Str.CalibrateRightSensor);

            // Workaround for the 9412 (only have one printer), we won't
            // calibrate the right sensor since there is none
            if (FormMain.PrinterCount == FormMain.PrinterType.SinglePrinter)
            {
                // Only two buttons remain, so they are moved to x 225 and x 450, and the left
                // button takes the generic caption.
                uiButtonCalibrateRightSensor.Visible = false;
                uiButtonCancel.Location = new Point(225, 412);
                uiButtonCalibrateLeftSensor.Location = new Point(450, 412);
                uiButtonCalibrateLeftSensor.Text = LS.Get(LS.Str.CalibrateSensor);
            }
        }

        private void FormCalibrateSensor_Load(object sender, EventArgs e)
        {
            if (UseManagerBackgroundGradient)
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Manager);
            }
            else
            {
                FMStyle.Init(uiElementPanelControl1, FMStyle.FMBackground.Operator);
            }

            // We'll show pictures in their actual size, centered within the
            // 800 x 412 window for buttons and output (Header at 45+20=65 +
            // 412 + footer 3 = 480).
            String baseQuickTipsFolder = FormMain.ConfigFolder + @"\" + "QuickTips" + @"\";
            // The localized image sits in a folder named after the primary language file name
            // under QuickTips.
            String localizedQuickTipFile = baseQuickTipsFolder + LS.LangFileName(LS.Selector.Primary) + @"\" + "9417sensorcal.png";
            String quickTipFile = localizedQuickTipFile;

            // De-localize it if we're missing that image
            if (!File.Exists(quickTipFile))
            {
                // Falls back to the en-us folder; if that image is missing too, no picture is
                // shown.
                quickTipFile = baseQuickTipsFolder + "en-us" + @"\" + "9417sensorcal.png";
            }

            if (File.Exists(quickTipFile))
            {
                Bitmap bmp = new Bitmap(System.IO.Path.GetFullPath(quickTipFile));
                uiImage1.Image = bmp;
                int imageWidth;
                int imageHeight;
                int imageOffsetX;
                int imageOffsetY;

                // Handle images that are wider than 800
                if (bmp.Width > 800)
                {
                    // Images wider than 800 are cut to the full 800 width at the left edge;
                    // narrower ones are centered, so a 600-wide image gets an offset of
                    // (800-600)/2 = 100.
                    imageWidth = 800;
                    imageOffsetX = 0;
                }
                else
                {
                    imageWidth = bmp.Width;
                    imageOffsetX = (800 - bmp.Width) / 2;
                }

                // Handle images that are taller than 412
                if (bmp.Height > 412)
                {
                    // Height is handled the same way within 412: a 300-high image gets an offset
                    // of (412-300)/2 = 56.
                    imageHeight = 412;
                    imageOffsetY = 0;
                }
                else
                {
                    imageHeight = bmp.Height;
                    imageOffsetY = (412 - bmp.Height) / 2;
                }

                uiImage1.Size = new Size(imageWidth, imageHeight);
                uiImage1.Location = new Point(imageOffsetX, imageOffsetY);
            }
        }

        private void uiButtonCancel_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiButtonCalibrateLeftSensor_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            int result = CalibrateSensor(Printer.Left);
            // The form closes only on a result of 0, so any failure leaves it open for another
            // try.
            if (result == 0)
            {
                this.Close();
            }
        }

        private void uiButtonCalibrateRightSensor_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            int result = CalibrateSensor(Printer.Right);
            if (result == 0)
            {
                this.Close();
            }
        }

        private int CalibrateSensor(Printer targetPrinter)
         {
            string key;
            if (targetPrinter == Printer.Left)
            {
                key = @"HKEY_LOCAL_MACHINE\Software\State\Printer";
                // The 9999 value is written before calibration starts so that a status left over
                // from an earlier run is not taken as this run's result; the loop below waits
                // while the value is still 9999.
                Registry.SetValue(key, "CalibrationStatus", 9999);
                FormMain.apiPrinter1.Calibrate(PrinterAPI.Sensors.Both);
            }
            else
            {
                key = @"HKEY_LOCAL_MACHINE\Software\State\Printer2";
                Registry.SetValue(key, "CalibrationStatus", 9999);
                FormMain.apiPrinter2.Calibrate(PrinterAPI.Sensors.Both);
            }

            int result;
            // Polls every 250 ms for at most 10 seconds; if the status never changes, 9999 is
            // returned and reported through the generic failure message.
            DateTime timeout = TimeAPI.Now.AddSeconds(10);
            do
            {
                // Sleep at the start.  If we return immediately at 9999 then
                // sometimes the printer doesn't indicate that calibration has
                // started yet.
                System.Threading.Thread.Sleep(250);
                // 9999 is also the fallback when the value is missing from the key.
                result = (int)Registry.GetValue(key, "CalibrationStatus", 9999);
            } while (result == 9999 && TimeAPI.Now < timeout);

            MessageBoxEx.Show(CalibrationMessage(result));
            return result;
        }

        private string CalibrationMessage(int calibrationStatus)
        {
            switch (calibrationStatus)
            {
                // 0 means success and 3 has its own message; any other code, including the 9999
                // timeout value, is formatted into the generic failure text.
                case 0:
                    return LS.Get(LS.Str.SensorCalibrationSuccessful);
                case 3:
                    return LS.Get(LS.Str.SensorCalibrationFailedLoadLiner);
                default:
                    return string.Format(LS.Get(LS.Str.SensorCalibrationFailed), calibrationStatus);
            }
        }
    }
}
