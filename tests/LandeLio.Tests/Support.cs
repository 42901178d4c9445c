// Test support: starts LandeLio the way FormSplash does, taps its elements the way a finger does, and answers
// the modal screens its handlers open. The tests run one at a time on one thread, on the device's folders
// that ./run.sh lays out at / (MONO_IOMAP=all, XDG_CONFIG_HOME=/Application Data).
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using LandeLio;
using Resco.Controls.KeyboardPro;
using Resco.UIElements;

namespace LandeLio.Tests
{
	static class Device
	{
		public const string AppData = "/Application Data";
		public const string Printer1 = "/Windows/Printer1.out";
		public const string Printer2 = "/Windows/Printer2.out";
		public static readonly string ExeFolder = Path.GetDirectoryName(new Uri(typeof(FormMain).Assembly.CodeBase).LocalPath);

		static FormMain main;

		/// <summary>A device fresh from the factory: no product data, settings, batches or files on the drives.</summary>
		public static void Clean()
		{
			Ui.CloseAll();
			foreach (string dir in new[] { AppData, "/Storage Card", "/USB Storage", "/FMInstall" }) {
				Directory.CreateDirectory(dir);
				foreach (string f in Directory.GetFiles(dir))
					File.Delete(f);
			}
			File.Delete(Printer1);
			File.Delete(Printer2);
			UserSettings.ResetClass();
		}

		/// <summary>Starts the product screen as the splash does, on a clean device with the setup wizard done.</summary>
		public static FormMain Start(bool wizardDone = true)
		{
			Clean();
			CustomConfig.LoadConfig(ExeFolder + @"\Config\telterex.cfg");
			UserSettings.PartNumberLastBoot = CustomConfig.PartNumber;
			UserSettings.SetupWizardExecuted = wizardDone;
			// No employee prompt whenever the product screen is activated again, unless a test asks for it.
			UserSettings.EmployeeLogin = UserSettings.LoginType.None;
			UserSettings.WriteChanges();
			FormMain.OperatorLanguage = FormMain.OpLang.Primary;
			FormMain.EmployeeID = "";
			Ui.Watch();
			main = new FormMain();
			main.Show();
			Ui.Pump();
			return main;
		}

		const string Child = "LANDELIO_TESTS_CHILD";

		/// <summary>True in the second process that RunInChild starts.</summary>
		public static bool InChild { get { return Environment.GetEnvironmentVariable(Child) != null; } }

		/// <summary>Runs a test again in a second process, where a device restart may end it, and gives back what it printed.</summary>
		public static string RunInChild(Type test, string method)
		{
			ProcessStartInfo start = new ProcessStartInfo("mono", string.Format("\"{0}\" \"{1}\" -noappdomain -noshadow -method {2}.{3}",
				Assembly.GetEntryAssembly().Location, test.Assembly.Location, test.FullName, method)) { UseShellExecute = false, RedirectStandardOutput = true };
			start.EnvironmentVariables[Child] = "1";
			using (Process child = Process.Start(start)) {
				System.Threading.Tasks.Task<string> output = child.StandardOutput.ReadToEndAsync();
				if (!child.WaitForExit(120000))
					child.Kill();
				return output.Result;
			}
		}

		public static string Printed(int printer = 1)
		{
			string file = printer == 1 ? Printer1 : Printer2;
			return File.Exists(file) ? File.ReadAllText(file) : "";
		}
	}

	static class Ui
	{
		static readonly List<KeyValuePair<Func<Form, bool>, Action<Form>>> answers = new List<KeyValuePair<Func<Form, bool>, Action<Form>>>();
		static readonly Dictionary<Form, DateTime> seen = new Dictionary<Form, DateTime>();
		static System.Windows.Forms.Timer timer;

		/// <summary>The texts of the message boxes shown since the last call of Answer or CloseAll.</summary>
		public static readonly List<string> Messages = new List<string>();

		public static object Field(object owner, string name)
		{
			for (Type t = owner.GetType(); t != null; t = t.BaseType) {
				FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (f != null)
					return f.GetValue(owner);
			}
			throw new MissingFieldException(owner.GetType().Name, name);
		}

		public static T Get<T>(object owner, string name) { return (T)Field(owner, name); }

		/// <summary>A finger's tap on the form's element: it must be shown and enabled, as on the screen.</summary>
		public static void Tap(object owner, string element) { Tap(Get<UIElement>(owner, element)); }

		public static void Tap(UIElement element)
		{
			for (UIElement e = element; e != null; e = (UIElement)Field(e, "parent"))
				if (!e.Visible || !e.Enabled)
					throw new InvalidOperationException((element.Name ?? element.Text()) + " can't be tapped");
			typeof(UIElement).GetMethod("OnRelease", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(element, new object[] { Point.Empty, true });
			Pump();
		}

		static string Text(this UIElement e) { UIControl c = e as UIControl; return c == null ? "" : c.Text; }

		/// <summary>The first element in the form's tree whose text is the given one.</summary>
		public static UIElement Find(Control host, string text)
		{
			foreach (Control c in host.Controls) {
				Resco.UIElements.Controls.UIElementPanelControl panel = c as Resco.UIElements.Controls.UIElementPanelControl;
				UIElement hit = panel == null ? Find(c, text) : Find(panel.Children, text);
				if (hit != null)
					return hit;
			}
			return null;
		}

		static UIElement Find(IEnumerable<UIElement> elements, string text)
		{
			foreach (UIElement e in elements) {
				if (e.Text() == text)
					return e;
				IEnumerable<UIElement> children = e is UIPanel ? ((UIPanel)e).Children : e is UITabPanel ? ((UITabPanel)e).TabPages.Cast<UIElement>() : null;
				UIElement hit = children == null ? null : Find(children, text);
				if (hit != null)
					return hit;
			}
			return null;
		}

		/// <summary>Answers the next form of type T that is shown (a modal screen opened by a handler).</summary>
		public static void When<T>(Action<T> answer) where T : Form
		{
			answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is T, f => answer((T)f)));
			Arm();
		}

		/// <summary>Answers the next message box by tapping the button with the given label, after doing what is
		/// given first; its text goes to Messages.</summary>
		public static void Answer(string label = "OK", Action first = null)
		{
			answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(IsMessageBox, f => {
				first?.Invoke();
				Messages.Add(string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text)));
				f.Controls.OfType<Button>().First(b => b.Text == label).PerformClick();
			}));
			Arm();
		}

		static bool IsMessageBox(Form f) { return f.GetType().DeclaringType == typeof(Resco.Controls.MessageBox.MessageBoxEx); }

		public static void Watch() { Arm(); }

		static void Arm()
		{
			if (timer != null)
				return;
			timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += delegate {
				foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
					if (!f.Visible || seen.ContainsKey(f) && seen[f] == DateTime.MaxValue)
						continue;
					if (!seen.ContainsKey(f))
						seen[f] = DateTime.Now;
					int i = answers.FindIndex(a => a.Key(f));
					if (i >= 0) {
						Action<Form> act = answers[i].Value;
						answers.RemoveAt(i);
						seen[f] = DateTime.MaxValue;
						f.BeginInvoke(act, f);   // outside this tick, so a screen the answer opens is answered too
					} else if (IsMessageBox(f) && DateTime.Now - seen[f] > TimeSpan.FromSeconds(3)) {
						// A message box no test expects is noted and closed, so that it fails the test rather than hangs it.
						Messages.Add("unexpected: " + string.Join(" ", f.Controls.OfType<Label>().Select(l => l.Text)));
						seen[f] = DateTime.MaxValue;
						f.Close();
					}
				}
			};
			timer.Start();
		}

		/// <summary>Types the text on the keyboard screen and taps its Enter key.</summary>
		public static void Enter(FormKeyboard keyboard, string text)
		{
			keyboard.Value = text;
			Press(keyboard, "Key_Return");
		}

		/// <summary>A tap on the keyboard screen's key.</summary>
		public static void Press(FormKeyboard keyboard, string key)
		{
			KeyboardPro pro = Get<KeyboardPro>(keyboard, "keyboardPro1");
			typeof(KeyboardPro).GetMethod("Press", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pro, new object[] { pro.SkinButtons[key] });
			Pump();
		}

		/// <summary>The screen comes to the front again, as the window system activates it when it is shown or when
		/// the screen above it closes.</summary>
		public static void Activate(Form form)
		{
			typeof(Form).GetMethod("OnActivated", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { EventArgs.Empty });
			Pump();
		}

		/// <summary>Options, then Admin with the password (null taps the keyboard's cancel key), as the operator does;
		/// true when the admin tools opened. Inside runs in them before their Return is tapped.</summary>
		public static bool AdminLogin(FormMain main, string password, Action<FormAdminTools> inside = null)
		{
			bool opened = false;
			Action<Form> admin = f => {
				opened = true;
				if (inside != null)
					inside((FormAdminTools)f);
				if (f.Visible)
					Tap(f, "uiButtonReturn");
			};
			When<FormPrintModeTools>(tools => {
				When<FormKeyboard>(k => {
					if (password == null)
						Press(k, "User_1");
					else
						Enter(k, password);
				});
				answers.Add(new KeyValuePair<Func<Form, bool>, Action<Form>>(f => f is FormAdminTools, admin));
				Tap(tools, "uiButtonAdmin");
				if (tools.Visible)
					Tap(tools, "uiButtonReturn");
			});
			Tap(main, "uiButtonOptionMenu");
			// A refused password leaves the admin tools' answer unused; the next login brings its own.
			answers.RemoveAll(a => a.Value == admin);
			return opened;
		}

		/// <summary>Lets queued events and timers run, as the message loop does between taps.</summary>
		public static void Pump(int milliseconds = 100)
		{
			DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
			do {
				Application.DoEvents();
				System.Threading.Thread.Sleep(10);
			} while (DateTime.Now < end);
		}

		/// <summary>Closes every open form and forgets unused answers, so no test leaves a screen behind.</summary>
		public static void CloseAll()
		{
			answers.Clear();
			seen.Clear();
			Messages.Clear();
			// Closing first stops FormMain's folder watch, whose callback would otherwise reach a disposed form.
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) {
				f.Close();
				f.Dispose();
			}
		}
	}
}
