using System;
using System.Windows.Forms;

namespace LandeLio
{
    static class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [MTAThread]
        static void Main()
        {
            // The splash form is the main form, and the application exits when it closes.
            Application.Run(new FormSplash());
        }
    }
}
