namespace LandeLio {
    using System;
    using System.IO;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Threading;
    using System.Reflection;
    using Resco.UIElements;
    using Microsoft.WindowsCE.Forms;

    public class FormSplash :System.Windows.Forms.Form {
        /// <summary>
        /// These public static fields are filled by GetAssemblyInfo. An attribute the assembly
        /// lacks leaves its field at the empty string.
        /// </summary>
        public static string AppTitle = "";
        public static string AppCompany = "";
        public static string AppCopyright = "";
        public static string AppVersion = "";
        /// <summary>
        /// Stays true until GetAssemblyInfo sets it from the revision number. The constructor reads
        /// it to choose the notice image.
        /// </summary>
        public static bool AppIsPrototype = true;

        private System.ComponentModel.IContainer components;
        private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
        private System.Windows.Forms.Timer timer1;
        private Resco.UIElements.UIImage uiImageSplashTelteRex;
        private Resco.UIElements.UIImage uiImageSplashConfidential;
        private Resco.UIElements.UIImage uiImageSplashGardevanIxrirel;
        private Resco.UIElements.UIPanel uiPanelGardevanInfo;
        private Resco.UIElements.UILabel uiLabelApplicationVersion;
        private Resco.UIElements.UILabel uiLabelCustomer;
        private Resco.UIElements.UILabel uiLabelCopyright;
        private Resco.UIElements.UILabel uiLabelTimeDate;
        private Resco.UIElements.UILabel uiLabelCustomNumber;
        private Resco.UIElements.UIPanel uiPanelOEMInfo;
        private Resco.UIElements.UILabel uiLabelOEMProductName;
        private Resco.UIElements.UILabel uiLabelOEMVendorName;
        private Resco.UIElements.UILabel uiLabelOEMVersionString;
        /// <summary>
        /// Both are set only in the constructor's non-duplicate branch. The OEM loaders build their
        /// file paths from configFolder, so they must run after it is assigned.
        /// </summary>
        private string appExeFolder;
        private string configFolder;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // Only managed components are released when disposing is true. The base form is
            // disposed in both cases.
            if( disposing ) {
                if(components != null) {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSplash));
            this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
            this.uiImageSplashTelteRex = new Resco.UIElements.UIImage();
            this.uiImageSplashConfidential = new Resco.UIElements.UIImage();
            this.uiImageSplashGardevanIxrirel = new Resco.UIElements.UIImage();
            this.uiPanelGardevanInfo = new Resco.UIElements.UIPanel();
            this.uiLabelApplicationVersion = new Resco.UIElements.UILabel();
            this.uiLabelCustomer = new Resco.UIElements.UILabel();
            this.uiLabelCopyright = new Resco.UIElements.UILabel();
            this.uiLabelTimeDate = new Resco.UIElements.UILabel();
            this.uiLabelCustomNumber = new Resco.UIElements.UILabel();
            this.uiPanelOEMInfo = new Resco.UIElements.UIPanel();
            this.uiLabelOEMProductName = new Resco.UIElements.UILabel();
            this.uiLabelOEMVendorName = new Resco.UIElements.UILabel();
            this.uiLabelOEMVersionString = new Resco.UIElements.UILabel();
            this.timer1 = new System.Windows.Forms.Timer();
            this.uiElementPanelControl1.SuspendElementLayout();
            this.SuspendLayout();
            // 
            // uiElementPanelControl1
            // 
            this.uiElementPanelControl1.AllowedScrollDirection = Resco.UIElements.ScrollDirection.None;
            this.uiElementPanelControl1.BackColor = System.Drawing.Color.White;
            this.uiElementPanelControl1.Children.Add(this.uiImageSplashTelteRex);
            this.uiElementPanelControl1.Children.Add(this.uiImageSplashConfidential);
            this.uiElementPanelControl1.Children.Add(this.uiImageSplashGardevanIxrirel);
            this.uiElementPanelControl1.Children.Add(this.uiPanelGardevanInfo);
            this.uiElementPanelControl1.Children.Add(this.uiPanelOEMInfo);
            this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiElementPanelControl1.Name = "uiElementPanelControl1";
            this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
            // 
            // uiImageSplashTelteRex
            // 
            this.uiImageSplashTelteRex.Image = ((System.Drawing.Image)(resources.GetObject("uiImageSplashTelteRex.Image")));
            this.uiImageSplashTelteRex.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 55, 50, 0, 0, 462, 88);
            this.uiImageSplashTelteRex.Name = "uiImageSplashTelteRex";
            this.uiImageSplashTelteRex.TabIndex = 8;
            this.uiImageSplashTelteRex.Visible = false;
            // 
            // uiImageSplashConfidential
            // 
            this.uiImageSplashConfidential.Image = ((System.Drawing.Image)(resources.GetObject("uiImageSplashConfidential.Image")));
            this.uiImageSplashConfidential.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 55, 170, 0, 0, 443, 30);
            this.uiImageSplashConfidential.Name = "uiImageSplashConfidential";
            this.uiImageSplashConfidential.TabIndex = 9;
            this.uiImageSplashConfidential.Visible = false;
            // 
            // uiImageSplashGardevanIxrirel
            // 
            this.uiImageSplashGardevanIxrirel.Image = ((System.Drawing.Image)(resources.GetObject("uiImageSplashGardevanIxrirel.Image")));
            this.uiImageSplashGardevanIxrirel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 565, 368, 0, 0, 178, 59);
            this.uiImageSplashGardevanIxrirel.Name = "uiImageSplashGardevanIxrirel";
            this.uiImageSplashGardevanIxrirel.TabIndex = 10;
            this.uiImageSplashGardevanIxrirel.Visible = false;
            // 
            // uiPanelGardevanInfo
            // 
            this.uiPanelGardevanInfo.AllowedScrollDirection = Resco.UIElements.ScrollDirection.None;
            this.uiPanelGardevanInfo.AutoSize = true;
            this.uiPanelGardevanInfo.Children.Add(this.uiLabelApplicationVersion);
            this.uiPanelGardevanInfo.Children.Add(this.uiLabelCustomer);
            this.uiPanelGardevanInfo.Children.Add(this.uiLabelCopyright);
            this.uiPanelGardevanInfo.Children.Add(this.uiLabelTimeDate);
            this.uiPanelGardevanInfo.Children.Add(this.uiLabelCustomNumber);
            this.uiPanelGardevanInfo.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 55, 300, 0, 0, 207, 128);
            this.uiPanelGardevanInfo.Name = "uiPanelGardevanInfo";
            this.uiPanelGardevanInfo.TabIndex = 11;
            this.uiPanelGardevanInfo.Visible = false;
            // 
            // uiLabelApplicationVersion
            // 
            this.uiLabelApplicationVersion.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelApplicationVersion.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 54, 0, 0, 135, 20);
            this.uiLabelApplicationVersion.Name = "uiLabelApplicationVersion";
            this.uiLabelApplicationVersion.TabIndex = 5;
            this.uiLabelApplicationVersion.Text = "Application Version";
            // 
            // uiLabelCustomer
            // 
            this.uiLabelCustomer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelCustomer.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 0, 0, 0, 207, 20);
            this.uiLabelCustomer.Name = "uiLabelCustomer";
            this.uiLabelCustomer.TabIndex = 3;
            this.uiLabelCustomer.Text = "Customized for ___________";
            // 
            // uiLabelCopyright
            // 
            this.uiLabelCopyright.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelCopyright.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 108, 0, 0, 68, 20);
            this.uiLabelCopyright.Name = "uiLabelCopyright";
            this.uiLabelCopyright.TabIndex = 7;
            this.uiLabelCopyright.Text = "Copyright";
            // 
            // uiLabelTimeDate
            // 
            this.uiLabelTimeDate.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelTimeDate.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 81, 0, 0, 84, 20);
            this.uiLabelTimeDate.Name = "uiLabelTimeDate";
            this.uiLabelTimeDate.TabIndex = 2;
            this.uiLabelTimeDate.Text = "Time - Date";
            // 
            // uiLabelCustomNumber
            // 
            this.uiLabelCustomNumber.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelCustomNumber.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 27, 0, 0, 115, 20);
            this.uiLabelCustomNumber.Name = "uiLabelCustomNumber";
            this.uiLabelCustomNumber.TabIndex = 6;
            this.uiLabelCustomNumber.Text = "Custom Number";
            // 
            // uiPanelOEMInfo
            // 
            this.uiPanelOEMInfo.AutoSize = true;
            this.uiPanelOEMInfo.Children.Add(this.uiLabelOEMProductName);
            this.uiPanelOEMInfo.Children.Add(this.uiLabelOEMVendorName);
            this.uiPanelOEMInfo.Children.Add(this.uiLabelOEMVersionString);
            this.uiPanelOEMInfo.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 605, 265, 0, 0, 138, 74);
            this.uiPanelOEMInfo.Name = "uiPanelOEMInfo";
            this.uiPanelOEMInfo.TabIndex = 11;
            this.uiPanelOEMInfo.Visible = false;
            // 
            // uiLabelOEMProductName
            // 
            this.uiLabelOEMProductName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelOEMProductName.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 0, 0, 0, 138, 20);
            this.uiLabelOEMProductName.Name = "uiLabelOEMProductName";
            this.uiLabelOEMProductName.TabIndex = 3;
            this.uiLabelOEMProductName.Text = "OEM Product Name";
            // 
            // uiLabelOEMVendorName
            // 
            this.uiLabelOEMVendorName.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelOEMVendorName.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 27, 0, 0, 134, 20);
            this.uiLabelOEMVendorName.Name = "uiLabelOEMVendorName";
            this.uiLabelOEMVendorName.TabIndex = 6;
            this.uiLabelOEMVendorName.Text = "OEM Vendor Name";
            // 
            // uiLabelOEMVersionString
            // 
            this.uiLabelOEMVersionString.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
            this.uiLabelOEMVersionString.ImageAlignment = Resco.Drawing.Alignment.MiddleLeft;
            this.uiLabelOEMVersionString.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.None, Resco.UIElements.VAlignment.None, 0, 54, 0, 0, 137, 20);
            this.uiLabelOEMVersionString.Name = "uiLabelOEMVersionString";
            this.uiLabelOEMVersionString.TabIndex = 4;
            this.uiLabelOEMVersionString.Text = "OEM Version String";
            this.uiLabelOEMVersionString.TextAlignment = Resco.Drawing.Alignment.TopLeft;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 5000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FormSplash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(800, 480);
            this.ControlBox = false;
            this.Controls.Add(this.uiElementPanelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "FormSplash";
            this.Text = "TelteRex";
            this.uiElementPanelControl1.ResumeElementLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        public FormSplash() {
            InitializeComponent();
            OneInstance form = new OneInstance(this);

            // When another copy already runs, this form closes and the app exits without loading
            // settings or hiding the taskbar.
            if (form.KillSwitch) {
                this.Close();
                Application.Exit();
            }
            else {
                // Paired with FormMain.ShowTaskbar in timer1_Tick. The duplicate-instance branch
                // never hides the taskbar, so it has nothing to restore.
                FormMain.HideTaskbar();
                
                // Must run before the branding below, which reads AppVersion, AppCopyright and
                // AppIsPrototype.
                GetAssemblyInfo();

                // CodeBase holds the assembly's path. Its directory is the install folder, and the
                // config files are read from its Config subfolder.
                appExeFolder = new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath;
                appExeFolder = Path.GetDirectoryName(appExeFolder);
                configFolder = appExeFolder + "\\Config";

                // Check for customization settings
                string customConfigFile = configFolder + "\\telterex.cfg";
                CustomConfig.LoadConfig(customConfigFile);

                // The OEM flag chooses the whole layout. The standard images and the info panel
                // stay hidden in the OEM branch unless a loader below makes the logo visible.
                if (CustomConfig.OEM) {
                    // The gray background is the only visual cue the OEM layout always gets, even
                    // when neither OEM file exists.
                    uiElementPanelControl1.BackColor = Color.Gainsboro;
                    // These three calls must stay in this order: LocateOEMControls only lays out
                    // what the two loaders have made visible and sized.
                    LoadOEMInfoPanel();
                    LoadOEMLogo();
                    LocateOEMControls();
                }
                else {
                    uiImageSplashTelteRex.Visible = true;
                    uiImageSplashConfidential.Visible = true;
                    uiImageSplashGardevanIxrirel.Visible = true;
                    uiPanelGardevanInfo.Visible = true;
                    // Replaces the designer placeholder with the configured name as is, so an
                    // empty name gives an empty line.
                    uiLabelCustomer.Text = CustomConfig.CustomName;
                    // An empty custom number clears the line, so the part number never shows on
                    // its own.
                    if (CustomConfig.CustomNumber.Length == 0) {
                        uiLabelCustomNumber.Text = "";
                    }
                    else {
                        // Joins the two values with two spaces, e.g. part number "P" and custom
                        // number "42" give "P  42".
                        uiLabelCustomNumber.Text = CustomConfig.PartNumber + "  " + CustomConfig.CustomNumber;
                    }
                    uiLabelApplicationVersion.Text = FormSplash.AppVersion;
                    // The time is read once during construction, so the label shows when the
                    // splash was built, without seconds, and does not tick.
                    uiLabelTimeDate.Text = Seltara.TimeAPI.Now.ToString(UserSettings.DateTimeFormatString(UserSettings.TFSMode.WithoutSeconds));
                    uiLabelCopyright.Text = FormSplash.AppCopyright;
                    // The designer image is replaced in both cases, so the notice always matches
                    // the version type GetAssemblyInfo worked out.
                    if (AppIsPrototype) {
                        uiImageSplashConfidential.Image = LandeLio.Properties.Resources.SplashConfidential;
                    }
                    else {
                        uiImageSplashConfidential.Image = LandeLio.Properties.Resources.SplashDoNotReproduce;
                    }
                }
            }
        }

        private void LoadOEMInfoPanel() {
            string oemInfoFile = configFolder + "\\oeminfo.dat";
            // Without the file the panel stays hidden and takes no space in the OEM layout.
            if (File.Exists(oemInfoFile)) {
                INIFile ini = new INIFile(oemInfoFile);
                this.uiPanelOEMInfo.Visible = true;
                // A missing key yields an empty string, so the panel still shows with a blank line
                // rather than failing.
                this.uiLabelOEMProductName.Text = ini.GetValue("OEMInfo", "ProductName", "");
                this.uiLabelOEMVendorName.Text = ini.GetValue("OEMInfo", "VendorName", "");
                this.uiLabelOEMVersionString.Text = ini.GetValue("OEMInfo", "VersionString", "");
            }
        }

        private void LoadOEMLogo() {
            string oemLogoFile = configFolder + "\\oemlogo.bmp";
            if (File.Exists(oemLogoFile)) {
                // The path is made absolute before the bitmap is created. The new image replaces
                // the designer logo in the same element, so the OEM layout reuses it.
                Image img = new Bitmap(System.IO.Path.GetFullPath(oemLogoFile));
                uiImageSplashTelteRex.Image = img;
                // Sizes the element to the bitmap so LocateOEMControls works with the logo's real
                // height, not the designer's 88.
                uiImageSplashTelteRex.Size = new Size(img.Width, img.Height);
                uiImageSplashTelteRex.Visible = true;
            }
        }

        /// <summary>
        /// Stacks the visible logo and info panel vertically with equal gaps above, between and
        /// below, and centers each horizontally. For example, a logo 88 high and the panel at 74
        /// total 162, so the gap is (480 − 162) / 3 = 106. The logo goes at 106 and the panel at
        /// 106 + 88 + 106 = 300. Integer division leaves any remainder below the last element. With
        /// nothing visible the gap is 480 and nothing is moved.
        /// </summary>
        private void LocateOEMControls() {
            // correct location of OEM logo and info dialog.
            const int screenHeight = 480;
            int numVisible = 0;             // the number of elements to lay out
            int totalHeight = 0;            // combined height of all the visible elements

            if (uiPanelOEMInfo.Visible) {
                numVisible++;
                totalHeight += uiPanelOEMInfo.Size.Height;
            }
            if (uiImageSplashTelteRex.Visible) {
                numVisible++;
                totalHeight += uiImageSplashTelteRex.Size.Height;
            }

            // calculate gaps
            int gap = (screenHeight - totalHeight) / (numVisible + 1);
            int position = gap;

            // The logo is always placed above the info panel, whatever order the heights were
            // summed in.
            if (uiImageSplashTelteRex.Visible) {
                // X is 0 because the centered horizontal alignment set next decides the horizontal
                // position.
                uiImageSplashTelteRex.Location = new Point(0, position);
                uiImageSplashTelteRex.HorizontalAlignment = Resco.UIElements.HAlignment.Center;
                position += uiImageSplashTelteRex.Size.Height;
                position += gap;
            }

            if (uiPanelOEMInfo.Visible) {
                uiPanelOEMInfo.Location = new Point(0, position);
                uiPanelOEMInfo.HorizontalAlignment = Resco.UIElements.HAlignment.Center;
                position += uiPanelOEMInfo.Size.Height;
                position += gap;
            }
        }

        /// <summary>
        /// Fills the static App fields before the constructor uses them for branding. Custom
        /// attributes are read with inherit set to true. If the same attribute type appears twice,
        /// the later one wins.
        /// </summary>
        private void GetAssemblyInfo() {
            Assembly myAssembly = Assembly.GetExecutingAssembly();
            System.Reflection.AssemblyName assemblyName = myAssembly.GetName();
            object[] o = myAssembly.GetCustomAttributes(true);

            // The match uses exact type equality, so a subclass of these attribute types is not
            // picked up.
            foreach (object at in o) {
                if (at.GetType() == typeof(AssemblyTitleAttribute))
                    FormSplash.AppTitle = ((AssemblyTitleAttribute)at).Title;

                if (at.GetType() == typeof(AssemblyCompanyAttribute))
                    FormSplash.AppCompany = ((AssemblyCompanyAttribute)at).Company;

                if (at.GetType() == typeof(AssemblyCopyrightAttribute))
                    FormSplash.AppCopyright = ((AssemblyCopyrightAttribute)at).Copyright;
            }

            // A zero revision marks a release and shows only major.minor, e.g. "Version 3.1". Any
            // other revision marks a prototype, e.g. 3.1 with revision 7 gives "Prototype
            // 3.1.0.0.7". The build number is never shown.
            if (assemblyName.Version.Revision == 0) {
                AppVersion = String.Format("Version {0}.{1}", 
                    assemblyName.Version.Major, assemblyName.Version.Minor);
                AppIsPrototype = false;
            }
            else {
                AppVersion = String.Format("Prototype {0}.{1}.0.0.{2}",
                    assemblyName.Version.Major, assemblyName.Version.Minor, assemblyName.Version.Revision);
                AppIsPrototype = true;
            }
        }

        /// <summary>
        /// Runs once, 5000 ms after the form is created, because InitializeComponent enables the
        /// timer with that interval.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            // Stop the timer before opening the modal main form, or its message loop would keep
            // firing this handler and open more main forms.
            this.timer1.Enabled = false;
            FormMain frm = new FormMain();
            frm.ShowDialog();
            // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
            // disposed here explicitly.
            frm.Dispose();
            // The taskbar hidden at startup is restored only once the main form has closed.
            FormMain.ShowTaskbar();
            // Closing the splash comes last, after the main form has been disposed and the taskbar
            // restored.
            Close();
        }

    }
}
