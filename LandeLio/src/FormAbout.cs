/*
 * Shows a borderless 800x480 about screen with a Return button and a button that opens a version
 * info dialog. The constructor builds the designer layout, swaps in localized texts, then picks
 * one of two presentations from CustomConfig.OEM. The OEM branch reads an optional info file and
 * an optional logo bitmap from the config folder, then stacks whichever of them appeared with even
 * spacing between the header and the Return button. Otherwise the product splash images and the
 * version labels are shown, and the confidential image depends on FormSplash.AppIsPrototype.
 */
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Resco.UIElements;
using Resco.UIElements.Controls;

namespace LandeLio
{
    public class FormAbout : Form
    {
        private IContainer components;

        private UIButton uiButtonOK;

        private UIElementPanelControl uiElementPanelControl1;

        private UIImage uiImageSplashTelteRex;

        private UIImage uiImageSplashConfidential;

        private UIImage uiImageSplashGardevanIxrirel;

        private UIButton uiButtonVersionInfo;

        private UILabel uiLabelFormHeader;

        private UIPanel uiPanelGardevanInfo;

        private UILabel uiLabelCustomer;

        private UILabel uiLabelCustomNumber;

        private UILabel uiLabelApplicationVersion;

        private UILabel uiLabelCopyright;

        private UIPanel uiPanelOEMInfo;

        private UILabel uiLabelOEMProductName;

        private UILabel uiLabelOEMVendorName;

        private UILabel uiLabelOEMVersionString;

        private UILabel uiLabelKBPlus;

        /// <summary>
        /// Disposes the components container only on the disposing path; base.Dispose then releases
        /// the form and its child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Element layout and form layout stay suspended while every element is created and placed,
        /// and both are resumed at the end. The splash images, header and both info panels start
        /// hidden, so the constructor decides what appears.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAbout));
            uiButtonOK = new Resco.UIElements.UIButton();
            uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            uiImageSplashTelteRex = new Resco.UIElements.UIImage();
            uiImageSplashConfidential = new Resco.UIElements.UIImage();
            uiImageSplashGardevanIxrirel = new Resco.UIElements.UIImage();
            uiButtonVersionInfo = new Resco.UIElements.UIButton();
            uiLabelFormHeader = new Resco.UIElements.UILabel();
            uiPanelGardevanInfo = new Resco.UIElements.UIPanel();
            uiLabelCustomer = new Resco.UIElements.UILabel();
            uiLabelCustomNumber = new Resco.UIElements.UILabel();
            uiLabelApplicationVersion = new Resco.UIElements.UILabel();
            uiLabelCopyright = new Resco.UIElements.UILabel();
            uiPanelOEMInfo = new Resco.UIElements.UIPanel();
            uiLabelOEMProductName = new Resco.UIElements.UILabel();
            uiLabelOEMVendorName = new Resco.UIElements.UILabel();
            uiLabelOEMVersionString = new Resco.UIElements.UILabel();
            uiLabelKBPlus = new Resco.UIElements.UILabel();
            uiElementPanelControl1.SuspendElementLayout();
            SuspendLayout();
            // uiButtonOK
            uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 435, 412, 0, 0, 125, 45);
            uiButtonOK.Name = "uiButtonOK";
            uiButtonOK.Text = "Return";
            uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(uiButtonOK_Click);
            // uiElementPanelControl1
            uiElementPanelControl1.Children.Add(uiButtonOK);
            uiElementPanelControl1.Children.Add(uiImageSplashTelteRex);
            uiElementPanelControl1.Children.Add(uiImageSplashConfidential);
            uiElementPanelControl1.Children.Add(uiImageSplashGardevanIxrirel);
            uiElementPanelControl1.Children.Add(uiButtonVersionInfo);
            uiElementPanelControl1.Children.Add(uiLabelFormHeader);
            uiElementPanelControl1.Children.Add(uiPanelGardevanInfo);
            uiElementPanelControl1.Children.Add(uiPanelOEMInfo);
            uiElementPanelControl1.Children.Add(uiLabelKBPlus);
            uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            uiElementPanelControl1.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            uiElementPanelControl1.Name = "uiElementPanelControl1";
            uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            uiElementPanelControl1.TextAlignment = Resco.Drawing.Alignment.FarBottom;
            // uiImageSplashTelteRex
            uiImageSplashTelteRex.Image = (System.Drawing.Image)resources.GetObject("uiImageSplashTelteRex.Image");
            uiImageSplashTelteRex.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 55, 50, 0, 0, 462, 88);
            uiImageSplashTelteRex.Name = "uiImageSplashTelteRex";
            uiImageSplashTelteRex.TabIndex = 7;
            uiImageSplashTelteRex.Visible = false;
            // uiImageSplashConfidential
            uiImageSplashConfidential.Image = (System.Drawing.Image)resources.GetObject("uiImageSplashConfidential.Image");
            uiImageSplashConfidential.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 55, 170, 0, 0, 443, 30);
            uiImageSplashConfidential.Name = "uiImageSplashConfidential";
            uiImageSplashConfidential.TabIndex = 8;
            uiImageSplashConfidential.Visible = false;
            // uiImageSplashGardevanIxrirel
            uiImageSplashGardevanIxrirel.Image = (System.Drawing.Image)resources.GetObject("uiImageSplashGardevanIxrirel.Image");
            uiImageSplashGardevanIxrirel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 565, 329, 0, 0, 178, 59);
            uiImageSplashGardevanIxrirel.Name = "uiImageSplashGardevanIxrirel";
            uiImageSplashGardevanIxrirel.TabIndex = 9;
            uiImageSplashGardevanIxrirel.Visible = false;
            // uiButtonVersionInfo
            uiButtonVersionInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiButtonVersionInfo.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 240, 412, 0, 0, 125, 45);
            uiButtonVersionInfo.Name = "uiButtonVersionInfo";
            uiButtonVersionInfo.TabIndex = 10;
            uiButtonVersionInfo.Text = "Subsystem Version Info";
            uiButtonVersionInfo.Click += new Resco.UIElements.UIMouseEventHandler(uiButtonVersionInfo_Click);
            // uiLabelFormHeader
            uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
            uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 0, 15, 0, 0, 63, 29);
            uiLabelFormHeader.Name = "uiLabelFormHeader";
            uiLabelFormHeader.TabIndex = 7;
            uiLabelFormHeader.Text = "About";
            uiLabelFormHeader.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            uiLabelFormHeader.Visible = false;
            // uiPanelGardevanInfo
            uiPanelGardevanInfo.AutoSize = true;
            uiPanelGardevanInfo.Children.Add(uiLabelCustomer);
            uiPanelGardevanInfo.Children.Add(uiLabelCustomNumber);
            uiPanelGardevanInfo.Children.Add(uiLabelApplicationVersion);
            uiPanelGardevanInfo.Children.Add(uiLabelCopyright);
            uiPanelGardevanInfo.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 56, 287, 0, 0, 207, 101);
            uiPanelGardevanInfo.Name = "uiPanelGardevanInfo";
            uiPanelGardevanInfo.TabIndex = 11;
            uiPanelGardevanInfo.Visible = false;
            // uiLabelCustomer
            uiLabelCustomer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiLabelCustomer.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 0, 0, 0, 207, 20);
            uiLabelCustomer.Name = "uiLabelCustomer";
            uiLabelCustomer.TabIndex = 3;
            uiLabelCustomer.Text = "Customized for ___________";
            // uiLabelCustomNumber
            uiLabelCustomNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiLabelCustomNumber.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 27, 0, 0, 115, 20);
            uiLabelCustomNumber.Name = "uiLabelCustomNumber";
            uiLabelCustomNumber.TabIndex = 6;
            uiLabelCustomNumber.Text = "Custom Number";
            // uiLabelApplicationVersion
            uiLabelApplicationVersion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiLabelApplicationVersion.ImageAlignment = Resco.Drawing.Alignment.FarBottom;
            uiLabelApplicationVersion.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 54, 0, 0, 135, 20);
            uiLabelApplicationVersion.Name = "uiLabelApplicationVersion";
            uiLabelApplicationVersion.TabIndex = 4;
            uiLabelApplicationVersion.Text = "Application Version";
            uiLabelApplicationVersion.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // uiLabelCopyright
            uiLabelCopyright.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiLabelCopyright.ImageAlignment = Resco.Drawing.Alignment.FarBottom;
            uiLabelCopyright.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 81, 0, 0, 68, 20);
            uiLabelCopyright.Name = "uiLabelCopyright";
            uiLabelCopyright.TabIndex = 6;
            uiLabelCopyright.Text = "Copyright";
            uiLabelCopyright.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // uiPanelOEMInfo
            uiPanelOEMInfo.AutoSize = true;
            uiPanelOEMInfo.Children.Add(uiLabelOEMProductName);
            uiPanelOEMInfo.Children.Add(uiLabelOEMVendorName);
            uiPanelOEMInfo.Children.Add(uiLabelOEMVersionString);
            uiPanelOEMInfo.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 629, 237, 0, 0, 138, 74);
            uiPanelOEMInfo.Name = "uiPanelOEMInfo";
            uiPanelOEMInfo.TabIndex = 11;
            uiPanelOEMInfo.Visible = false;
            // uiLabelOEMProductName
            uiLabelOEMProductName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiLabelOEMProductName.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 0, 0, 0, 138, 20);
            uiLabelOEMProductName.Name = "uiLabelOEMProductName";
            uiLabelOEMProductName.TabIndex = 3;
            uiLabelOEMProductName.Text = "OEM Product Name";
            // uiLabelOEMVendorName
            uiLabelOEMVendorName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiLabelOEMVendorName.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 27, 0, 0, 134, 20);
            uiLabelOEMVendorName.Name = "uiLabelOEMVendorName";
            uiLabelOEMVendorName.TabIndex = 6;
            uiLabelOEMVendorName.Text = "OEM Vendor Name";
            // uiLabelOEMVersionString
            uiLabelOEMVersionString.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            uiLabelOEMVersionString.ImageAlignment = Resco.Drawing.Alignment.FarBottom;
            uiLabelOEMVersionString.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 0, 54, 0, 0, 137, 20);
            uiLabelOEMVersionString.Name = "uiLabelOEMVersionString";
            uiLabelOEMVersionString.TabIndex = 4;
            uiLabelOEMVersionString.Text = "OEM Version String";
            uiLabelOEMVersionString.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // uiLabelKBPlus
            uiLabelKBPlus.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Bold);
            uiLabelKBPlus.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 635, 420, 0, 0, 53, 29);
            uiLabelKBPlus.Name = "uiLabelKBPlus";
            uiLabelKBPlus.TabIndex = 12;
            uiLabelKBPlus.Text = "KB+";
            // FormAbout
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            ClientSize = new System.Drawing.Size(800, 480);
            ControlBox = false;
            Controls.Add(uiElementPanelControl1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            Name = "FormAbout";
            Text = "FormAbout";
            uiElementPanelControl1.ResumeElementLayout(false);
            ResumeLayout(false);
        }

        public FormAbout()
        {
            // Must come first, because every later line touches elements that are created here.
            InitializeComponent();
            FMStyle.Init(uiButtonVersionInfo);
            FMStyle.Init(uiButtonOK);
            // These localized strings from LS replace the texts set in the designer.
            uiLabelFormHeader.Text = LS.Get(LS.Str.About);
            uiButtonVersionInfo.Text = LS.Get(LS.Str.AdditionalVersionInfo);
            uiButtonOK.Text = LS.Get(LS.Str.Return);
            uiLabelKBPlus.Text = "KB+";
            // Every splash element starts hidden, so each branch turns on only its own.
            if (CustomConfig.OEM)
            {
                // The panel style from FMStyle is applied only in the OEM branch; the other branch
                // keeps the designer styling.
                FMStyle.Init(uiElementPanelControl1);
                uiLabelFormHeader.Visible = true;
                uiLabelKBPlus.Visible = true;
                LoadOEMInfoPanel();
                LoadOEMLogo();
                // This must run after both loaders, because it reads their Visible flags and the
                // logo's resized height.
                LocateOEMControls();
            }
            else
            {
                uiImageSplashTelteRex.Visible = true;
                uiImageSplashConfidential.Visible = true;
                uiImageSplashGardevanIxrirel.Visible = true;
                uiPanelGardevanInfo.Visible = true;
                // Replaces the designer placeholder texts with the values from VersionInfo.
                uiLabelCustomer.Text = VersionInfo.RPQCustomerName;
                uiLabelCustomNumber.Text = VersionInfo.RPQControlNumber;
                uiLabelApplicationVersion.Text = VersionInfo.ApplicationVersion;
                uiLabelCopyright.Text = VersionInfo.Copyright;
                // A prototype build shows the confidential image, and any other build shows the
                // do-not-reproduce image; either choice overrides the image loaded from the form's
                // resources.
                if (FormSplash.AppIsPrototype)
                {
                    uiImageSplashConfidential.Image = global::LandeLio.Properties.Resources.SplashConfidential;
                }
                else
                {
                    uiImageSplashConfidential.Image = global::LandeLio.Properties.Resources.SplashDoNotReproduce;
                }
            }
        }

        private void LoadOEMInfoPanel()
        {
            // The file is read as INI data, with the three values under the OEMInfo section.
            string fileName = FormMain.ConfigFolder + "\\oeminfo.dat";
            // Without this file the panel stays hidden, as set in the designer, and takes no space
            // in the layout. Keys missing from the file leave their labels empty.
            if (File.Exists(fileName))
            {
                INIFile iNIFile = new INIFile(fileName);
                uiPanelOEMInfo.Visible = true;
                uiLabelOEMProductName.Text = iNIFile.GetValue("OEMInfo", "ProductName", "");
                uiLabelOEMVendorName.Text = iNIFile.GetValue("OEMInfo", "VendorName", "");
                uiLabelOEMVersionString.Text = iNIFile.GetValue("OEMInfo", "VersionString", "");
            }
        }

        private void LoadOEMLogo()
        {
            // A missing logo file leaves the splash element hidden, so LocateOEMControls neither
            // counts it nor places it.
            string fileName = FormMain.ConfigFolder + "\\oemlogo.bmp";
            if (File.Exists(fileName))
            {
                System.Drawing.Image image = new System.Drawing.Bitmap(System.IO.Path.GetFullPath(fileName));
                // OEM builds reuse the product splash element to show the partner logo.
                uiImageSplashTelteRex.Image = image;
                // The element takes the bitmap's own size so that the layout spaces the logo by
                // its real height.
                uiImageSplashTelteRex.Size = new System.Drawing.Size(image.Width, image.Height);
                uiImageSplashTelteRex.Visible = true;
            }
        }

        /// <summary>
        /// Stacks the logo above the info panel. Each is set at x 0 with centered horizontal
        /// alignment. Integer division drops any remainder: in the example below, 206 / 3 is 68
        /// with 2 pixels left over, and those pixels end up below the last item.
        /// </summary>
        private void LocateOEMControls()
        {
            // The spacing below measures the free band from the header's bottom edge down to the
            // top of the Return button.
            int headerBottom = uiLabelFormHeader.Location.Y + uiLabelFormHeader.Size.Height;
            int y = uiButtonOK.Location.Y;
            int availableHeight = y - headerBottom;
            int visibleCount = 0;
            int usedHeight = 0;
            if (uiPanelOEMInfo.Visible)
            {
                visibleCount++;
                usedHeight += uiPanelOEMInfo.Size.Height;
            }
            if (uiImageSplashTelteRex.Visible)
            {
                visibleCount++;
                usedHeight += uiImageSplashTelteRex.Size.Height;
            }
            // Free height is split into equal gaps above, between and below the shown items. For
            // example, header at 15 + 29 gives 44, the button at 412 leaves 368, and an 88-high
            // logo plus a 74-high panel leave (368 - 162) / 3 = 68. With nothing shown the divisor
            // is 1.
            int spacing = (availableHeight - usedHeight) / (visibleCount + 1);
            int nextY = headerBottom + spacing;
            if (uiImageSplashTelteRex.Visible)
            {
                // Sets the logo's top edge at the running Y, then advances that Y past the logo's
                // height and one gap so the panel lands below it.
                uiImageSplashTelteRex.Location = new System.Drawing.Point(0, nextY);
                uiImageSplashTelteRex.HorizontalAlignment = Resco.UIElements.HAlignment.Center;
                nextY += uiImageSplashTelteRex.Size.Height;
                nextY += spacing;
            }
            if (uiPanelOEMInfo.Visible)
            {
                uiPanelOEMInfo.Location = new System.Drawing.Point(0, nextY);
                uiPanelOEMInfo.HorizontalAlignment = Resco.UIElements.HAlignment.Center;
                nextY += uiPanelOEMInfo.Size.Height;
                nextY += spacing;
            }
        }

        /// <summary>
        /// With no control box and no border, this button is the only way the screen is closed.
        /// </summary>
        private void uiButtonOK_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            Close();
        }

        private void uiButtonVersionInfo_Click(object sender, Resco.UIElements.UIMouseEventArgs e)
        {
            // ShowDialog blocks until the version info form closes, so the about screen stays open
            // behind it.
            FormVersionInfo formVersionInfo = new FormVersionInfo();
            formVersionInfo.ShowDialog();
            // A form shown with ShowDialog is not disposed when it closes, so it is disposed here.
            formVersionInfo.Dispose();
        }
    }
}
