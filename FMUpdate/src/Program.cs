using System;
using System.Windows.Forms;

namespace FMUpdate
{
	static class Program
	{
		[STAThread]
		static void Main()
		{
			// The device shows its screen at the top left corner; Mono would place it at 22,22.
			Form1 form = new Form1();
			form.StartPosition = FormStartPosition.Manual;
			form.Location = System.Drawing.Point.Empty;
			Application.Run(form);
		}
	}
}
