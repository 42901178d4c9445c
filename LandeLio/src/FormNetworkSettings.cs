/*
 * Shows the network adapter's live IP configuration and lets the user edit the TCP/IP settings
 * stored in the registry for that adapter, on a borderless 800x480 form. On load it fills the
 * "current values" labels from a NetInfo snapshot. It also reads the adapter's TcpIp registry key
 * into the private registry* fields, which seed the five static-value buttons and the radio
 * choice. Each value button opens a FormIPEntry dialog whose result replaces the button text,
 * after which InspectControls decides whether OK may be pressed. On OK, only values that differ
 * from those read at load are written back; if anything was written, or the network time form
 * reported a change, a message is shown and the system is reset.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;
using NetAPI;

using Resco.Controls.MessageBox;
using Resco.UIElements;
using Resco.UIElements.Controls;


namespace LandeLio
{
	/// <summary>
	/// Form displayed to user so they can enter new network settings or simply view existing settings
	/// </summary>
	public class FormNetworkSettings : Form
	{
		/// <summary>
		/// Reset flag passed to SetSystemPowerState from the OK handler once settings have been
		/// written, together with a null state name and zero options.
		/// </summary>
		private const int POWER_STATE_RESET = 0x00800000;
		[System.Runtime.InteropServices.DllImport("coredll.dll")]
		public static extern int SetSystemPowerState(string psState, int StateFlags, int Options);
	
		private System.ComponentModel.IContainer components = null;
		private Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl1;
		private Resco.UIElements.UILabel uiLabelFormHeader;
		private Resco.UIElements.UILabel uiLabelCurrentIPAddress;
		private Resco.UIElements.UILabel uiLabelCurrentSubnetAddress;
		private Resco.UIElements.UILabel uiLabelCurrentDefaultGateway;
		private Resco.UIElements.UILabel uiLabelCurrentIPMethod;
		private Resco.UIElements.UILabel uiLabelDHCPServer;
		private Resco.UIElements.UILabel uiLabelLeaseObtained;
		private Resco.UIElements.UILabel uiLabelLeaseExpires;
		private Resco.UIElements.UILabel uiLabelCurrentValues;
		private Resco.UIElements.UILabel uiLabelMACAddress;
		private Resco.UIElements.UIRadioButton uiRadioButtonDHCP;
		private Resco.UIElements.UIRadioButton uiRadioButtonStatic;
		private Resco.UIElements.UIPanel uiPanelStaticSettings;
		private Resco.UIElements.UILabel uiLabelStaticIPAddress;
		private Resco.UIElements.UILabel uiLabelStaticSubnetMask;
		private Resco.UIElements.UILabel uiLabelStaticDefaultGateway;
		private Resco.UIElements.UIButton uiButtonStaticIPAddress;
		private Resco.UIElements.UIButton uiButtonStaticSubnetMask;
		private Resco.UIElements.UIButton uiButtonStaticDefaultGateway;
		private Resco.UIElements.UILabel uiLabelStaticPrimaryDNS;
		private Resco.UIElements.UILabel uiLabelStaticSecondaryDNS;
		private Resco.UIElements.UIButton uiButtonStaticPrimaryDNS;
		private Resco.UIElements.UIButton uiButtonStaticSecondaryDNS;
		private Resco.UIElements.UIButton uiButtonCancel;
		private Resco.UIElements.UIButton uiButtonOK;
		private Resco.UIElements.UIButton uiButtonNetworkTimeSettings;
	
		// used in registry method FOR SETTING NEW NETWORK SETTINGS
		private int registryEnableDHCP = 0xFFFF;
		/// <summary>
		/// These registry* fields hold the values exactly as read at load. The OK handler compares
		/// the button texts against them, so a value is written only when the user's text differs.
		/// They keep their empty defaults when no adapter name is found, when the key cannot be
		/// opened, or when a read fails.
		/// </summary>
		private string registryAdapterKey = "";
		private string registryIPAddress = "";
		private string registrySubnetMask = "";
		private string registryDefaultGateway = "";
		private string registryPrimaryDNS = "";
		private string registrySecondaryDNS = "";

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Both radio buttons are wired to the same CheckedChanged handler, each value button to
		/// its own click handler, and the form's Load event to FormNetworkSettings_Load, where all
		/// values are filled in.
		/// </summary>
		private void InitializeComponent()
		{
			this.uiElementPanelControl1 = new Resco.UIElements.Controls.UIElementPanelControl();
			this.uiLabelFormHeader = new Resco.UIElements.UILabel();
			this.uiLabelCurrentIPAddress = new Resco.UIElements.UILabel();
			this.uiLabelCurrentSubnetAddress = new Resco.UIElements.UILabel();
			this.uiLabelCurrentDefaultGateway = new Resco.UIElements.UILabel();
			this.uiLabelCurrentIPMethod = new Resco.UIElements.UILabel();
			this.uiLabelDHCPServer = new Resco.UIElements.UILabel();
			this.uiLabelLeaseObtained = new Resco.UIElements.UILabel();
			this.uiLabelLeaseExpires = new Resco.UIElements.UILabel();
			this.uiLabelCurrentValues = new Resco.UIElements.UILabel();
			this.uiLabelMACAddress = new Resco.UIElements.UILabel();
			this.uiRadioButtonDHCP = new Resco.UIElements.UIRadioButton();
			this.uiRadioButtonStatic = new Resco.UIElements.UIRadioButton();
			this.uiPanelStaticSettings = new Resco.UIElements.UIPanel();
			this.uiLabelStaticIPAddress = new Resco.UIElements.UILabel();
			this.uiLabelStaticSubnetMask = new Resco.UIElements.UILabel();
			this.uiLabelStaticDefaultGateway = new Resco.UIElements.UILabel();
			this.uiButtonStaticIPAddress = new Resco.UIElements.UIButton();
			this.uiButtonStaticSubnetMask = new Resco.UIElements.UIButton();
			this.uiButtonStaticDefaultGateway = new Resco.UIElements.UIButton();
			this.uiLabelStaticPrimaryDNS = new Resco.UIElements.UILabel();
			this.uiLabelStaticSecondaryDNS = new Resco.UIElements.UILabel();
			this.uiButtonStaticPrimaryDNS = new Resco.UIElements.UIButton();
			this.uiButtonStaticSecondaryDNS = new Resco.UIElements.UIButton();
			this.uiButtonCancel = new Resco.UIElements.UIButton();
			this.uiButtonOK = new Resco.UIElements.UIButton();
			this.uiButtonNetworkTimeSettings = new Resco.UIElements.UIButton();
			this.uiElementPanelControl1.SuspendElementLayout();
			this.SuspendLayout();
			// 
			// uiElementPanelControl1
			// 
			this.uiElementPanelControl1.Children.Add(this.uiLabelFormHeader);
			this.uiElementPanelControl1.Children.Add(this.uiLabelCurrentIPAddress);
			this.uiElementPanelControl1.Children.Add(this.uiLabelCurrentSubnetAddress);
			this.uiElementPanelControl1.Children.Add(this.uiLabelCurrentDefaultGateway);
			this.uiElementPanelControl1.Children.Add(this.uiLabelCurrentIPMethod);
			this.uiElementPanelControl1.Children.Add(this.uiLabelDHCPServer);
			this.uiElementPanelControl1.Children.Add(this.uiLabelLeaseObtained);
			this.uiElementPanelControl1.Children.Add(this.uiLabelLeaseExpires);
			this.uiElementPanelControl1.Children.Add(this.uiLabelCurrentValues);
			this.uiElementPanelControl1.Children.Add(this.uiLabelMACAddress);
			this.uiElementPanelControl1.Children.Add(this.uiRadioButtonDHCP);
			this.uiElementPanelControl1.Children.Add(this.uiRadioButtonStatic);
			this.uiElementPanelControl1.Children.Add(this.uiPanelStaticSettings);
			this.uiElementPanelControl1.Children.Add(this.uiButtonCancel);
			this.uiElementPanelControl1.Children.Add(this.uiButtonOK);
			this.uiElementPanelControl1.Children.Add(this.uiButtonNetworkTimeSettings);
			this.uiElementPanelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiElementPanelControl1.Name = "uiElementPanelControl1";
			this.uiElementPanelControl1.Size = new System.Drawing.Size(800, 480);
			// 
			// uiLabelFormHeader
			// 
			this.uiLabelFormHeader.Font = new System.Drawing.Font("Tahoma", 18F, System.Drawing.FontStyle.Regular);
			this.uiLabelFormHeader.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Center, Resco.UIElements.VAlignment.Top, 286, 15, 0, 0, 181, 29);
			this.uiLabelFormHeader.Name = "uiLabelFormHeader";
			this.uiLabelFormHeader.TabIndex = 1;
			this.uiLabelFormHeader.Text = "Network Settings";
			// 
			// uiLabelCurrentIPAddress
			// 
			this.uiLabelCurrentIPAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelCurrentIPAddress.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 117, 0, 0, 76, 20);
			this.uiLabelCurrentIPAddress.Name = "uiLabelCurrentIPAddress";
			this.uiLabelCurrentIPAddress.TabIndex = 5;
			this.uiLabelCurrentIPAddress.Text = "IP Address";
			// 
			// uiLabelCurrentSubnetAddress
			// 
			this.uiLabelCurrentSubnetAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelCurrentSubnetAddress.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 147, 0, 0, 111, 20);
			this.uiLabelCurrentSubnetAddress.Name = "uiLabelCurrentSubnetAddress";
			this.uiLabelCurrentSubnetAddress.TabIndex = 6;
			this.uiLabelCurrentSubnetAddress.Text = "Subnet Address";
			// 
			// uiLabelCurrentDefaultGateway
			// 
			this.uiLabelCurrentDefaultGateway.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelCurrentDefaultGateway.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 177, 0, 0, 112, 20);
			this.uiLabelCurrentDefaultGateway.Name = "uiLabelCurrentDefaultGateway";
			this.uiLabelCurrentDefaultGateway.TabIndex = 7;
			this.uiLabelCurrentDefaultGateway.Text = "DefaultGateway";
			// 
			// uiLabelCurrentIPMethod
			// 
			this.uiLabelCurrentIPMethod.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelCurrentIPMethod.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 87, 0, 0, 73, 20);
			this.uiLabelCurrentIPMethod.Name = "uiLabelCurrentIPMethod";
			this.uiLabelCurrentIPMethod.TabIndex = 5;
			this.uiLabelCurrentIPMethod.Text = "IP Method";
			// 
			// uiLabelDHCPServer
			// 
			this.uiLabelDHCPServer.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelDHCPServer.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 207, 0, 0, 91, 20);
			this.uiLabelDHCPServer.Name = "uiLabelDHCPServer";
			this.uiLabelDHCPServer.TabIndex = 8;
			this.uiLabelDHCPServer.Text = "DHCP Server";
			// 
			// uiLabelLeaseObtained
			// 
			this.uiLabelLeaseObtained.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelLeaseObtained.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 237, 0, 0, 110, 20);
			this.uiLabelLeaseObtained.Name = "uiLabelLeaseObtained";
			this.uiLabelLeaseObtained.TabIndex = 8;
			this.uiLabelLeaseObtained.Text = "Lease Obtained";
			// 
			// uiLabelLeaseExpires
			// 
			this.uiLabelLeaseExpires.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelLeaseExpires.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 267, 0, 0, 97, 20);
			this.uiLabelLeaseExpires.Name = "uiLabelLeaseExpires";
			this.uiLabelLeaseExpires.TabIndex = 8;
			this.uiLabelLeaseExpires.Text = "Lease Expires";
			// 
			// uiLabelCurrentValues
			// 
			this.uiLabelCurrentValues.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline);
			this.uiLabelCurrentValues.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 57, 0, 0, 120, 20);
			this.uiLabelCurrentValues.Name = "uiLabelCurrentValues";
			this.uiLabelCurrentValues.TabIndex = 5;
			this.uiLabelCurrentValues.Text = "Current Values";
			// 
			// uiLabelMACAddress
			// 
			this.uiLabelMACAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelMACAddress.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 437, 0, 0, 93, 20);
			this.uiLabelMACAddress.Name = "uiLabelMACAddress";
			this.uiLabelMACAddress.TabIndex = 8;
			this.uiLabelMACAddress.Text = "MAC Address";
			// 
			// uiRadioButtonDHCP
			// 
			this.uiRadioButtonDHCP.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiRadioButtonDHCP.IsFocusable = false;
			this.uiRadioButtonDHCP.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 387, 57, 0, 0, 351, 28);
			this.uiRadioButtonDHCP.Name = "uiRadioButtonDHCP";
			this.uiRadioButtonDHCP.TabIndex = 2;
			this.uiRadioButtonDHCP.Text = " Use DHCP to obtain IP Address automatically";
			this.uiRadioButtonDHCP.CheckedChanged += new System.EventHandler(this.uiRadioButtonIPMethod_CheckedChanged);
			// 
			// uiRadioButtonStatic
			// 
			this.uiRadioButtonStatic.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiRadioButtonStatic.IsFocusable = false;
			this.uiRadioButtonStatic.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 387, 97, 0, 0, 198, 28);
			this.uiRadioButtonStatic.Name = "uiRadioButtonStatic";
			this.uiRadioButtonStatic.TabIndex = 3;
			this.uiRadioButtonStatic.Text = " Use a Static IP Address";
			this.uiRadioButtonStatic.CheckedChanged += new System.EventHandler(this.uiRadioButtonIPMethod_CheckedChanged);
			// 
			// uiPanelStaticSettings
			// 
			this.uiPanelStaticSettings.AllowedScrollDirection = Resco.UIElements.ScrollDirection.None;
			this.uiPanelStaticSettings.Children.Add(this.uiLabelStaticIPAddress);
			this.uiPanelStaticSettings.Children.Add(this.uiLabelStaticSubnetMask);
			this.uiPanelStaticSettings.Children.Add(this.uiLabelStaticDefaultGateway);
			this.uiPanelStaticSettings.Children.Add(this.uiButtonStaticIPAddress);
			this.uiPanelStaticSettings.Children.Add(this.uiButtonStaticSubnetMask);
			this.uiPanelStaticSettings.Children.Add(this.uiButtonStaticDefaultGateway);
			this.uiPanelStaticSettings.Children.Add(this.uiLabelStaticPrimaryDNS);
			this.uiPanelStaticSettings.Children.Add(this.uiLabelStaticSecondaryDNS);
			this.uiPanelStaticSettings.Children.Add(this.uiButtonStaticPrimaryDNS);
			this.uiPanelStaticSettings.Children.Add(this.uiButtonStaticSecondaryDNS);
			this.uiPanelStaticSettings.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 399, 132, 0, 0, 365, 255);
			this.uiPanelStaticSettings.Name = "uiPanelStaticSettings";
			this.uiPanelStaticSettings.TabIndex = 19;
			// 
			// uiLabelStaticIPAddress
			// 
			this.uiLabelStaticIPAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelStaticIPAddress.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 22, 15, 0, 0, 82, 20);
			this.uiLabelStaticIPAddress.Name = "uiLabelStaticIPAddress";
			this.uiLabelStaticIPAddress.TabIndex = 9;
			this.uiLabelStaticIPAddress.Text = "IP Address:";
			// 
			// uiLabelStaticSubnetMask
			// 
			this.uiLabelStaticSubnetMask.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelStaticSubnetMask.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 22, 65, 0, 0, 96, 20);
			this.uiLabelStaticSubnetMask.Name = "uiLabelStaticSubnetMask";
			this.uiLabelStaticSubnetMask.TabIndex = 10;
			this.uiLabelStaticSubnetMask.Text = "Subnet Mask:";
			// 
			// uiLabelStaticDefaultGateway
			// 
			this.uiLabelStaticDefaultGateway.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelStaticDefaultGateway.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 22, 115, 0, 0, 123, 20);
			this.uiLabelStaticDefaultGateway.Name = "uiLabelStaticDefaultGateway";
			this.uiLabelStaticDefaultGateway.TabIndex = 11;
			this.uiLabelStaticDefaultGateway.Text = "Default Gateway:";
			// 
			// uiButtonStaticIPAddress
			// 
			this.uiButtonStaticIPAddress.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonStaticIPAddress.IsFocusable = false;
			this.uiButtonStaticIPAddress.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 179, 10, 0, 0, 157, 32);
			this.uiButtonStaticIPAddress.Name = "uiButtonStaticIPAddress";
			this.uiButtonStaticIPAddress.TabIndex = 12;
			this.uiButtonStaticIPAddress.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonStaticIPAddress_Click);
			// 
			// uiButtonStaticSubnetMask
			// 
			this.uiButtonStaticSubnetMask.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonStaticSubnetMask.IsFocusable = false;
			this.uiButtonStaticSubnetMask.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 179, 60, 0, 0, 157, 32);
			this.uiButtonStaticSubnetMask.Name = "uiButtonStaticSubnetMask";
			this.uiButtonStaticSubnetMask.TabIndex = 13;
			this.uiButtonStaticSubnetMask.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonStaticSubnetMask_Click);
			// 
			// uiButtonStaticDefaultGateway
			// 
			this.uiButtonStaticDefaultGateway.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonStaticDefaultGateway.IsFocusable = false;
			this.uiButtonStaticDefaultGateway.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 180, 111, 0, 0, 157, 32);
			this.uiButtonStaticDefaultGateway.Name = "uiButtonStaticDefaultGateway";
			this.uiButtonStaticDefaultGateway.TabIndex = 14;
			this.uiButtonStaticDefaultGateway.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonStaticDefaultGateway_Click);
			// 
			// uiLabelStaticPrimaryDNS
			// 
			this.uiLabelStaticPrimaryDNS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelStaticPrimaryDNS.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 22, 165, 0, 0, 95, 20);
			this.uiLabelStaticPrimaryDNS.Name = "uiLabelStaticPrimaryDNS";
			this.uiLabelStaticPrimaryDNS.TabIndex = 11;
			this.uiLabelStaticPrimaryDNS.Text = "Primary DNS:";
			// 
			// uiLabelStaticSecondaryDNS
			// 
			this.uiLabelStaticSecondaryDNS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiLabelStaticSecondaryDNS.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 22, 215, 0, 0, 115, 20);
			this.uiLabelStaticSecondaryDNS.Name = "uiLabelStaticSecondaryDNS";
			this.uiLabelStaticSecondaryDNS.TabIndex = 11;
			this.uiLabelStaticSecondaryDNS.Text = "Secondary DNS:";
			// 
			// uiButtonStaticPrimaryDNS
			// 
			this.uiButtonStaticPrimaryDNS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonStaticPrimaryDNS.IsFocusable = false;
			this.uiButtonStaticPrimaryDNS.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 179, 160, 0, 0, 157, 32);
			this.uiButtonStaticPrimaryDNS.Name = "uiButtonStaticPrimaryDNS";
			this.uiButtonStaticPrimaryDNS.TabIndex = 14;
			this.uiButtonStaticPrimaryDNS.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonStaticPrimaryDNS_Click);
			// 
			// uiButtonStaticSecondaryDNS
			// 
			this.uiButtonStaticSecondaryDNS.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonStaticSecondaryDNS.IsFocusable = false;
			this.uiButtonStaticSecondaryDNS.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 179, 210, 0, 0, 157, 32);
			this.uiButtonStaticSecondaryDNS.Name = "uiButtonStaticSecondaryDNS";
			this.uiButtonStaticSecondaryDNS.TabIndex = 14;
			this.uiButtonStaticSecondaryDNS.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonStaticSecondaryDNS_Click);
			// 
			// uiButtonCancel
			// 
			this.uiButtonCancel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonCancel.IsFocusable = false;
			this.uiButtonCancel.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 387, 411, 0, 0, 125, 45);
			this.uiButtonCancel.Name = "uiButtonCancel";
			this.uiButtonCancel.TabIndex = 20;
			this.uiButtonCancel.Text = "Cancel";
			this.uiButtonCancel.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonCancel_Click);
			// 
			// uiButtonOK
			// 
			this.uiButtonOK.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonOK.IsFocusable = false;
			this.uiButtonOK.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 604, 412, 0, 0, 125, 45);
			this.uiButtonOK.Name = "uiButtonOK";
			this.uiButtonOK.TabIndex = 18;
			this.uiButtonOK.Text = "OK";
			this.uiButtonOK.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonOK_Click);
			// 
			// uiButtonNetworkTimeSettings
			// 
			this.uiButtonNetworkTimeSettings.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.uiButtonNetworkTimeSettings.IsFocusable = false;
			this.uiButtonNetworkTimeSettings.Layout = new Resco.UIElements.ElementLayout(Resco.UIElements.HAlignment.Left, Resco.UIElements.VAlignment.Top, 28, 342, 0, 0, 125, 45);
			this.uiButtonNetworkTimeSettings.Name = "uiButtonNetworkTimeSettings";
			this.uiButtonNetworkTimeSettings.TabIndex = 18;
			this.uiButtonNetworkTimeSettings.Text = "Network Time Settings";
			this.uiButtonNetworkTimeSettings.Click += new Resco.UIElements.UIMouseEventHandler(this.uiButtonNetworkTimeSettings_Click);
			// 
			// FormNetworkSettings
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.ClientSize = new System.Drawing.Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.uiElementPanelControl1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "FormNetworkSettings";
			this.Text = "FormNetworkSettings";
			this.Load += new System.EventHandler(this.FormNetworkSettings_Load);
			this.uiElementPanelControl1.ResumeElementLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	
        /// <summary>
        /// InitializeComponent has to run first, because every following line touches controls it
        /// creates.
        /// </summary>
        public FormNetworkSettings()
        {
            InitializeComponent();

			FMStyle.Init(this.uiElementPanelControl1);
			FMStyle.Init(this.uiButtonStaticIPAddress);
			FMStyle.Init(this.uiButtonStaticSubnetMask);
			FMStyle.Init(this.uiButtonStaticDefaultGateway);
			FMStyle.Init(this.uiButtonStaticPrimaryDNS);
			FMStyle.Init(this.uiButtonStaticSecondaryDNS);
			FMStyle.Init(this.uiButtonNetworkTimeSettings);
			FMStyle.Init(this.uiButtonCancel);
			FMStyle.Init(this.uiButtonOK);
        
        
            // Form Title
            this.uiLabelFormHeader.Text = LS.Get(LS.Str.NetworkSettings);
            
            // Current Values Heading
            this.uiLabelCurrentValues.Text = LS.Get(LS.Str.CurrentValue);
 
            // Other Buttons
            this.uiButtonNetworkTimeSettings.Text = LS.Get(LS.Str.NetworkTimeSettings);
            this.uiRadioButtonDHCP.Text = LS.Get (LS.Str.UseDHCPToObtainIPAddressAutomatically);
            this.uiRadioButtonStatic.Text = LS.Get(LS.Str.UseAStaticIPAddress);
            this.uiButtonCancel.Text = LS.Get (LS.Str.Cancel);
            this.uiButtonOK.Text = LS.Get (LS.Str.OK);
            
            // Static IP Address Values
            string colon = LS.Get(LS.Str.PromptTerminator);
            this.uiLabelStaticIPAddress.Text = LS.Get (LS.Str.IPAddress) + colon;
            this.uiLabelStaticSubnetMask.Text = LS.Get (LS.Str.SubnetMask) + colon;
            this.uiLabelStaticDefaultGateway.Text = LS.Get (LS.Str.DefaultGateway) + colon;
            this.uiLabelStaticPrimaryDNS.Text = LS.Get (LS.Str.PrimaryDNS) + colon;
            this.uiLabelStaticSecondaryDNS.Text = LS.Get (LS.Str.SecondaryDNS) + colon;
        }

		// Set when the network time settings were changed, so that a restart is needed
		private bool networkTimeSettingsChanged = false;

        /// <summary>
        /// Displays all current network setting, and then goes into the registry to
        /// retrieve values of settings that are required on this page.
        /// </summary>
        private void FormNetworkSettings_Load(object sender, EventArgs e)
        {
			// GET CURRENT ADAPTER SETTINGS
            NetInfo netInfo = new NetInfo();

			// When the snapshot is not valid, the method is shown as "?" and the DHCP-only labels
			// are hidden. The remaining labels are still filled from netInfo below.
			if (netInfo.Valid)
			{
				if (netInfo.DHCPEnabled)
				{
					uiLabelCurrentIPMethod.Text = string.Format ("{0}: {1}",
						LS.Get (LS.Str.IPMethod),
						LS.Get (LS.Str.DHCP));
				}
				else // static
				{
					uiLabelCurrentIPMethod.Text = string.Format ("{0}: {1}",
						LS.Get (LS.Str.IPMethod),
						LS.Get (LS.Str.Static));
						
					// The DHCP server and lease labels are hidden for a static setup. Their texts
					// are still assigned further down, but they stay invisible.
					uiLabelDHCPServer.Visible = false;
					uiLabelLeaseObtained.Visible = false;
					uiLabelLeaseExpires.Visible = false;
				}
			}
			else
			{
				uiLabelCurrentIPMethod.Text = string.Format ("{0}: {1}",
					LS.Get (LS.Str.IPMethod),
					"?");
					
				uiLabelDHCPServer.Visible = false;
				uiLabelLeaseObtained.Visible = false;
				uiLabelLeaseExpires.Visible = false;
			}
			
			uiLabelMACAddress.Text = string.Format ("{0}: {1}",
				LS.Get (LS.Str.MACAddress),
				netInfo.MACAddress);					
	
			uiLabelCurrentIPAddress.Text = string.Format("{0}: {1}",
				LS.Get(LS.Str.IPAddress),
				netInfo.IPAddress);
			
			uiLabelCurrentSubnetAddress.Text = string.Format("{0}: {1}",
				LS.Get(LS.Str.SubnetMask),
				netInfo.SubnetMask);
	
			uiLabelCurrentDefaultGateway.Text = string.Format("{0}: {1}",
				LS.Get(LS.Str.DefaultGateway),
				netInfo.DefaultGateway);
	
			uiLabelDHCPServer.Text = string.Format ("{0}: {1}",
				LS.Get (LS.Str.DHCPServer),
				netInfo.DHCPServer);
			
			// Without valid lease information the two lease labels show only their caption and
			// colon, with no value after it.
			if (netInfo.LeaseInfoValid)
			{	
				uiLabelLeaseObtained.Text = string.Format ("{0}: {1}",
					LS.Get (LS.Str.LeaseObtained),
					netInfo.LeaseObtained);
				
				uiLabelLeaseExpires.Text = string.Format ("{0}: {1}",
					LS.Get (LS.Str.LeaseExpires),
					netInfo.LeaseExpires);
			}
			else
			{
				uiLabelLeaseObtained.Text = string.Format ("{0}:",
					LS.Get (LS.Str.LeaseObtained));
				
				uiLabelLeaseExpires.Text = string.Format ("{0}:",
					LS.Get (LS.Str.LeaseExpires));
			}


			// GET CURRENT FOR EDIT SETTINGS
			// Setting current values for use if user wants to change settings
            registryAdapterKey = netInfo.NetworkAdapterName;
			// An empty adapter name skips the registry read entirely. The fields then stay empty
			// and EnableDHCP stays 0xFFFF, so no radio button is checked and the static panel is
			// hidden.
			if (registryAdapterKey.Length > 0)
			{
				string key;
				// Default returned by GetValue when a multi-string value is absent, so v[0] below
				// is an empty string rather than an index error.
				string[] values = {""};
		
				key = string.Format("Comm\\{0}\\Parms\\TcpIp", registryAdapterKey);
				// The key is opened read-only here; the OK handler reopens it writable.
				RegistryKey rKey = Registry.LocalMachine.OpenSubKey(key, false);
				if (rKey != null)
				{
					// Enable DHCP
					this.registryEnableDHCP = (int)rKey.GetValue ("EnableDHCP", 0xFFFF);
				
					// IpAddress
					try
					{
						// A value may be stored either as a plain string or as a multi-string. For
						// a multi-string only its first element is kept. Any exception during the
						// read, for example from GetValueKind or the cast, leaves the field empty.
						RegistryValueKind valueKind = rKey.GetValueKind("IpAddress");
						if (valueKind == RegistryValueKind.String)
							registryIPAddress = (string)rKey.GetValue("IpAddress", "");
						else
						{	
							string[] v = (string[])rKey.GetValue("IpAddress", values);
							registryIPAddress = v[0];
						}
					}
					catch
					{
						registryIPAddress = "";
					}
				
				
					// Subnetmask
					try
					{
						RegistryValueKind valueKind = rKey.GetValueKind("Subnetmask");
						if (valueKind == RegistryValueKind.String)
							registrySubnetMask = (string)rKey.GetValue("Subnetmask", "");
						else
						{
							string[] v = (string[])rKey.GetValue("Subnetmask", values);
							registrySubnetMask = v[0];
						}
					}
					catch
					{
						registrySubnetMask = "";
					}
				
				
					// DefaultGateway
					try
					{
						RegistryValueKind valueKind = rKey.GetValueKind("DefaultGateway");
						if (valueKind == RegistryValueKind.String)
							registryDefaultGateway = (string)rKey.GetValue("DefaultGateway", "");
						else
						{
							string[] v = (string[])rKey.GetValue("DefaultGateway", values);
							registryDefaultGateway = v[0];
						}
					}
					catch
					{
						registryDefaultGateway = "";
					}
				
					// DNS/DNS2
					try
					{
						RegistryValueKind valueKind = rKey.GetValueKind("DNS");
						if (valueKind == RegistryValueKind.String)
						{
							registryPrimaryDNS = (string)rKey.GetValue("DNS", "");
							registrySecondaryDNS = "";
						}
						else
						{
							string[] v = (string[])rKey.GetValue("DNS", values);
							registryPrimaryDNS = v[0];
							if (v.Length > 1)
								registrySecondaryDNS = v[1];
							else
								registrySecondaryDNS = "";
						}
					}
					catch
					{
						registryPrimaryDNS = "";
						registrySecondaryDNS = "";
					}
					rKey.Close();
				}
			}
			
			// The buttons show the stored registry values, not the live values from netInfo. Their
			// text is the working copy that the edit dialogs change and that OK compares.
			uiButtonStaticIPAddress.Text = registryIPAddress;
			uiButtonStaticSubnetMask.Text = registrySubnetMask;
			uiButtonStaticDefaultGateway.Text = registryDefaultGateway;
			uiButtonStaticPrimaryDNS.Text = registryPrimaryDNS;
			uiButtonStaticSecondaryDNS.Text = registrySecondaryDNS;
				
			// 0xFFFF is the default used when EnableDHCP is absent or the key was never read. It
			// leaves both radio buttons unchecked.
			if (registryEnableDHCP == 0xFFFF) // None selected
			{
				uiRadioButtonDHCP.Checked = false;
				uiRadioButtonStatic.Checked = false;
				uiPanelStaticSettings.Visible = false;
			}
			else if (registryEnableDHCP == 1)
			{
				uiRadioButtonDHCP.Checked = true;
				uiPanelStaticSettings.Visible = false;
			}
			else 
			{
				uiRadioButtonStatic.Checked = true;
				uiPanelStaticSettings.Visible = true;
			}
        }

        /// <summary>
        /// Takes care of showing/hiding controls based on whether DHCP or Static IP Address
        /// has been selected
        /// </summary>
        private void uiRadioButtonIPMethod_CheckedChanged(object sender, EventArgs e)
        {
            // The static panel's visibility follows the static radio button alone. The OK button's
            // enabled state is then recomputed, because the rules differ between the two methods.
            if (uiRadioButtonStatic.Checked)
				uiPanelStaticSettings.Visible = true;
			else
				uiPanelStaticSettings.Visible = false;
            
            InspectControls();
        }

		/// <summary>
		/// Displays IP settings so that user can edit its values
		/// </summary>
		private void  uiButtonStaticIPAddress_Click(object sender, UIMouseEventArgs e)
		{
			// show static value edit form
			FormIPEntry frm = new FormIPEntry();
			// Seeds the entry dialog with the button's current text. Only a result of OK replaces
			// that text and re-checks the OK button; Cancel leaves it unchanged. The dialog is
			// disposed in both cases.
			frm.Header = LS.Get (LS.Str.SetIPAddress);
			frm.ValueDescription = LS.Get (LS.Str.IPAddress);
			frm.Value = this.uiButtonStaticIPAddress.Text;
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				this.uiButtonStaticIPAddress.Text = frm.Value;
				InspectControls();
			}
            frm.Dispose();
		}

		/// <summary>
		/// Displays IP settings so that user can edit its values
		/// </summary>
		private void  uiButtonStaticSubnetMask_Click(object sender, UIMouseEventArgs e)
		{
			// show static value edit form
			FormIPEntry frm = new FormIPEntry();
			// Same edit pattern as the IP address, applied to the subnet mask, which is one of the
			// two fields InspectControls requires.
			frm.Header = LS.Get (LS.Str.SetSubnetMask);
			frm.ValueDescription = LS.Get (LS.Str.SubnetMask);
			frm.Value = this.uiButtonStaticSubnetMask.Text;
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				this.uiButtonStaticSubnetMask.Text = frm.Value;
				InspectControls();
			}
            frm.Dispose();
		}

		/// <summary>
		/// Displays IP settings so that user can edit its values
		/// </summary>
		private void  uiButtonStaticDefaultGateway_Click(object sender, UIMouseEventArgs e)
		{
			// show static value edit form
			FormIPEntry frm = new FormIPEntry();
			// Same edit pattern for the default gateway. This field is optional, so
			// InspectControls does not depend on it.
			frm.Header = LS.Get (LS.Str.SetDefaultGateway);
			frm.ValueDescription = LS.Get (LS.Str.DefaultGateway);
			frm.Value = this.uiButtonStaticDefaultGateway.Text;
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				this.uiButtonStaticDefaultGateway.Text = frm.Value;
				InspectControls();
			}
            frm.Dispose();
		}


		/// <summary>
		/// Displays IP settings so that user can edit its values
		/// </summary>
		private void  uiButtonStaticPrimaryDNS_Click(object sender, UIMouseEventArgs e)
		{
			// show static value edit form
			FormIPEntry frm = new FormIPEntry();
			// Same edit pattern for the primary DNS. On OK it is combined with the secondary into
			// the single DNS value.
			frm.Header = LS.Get (LS.Str.SetPrimaryDNS);
			frm.ValueDescription = LS.Get (LS.Str.PrimaryDNS);
			frm.Value = this.uiButtonStaticPrimaryDNS.Text;
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				this.uiButtonStaticPrimaryDNS.Text = frm.Value;
				InspectControls();
			}
            frm.Dispose();
		}


		/// <summary>
		/// Displays IP settings so that user can edit its values
		/// </summary>
		private void  uiButtonStaticSecondaryDNS_Click(object sender, UIMouseEventArgs e)
		{
			// show static value edit form
			FormIPEntry frm = new FormIPEntry();
			// Same edit pattern for the secondary DNS. If the primary is left empty, OK stores
			// this value as the only DNS entry.
			frm.Header = LS.Get (LS.Str.SetSecondaryDNS);
			frm.ValueDescription = LS.Get (LS.Str.SecondaryDNS);
			frm.Value = this.uiButtonStaticSecondaryDNS.Text;
			frm.ShowDialog();
			if (frm.DialogResult == DialogResult.OK)
			{
				this.uiButtonStaticSecondaryDNS.Text = frm.Value;
				InspectControls();
			}
            frm.Dispose();
		}


		/// <summary>
		/// Checks to see if all required settings are available from screen value/evaluation
		/// and enables or disables the OK button accordingly.
		/// </summary>
		private void InspectControls()
		{
			// DHCP is sufficient on it's own as we do not require any fields to 
			// have been entered. Static is different, require IP Address and 
			// Subnet Mask
			if (this.uiRadioButtonDHCP.Checked)
			{				
				this.uiButtonOK.Enabled = true;	
			}
			else if (this.uiButtonStaticIPAddress.Text.Length > 0 && this.uiButtonStaticSubnetMask.Text.Length > 0)
            {
				this.uiButtonOK.Enabled = true;
            }
            else
            {
				this.uiButtonOK.Enabled = false;
            }
		}

        /// <summary>
        /// Returns form without updating network settings
        /// </summary>
        private void uiButtonCancel_Click(object sender, UIMouseEventArgs e)
        {
            // Nothing is written to the registry and no reset happens. This holds even if the
            // network time form reported a change.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
        
        
        private void uiButtonOK_Click(object sender, UIMouseEventArgs e)
        {
			// Starting from the network time flag means a time-settings change alone is enough to
			// trigger the restart.
			bool updated = this.networkTimeSettingsChanged;
			
			if (registryAdapterKey.Length > 0)
			{
				string[] s = {""};
				string[] w = {"", ""};
				string key;
		
				key = string.Format("Comm\\{0}\\Parms\\TcpIp", registryAdapterKey);
				// Opened writable this time. If the key cannot be opened, nothing is written and
				// only the time flag can cause a restart.
				RegistryKey rKey = Registry.LocalMachine.OpenSubKey(key, true);
				if (rKey != null)
				{
					#region User chose DHCP
					if (uiRadioButtonDHCP.Checked)
					{
						// Choosing DHCP writes only EnableDHCP, and only when the stored value was
						// not already 1. Any static values in the registry are left untouched.
						if (this.registryEnableDHCP != 1)
						{
							rKey.SetValue ("EnableDHCP", (int)1);
							updated = true;
						}
					}
					#endregion
					
					#region User chose Static IP Values 
					else if (uiRadioButtonStatic.Checked)
					{
						// EnableDHCP
						if (this.registryEnableDHCP != 0)
						{
							// If neither radio button is checked, neither branch runs, so nothing
							// is written.
							rKey.SetValue ("EnableDHCP", (int)0);
							updated = true;
						}

						// IP ADDRESS
						if (uiButtonStaticIPAddress.Text != this.registryIPAddress)
						{
							// Each changed field is written on its own. Unchanged fields are left
							// in whatever form they were stored, plain string or multi-string.
							s = new string[] { uiButtonStaticIPAddress.Text };
							// Always written as a single-element multi-string, even if it was read
							// as a plain string, under the name it is read by at load.
							rKey.SetValue ("IpAddress", s);
							updated = true;
						}
			
						// SUBNET MASK
						if (uiButtonStaticSubnetMask.Text != this.registrySubnetMask)
						{
							s = new string[] { uiButtonStaticSubnetMask.Text };
							rKey.SetValue ("Subnetmask", s);
							updated = true;
						}
			
						// DEFAULT GATEWAY
						if (uiButtonStaticDefaultGateway.Text != this.registryDefaultGateway)
						{
							s = new string[] { uiButtonStaticDefaultGateway.Text };
							rKey.SetValue ("DefaultGateway", s);
							updated = true;
						}
			
						// DNS - At least one of them has changed
						if (uiButtonStaticPrimaryDNS.Text != this.registryPrimaryDNS
						||  uiButtonStaticSecondaryDNS.Text != this.registrySecondaryDNS)
						{
							// Both entries empty, so delete
							if (uiButtonStaticPrimaryDNS.Text.Length == 0
							&& uiButtonStaticSecondaryDNS.Text.Length == 0)
							{
								// Both boxes are empty, so the DNS value is removed rather than
								// written as an empty list.
								rKey.DeleteValue ("DNS");
							}
							else if (uiButtonStaticPrimaryDNS.Text.Length == 0)
							{
								s = new string[] { uiButtonStaticSecondaryDNS.Text };
								rKey.SetValue ("DNS", s);
							}
							else if (uiButtonStaticSecondaryDNS.Text.Length == 0)
							{
								s = new string[] { uiButtonStaticPrimaryDNS.Text };
								rKey.SetValue ("DNS", s);
							}
							else 
							{
								w[0] = uiButtonStaticPrimaryDNS.Text;
								w[1] = uiButtonStaticSecondaryDNS.Text;
								// Both entries present: primary first and secondary second, the
								// same order the load code reads them back in.
								rKey.SetValue ("DNS", w);
							}
							updated = true;
						}
					}
					#endregion
					
					rKey.Close();
				}
			}


			// Did user make any changes to settings? If not then no need to restart,
			// just return OK
			if (updated)
			{
				// The message is shown before the reset call, so the user sees it before the
				// system goes down.
				MessageBoxEx.Show ("Printer will now restart.");
			
				SetSystemPowerState (null, POWER_STATE_RESET, 0);
			}
			
			// When nothing changed, the form simply closes with OK and no reset takes place.
			this.DialogResult = DialogResult.OK;
			this.Close();
        }


		/// <summary>
		/// Converts a Unix <i>time_t</i> value to a .NET <c>System.DateTime</c> value.
		/// </summary>
		private static System.DateTime Time_T2DateTime( uint time_t )
		{
		    // time from 1601 to 1970 in 100 nanosecond ticks
		    const System.Int64 YEARS_BEFORE_UNIX_EPOCH = 116444736000000000L;
		
		    // The result is returned as a UTC value
		    return System.DateTime.FromFileTimeUtc( 
		        time_t * TimeSpan.TicksPerSecond + YEARS_BEFORE_UNIX_EPOCH );
		}


		/// <summary>
		/// Displays the Network Time Settings form
		/// </summary>
		private void uiButtonNetworkTimeSettings_Click(object sender, UIMouseEventArgs e)
		{
			// Show network time settings form
			FormNetworkTime frmNetworkTime = new FormNetworkTime();
			// The dialog is modal, so SettingsChanged is read only after the user has closed it.
			frmNetworkTime.ShowDialog();
			if (frmNetworkTime.SettingsChanged)
			{
				// The flag is only ever set, never cleared. A change made on any earlier visit to
				// the time form still counts when OK is pressed.
				this.networkTimeSettingsChanged = true;
			}
            frmNetworkTime.Dispose();
		}
		
    }
}
