/*
 * Runs a fullscreen launcher that installs pending update packages and then starts the main
 * application, stepping through a state field on each timer tick. Each tick disables the timer,
 * does one stage, and re-enables it only when another stage should follow. The stages scan the
 * update folder for CAB files, install and delete each one, launch the executable or report it
 * missing, and then close after three seconds. The taskbar is hidden when the form loads and shown
 * again only when the executable was missing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Diagnostics;

namespace FMUpdate
{
	public class Form1 : System.Windows.Forms.Form
	{
		[DllImport("coredll.dll", EntryPoint = "FindWindow", CharSet = CharSet.Auto)]
		extern private static IntPtr FindWindow(string lpClassName, string lpWindowName);

		[DllImport("coredll.dll", EntryPoint = "ShowWindow", CharSet = CharSet.Auto)]
		extern static private bool ShowWindow(IntPtr hwnd,int nCmdShow);

		[DllImport("coredll.dll", EntryPoint = "EnableWindow", CharSet = CharSet.Auto)]
		static extern bool EnableWindow(IntPtr hWnd, Boolean bEnable);

		private const int  SW_HIDE      = 0;
		private const int  SW_SHOW      = 1;

		private static string folderAppUpdate = @"\FMInstall";
		private System.Windows.Forms.Timer timer1;
		private System.Windows.Forms.TextBox textBoxStatus;
		private System.Windows.Forms.TextBox textBoxProgramInfo;

		private static string exeFilename = @"\Program Files\landelio\landelio.exe";

		/// <summary>
		/// Stage of the tick-driven sequence: 0 scan, 1 install, 2 launch, 3 close.
		/// </summary>
		private int state = 0;
		/// <summary>
		/// Set only when the executable is missing, so stage 3 restores the taskbar in that case
		/// alone.
		/// </summary>
		private bool showTaskBarOnExit = false;

		/// <summary>
		/// CAB files found by stage 0 and then installed and deleted by stage 1.
		/// </summary>
		System.IO.FileInfo[] files;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components= null;

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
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
		private void InitializeComponent()
		{
			this.timer1 = new System.Windows.Forms.Timer();
			this.textBoxStatus = new System.Windows.Forms.TextBox();
			this.textBoxProgramInfo = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 1000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// textBoxStatus
			// 
			this.textBoxStatus.BackColor = System.Drawing.Color.Black;
			this.textBoxStatus.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxStatus.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textBoxStatus.ForeColor = System.Drawing.Color.LawnGreen;
			this.textBoxStatus.Location = new System.Drawing.Point(24, 24);
			this.textBoxStatus.Multiline = true;
			this.textBoxStatus.Name = "textBoxStatus";
			this.textBoxStatus.Size = new System.Drawing.Size(749, 419);
			this.textBoxStatus.TabIndex = 0;
			this.textBoxStatus.Text = "Status";
			// 
			// textBoxProgramInfo
			// 
			this.textBoxProgramInfo.BackColor = System.Drawing.Color.Black;
			this.textBoxProgramInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxProgramInfo.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Regular);
			this.textBoxProgramInfo.ForeColor = System.Drawing.Color.DarkGreen;
			this.textBoxProgramInfo.Location = new System.Drawing.Point(400, 449);
			this.textBoxProgramInfo.Multiline = true;
			this.textBoxProgramInfo.Name = "textBoxProgramInfo";
			this.textBoxProgramInfo.Size = new System.Drawing.Size(388, 21);
			this.textBoxProgramInfo.TabIndex = 1;
			this.textBoxProgramInfo.Text = "Program Name - Version";
			this.textBoxProgramInfo.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(800, 480);
			this.ControlBox = false;
			this.Controls.Add(this.textBoxProgramInfo);
			this.Controls.Add(this.textBoxStatus);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "Form1";
			this.Text = "FMUpdate";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}
		#endregion

		public Form1()
		{
			InitializeComponent();
			// When OneInstance reports KillSwitch, the form closes and the application exits
			// before the status box is cleared.
			OneInstance instance = new OneInstance(this);
			if (instance.KillSwitch == true)
			{
				this.Close() ;
				Application.Exit();
				return;
			}
			textBoxStatus.Text = "";
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
			textBoxProgramInfo.Text = "Launcher " + AppInfo.AppVersion ;
			HideTaskbar();
		}

		static public void ShowTaskbar()
		{
			// Finds the taskbar by its window class, then shows and re-enables it so it accepts
			// input again.
			IntPtr taskBar = FindWindow("HHTaskBar","");
			ShowWindow(taskBar,SW_SHOW);
			EnableWindow(taskBar,true);
        }

		static public void HideTaskbar()
		{
			IntPtr taskBar = FindWindow("HHTaskBar","");
			ShowWindow(taskBar,SW_HIDE);
			EnableWindow(taskBar,false);
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			// Disabled first so no further tick fires while a stage runs, notably while stage 1
			// blocks on WaitForExit; each branch re-enables it to move on.
			timer1.Enabled = false;

			switch (state)
			{
				case 0:
				{
					if(System.IO.Directory.Exists(folderAppUpdate) == true)
					{
						System.IO.DirectoryInfo updateFolderInfo = new System.IO.DirectoryInfo(folderAppUpdate);
						// Only names ending in .CAB count, compared case-insensitively, so
						// "app.cab" and "APP.CAB" both qualify and "readme.txt" does not; a
						// missing folder or no matches goes straight to stage 2.
						files = Array.FindAll(updateFolderInfo.GetFiles(), f => f.Name.EndsWith(".CAB", StringComparison.OrdinalIgnoreCase));
						if (files.Length > 0)
						{
							UpdateStatus(string.Format("{0} upgrade file(s) found.\r\n",files.Length));
							state = 1 ;
							timer1.Enabled = true;
							return;
						} 
					}
					state = 2 ;
					timer1.Enabled = true;
					break;
				}

				case 1:
				{
					foreach(System.IO.FileInfo file in files)
					{
						System.IO.FileAttributes attributes = file.Attributes;
						if ((attributes & System.IO.FileAttributes.ReadOnly) == System.IO.FileAttributes.ReadOnly)
						{
							// Read-only is cleared up front so the Delete after installation can
							// remove the file.
							file.Attributes = file.Attributes & ~System.IO.FileAttributes.ReadOnly;
						}

						UpdateStatus(string.Format("Processing {0}... ",file.Name));

						// Quoting the full path keeps a path with spaces as a single argument to
						// wceload.
						string param = string.Format("/noaskdest /noui /nouninstall /nodelete \"{0}\"",file.FullName);

						Process process = Process.Start("wceload.exe", param);
						// Waits for each install to finish before its package is deleted and the
						// next one starts.
						process.WaitForExit();
						process.Close() ;
						
						UpdateStatus("Done.\r\n");

						file.Delete();
					}

					UpdateStatus("All files processed.\r\n");

					state = 2 ;
					timer1.Enabled = true;
					break;
				}

				case 2:
				{
					//check to see if it exists first
					if(System.IO.File.Exists(exeFilename) == false)
					{
						UpdateStatus("Error!  Application File does not exist.\r\n");
						showTaskBarOnExit = true;
					}
					else
					{
						LaunchApplication();
					}

					state = 3 ;
					// The longer 3000 ms interval leaves the final status on screen before stage 3
					// closes the form.
					timer1.Interval = 3000 ;
					timer1.Enabled = true;
					break;
				}

				case 3:
				{
					if (showTaskBarOnExit == true)
					{
						ShowTaskbar();
					}
					this.Close();
					break;
				}
				default:
					break;
			}
		}

		private void UpdateStatus(string update)
		{
			// Appends rather than replaces, then moves the caret to the end and scrolls so the
			// newest line stays in view.
			textBoxStatus.Text += update;
			textBoxStatus.SelectionStart = textBoxStatus.Text.Length;
			textBoxStatus.ScrollToCaret();
		}

		private void LaunchApplication ()
		{
			UpdateStatus("Launching Application.\r\n");
			try
			{
				ProcessStartInfo startInfoLaunch = new ProcessStartInfo();
				startInfoLaunch.UseShellExecute = false;
				startInfoLaunch.FileName = System.IO.Path.GetFullPath(exeFilename);
				Process.Start(startInfoLaunch);
				return;
			}
			catch(Exception ex)
			{
				// A failed start is only reported here; the sequence still moves to stage 3 with
				// showTaskBarOnExit left false.
				System.Windows.Forms.MessageBox.Show(ex.Message);
			}
			return ;
		}
	}
}
