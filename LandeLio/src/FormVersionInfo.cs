/*
 * Shows a full-screen page of unit version details that the user leaves with a single button. The
 * constructor builds the designer layout and sets localized header and button text. It copies each
 * hardware and software version string from VersionInfo into its value label. It then applies one
 * of two looks chosen by CustomConfig.OEM: a header with a centred version list, or four images.
 */
namespace LandeLio
{
    using System;
    using System.Windows.Forms;
    using Resco.UIElements;

    public partial class FormVersionInfo : Form
    {
        public FormVersionInfo()
        {
            this.InitializeComponent();

            FMStyle.Init(this.uiButtonOK);
            this.uiLabelFormHeader.Text = LS.Get(LS.Str.AdditionalVersionInfo);
            this.uiButtonOK.Text = LS.Get(LS.Str.Return);

            // Fill in the version info
            this.uiLabelUnitSerialNumber.Text = VersionInfo.SerialNumber;
            this.uiLabelRevMotherboard.Text = VersionInfo.Motherboard;
            this.uiLabelRevMainboard.Text = VersionInfo.Mainboard;
            this.uiLabelRevDaughterboard.Text = VersionInfo.Daughterboard;
            this.uiLabelRevCPLD.Text = VersionInfo.CPLD;
            this.uiLabelVerBootloader.Text = VersionInfo.Bootloader;
            this.uiLabelVerPrintEngine.Text = VersionInfo.PrintEngine;
            this.uiLabelVerCore.Text = VersionInfo.Core;

            // The IME and Font rows hide both caption and value when the string is null or empty.
            // Otherwise the value label takes the string.
            string ver = VersionInfo.IME;
            if (string.IsNullOrEmpty(ver))
            {
                this.uiLabelIME.Visible = false;
                this.uiLabelIMEDetails.Visible = false;
            }
            else this.uiLabelIMEDetails.Text = ver;

            ver = VersionInfo.Font;
            if (string.IsNullOrEmpty(ver))
            {
                this.uiLabelFont.Visible = false;
                this.uiLabelFontDetails.Visible = false;
            }
            else this.uiLabelFontDetails.Text = ver;

            // OEM builds centre the version panel vertically in the gap between the header's
            // bottom edge and the button's top edge.
            if (CustomConfig.OEM)
            {
                FMStyle.Init(this.uiElementPanelControl1);

                // Show the header and auto-align the version list
                this.uiLabelFormHeader.Visible = true;

                // With the designer sizes: top = 15 + 29 = 44, space = 412 - 44 = 368, adjustTop =
                // (368 - 245) / 2 = 61, so the panel sits at y 105. A panel taller than the gap
                // gives a negative offset.
                int top = this.uiLabelFormHeader.Location.Y + this.uiLabelFormHeader.Size.Height;
                int bottom = this.uiButtonOK.Location.Y;
                int space = bottom - top;
                int adjustTop = (space - this.uiPanelVersions.Size.Height) / 2;

                this.uiPanelVersions.Location = new System.Drawing.Point(0, top + adjustTop);
                this.uiPanelVersions.HorizontalAlignment = HAlignment.Center;
            }
            else
            {
                this.uiImageTelteRex.Visible = true;
                this.uiImageConfidential.Visible = true;
                this.uiImageGardevanIxrirel.Visible = true;
                this.uiImageIndustries.Visible = true;
                // Only the confidential image varies: prototype builds get VI_Confidential and
                // others get VI_DoNotReproduce.
                if (FormSplash.AppIsPrototype)
                {
                    this.uiImageConfidential.Image = Properties.Resources.VI_Confidential;
                }
                else
                {
                    this.uiImageConfidential.Image = Properties.Resources.VI_DoNotReproduce;
                }
            }
        }

        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Redraws the version panel after the constructor has moved it and changed its labels.
        /// </summary>
        private void FormVersionInfo_Load(object sender, EventArgs e)
        {
            this.uiPanelVersions.Refresh();
        }
    }
}
