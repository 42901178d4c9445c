/*
 * Runs the FMUpdate form against the files in /FMInstall. It checks that each .CAB is passed to
 * wceload, as the host log records, and then deleted, that other files stay, and that landelio.exe
 * starts as a child process. Run shows the form and pumps until the form closes itself, keeping
 * the last status text. Children lists processes whose parent is this one by reading /proc.
 */
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace LandeLio.Tests
{
	public class FMUpdateTests
	{
		const string HostLog = "/Windows/host.log";

		/// <summary>Shows FMUpdate's screen and lets its timer run through its steps until it closes.</summary>
		static string Run()
		{
			FMUpdate.Form1 form = new FMUpdate.Form1();
			TextBox status = Ui.Get<TextBox>(form, "textBoxStatus");
			string text = "";
			// The form disposes itself, so the status text is kept from each change rather than
			// read at the end.
			status.TextChanged += delegate { text = status.Text; };
			form.Show();
			// At most 150 pumps, so a form that never closes fails the assert instead of hanging.
			for (int i = 0; i < 150 && !form.IsDisposed; i++)
				Ui.Pump();
			Assert.True(form.IsDisposed);
			return text;
		}

		/// <summary>The processes this one started whose command line names the program.</summary>
		static int[] Children(string program)
		{
			string me = Process.GetCurrentProcess().Id.ToString();
			return Directory.GetDirectories("/proc").Select(Path.GetFileName).Where(d => d.All(char.IsDigit)).Where(pid => {
				try {
					string stat = File.ReadAllText("/proc/" + pid + "/stat");
					// The text after the last ')' in stat is the state followed by the parent pid,
					// so field 1 is the parent. Using the last ')' copes with names that contain
					// brackets.
					return stat.Substring(stat.LastIndexOf(')') + 2).Split(' ')[1] == me && File.ReadAllText("/proc/" + pid + "/cmdline").Contains(program);
				}
				catch (IOException) {
					return false;
				}
			}).Select(int.Parse).ToArray();
		}

		static string[] Lines(string file)
		{
			return File.Exists(file) ? File.ReadAllLines(file) : new string[0];
		}

		[Fact]
		public void InstallsEachWaitingCabDeletesItAndStartsLandeLio()
		{
			Device.Clean();
			File.WriteAllText("/FMInstall/Fresh.CAB", "1");
			File.WriteAllText("/FMInstall/Fonts.CAB", "2");
			// The read-only CAB must still be deleted after installing.
			File.SetAttributes("/FMInstall/Fonts.CAB", FileAttributes.ReadOnly);
			File.WriteAllText("/FMInstall/notes.txt", "kept");
			int logged = Lines(HostLog).Length;

			string status = Run();
			int[] started = Children("landelio.exe");
			// Ends the started app so it does not outlive the test.
			foreach (int pid in started)
				Process.GetProcessById(pid).Kill();

			Assert.Single(started);
			// Sorted, since the order of installs is not asserted.
			Assert.Equal(new[] { "Fonts.CAB", "Fresh.CAB" }.Select(f => "wceload.exe /noaskdest /noui /nouninstall /nodelete /FMInstall/" + f),
				Lines(HostLog).Skip(logged).OrderBy(l => l));
			Assert.Equal(new[] { "/FMInstall/notes.txt" }, Directory.GetFiles("/FMInstall"));
			Assert.StartsWith("2 upgrade file(s) found.", status);
			Assert.EndsWith("All files processed.\r\nLaunching Application.\r\n", status);
			Device.Clean();
		}

		[Fact]
		public void WithoutLandeLioInstalledItSaysSo()
		{
			Device.Clean();
			const string installed = "/Program Files/landelio", away = "/Program Files/landelio.away";
			// Moves the install folder away so the app file is missing, and moves it back in
			// finally.
			Directory.Move(installed, away);
			try {
				Assert.Equal("Error!  Application File does not exist.\r\n", Run());
				Assert.Empty(Children("landelio.exe"));
				Assert.Equal("ShowWindow 1", Lines("/Windows/coredll.log").Last(l => l.StartsWith("ShowWindow")));
			}
			finally {
				Directory.Move(away, installed);
			}
		}
	}
}
