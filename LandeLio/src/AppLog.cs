/*
 * Writes timestamped application messages to a text log file, shows them in a message box, or
 * both. Set Filename before the first message. Init then opens the file on first use, replacing
 * any earlier content, and keeps the writer in static state for every later call. Message picks a
 * level tag and a caption, shows the box when asked, then appends one line and flushes it so the
 * text reaches the file at once. The formatting overload and DumpByteArray both pass their text to
 * the plain Message.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Resco.Controls.MessageBox;

namespace LandeLio
{
    public static class AppLog
    {
        /// <summary>
        /// Any other number cast to Level gets the tag UNK and the plain caption in Message.
        /// </summary>
        public enum Level
        {
            Info = 0,
            Error
        }

        /// <summary>
        /// Chooses where Message sends the text: the log only, the message box only, or both.
        /// </summary>
        public enum Target
        {
            Log = 0,
            Display,
            Both
        }

        /// <summary>
        /// Set through Filename and read only by Init, so a new name has no effect once the log is
        /// open.
        /// </summary>
        private static string logFilename;
        /// <summary>
        /// Null while no file could be opened; Init tries the open again on every call while it
        /// stays null.
        /// </summary>
        private static StreamWriter logFile;
        private static DateTime logOpenTime;

        public static string Filename
        {
            set
            {
                logFilename = value;
            }
        }

        private static void Init()
        {
            // An empty name turns logging off. A name that was never set is null and passes this
            // test; the StreamWriter constructor then throws, the catch absorbs it, and logFile
            // stays null.
            if (logFile == null && logFilename != String.Empty)
            {
                logOpenTime = Seltara.TimeAPI.Now;

                try
                {
                    // false overwrites the file, so each opening starts a fresh log.
                    logFile = new StreamWriter(logFilename, false);
                    logFile.WriteLine("TelteRex Log Opened:  {0:dd-MMM-yyyy HH:mm:ss}", logOpenTime);
                    logFile.WriteLine("==========================================="); ;
                    logFile.Flush();
                }
                catch
                {
                    // Silently ignore as log file may be disabled
                    // or reset and left open in another task;
                }
            }
        }

        /// <summary>
        /// Display shows the raw text under a caption chosen by the level. Log appends a line in
        /// the form timestamp - INF|ERR - text.
        /// </summary>
        public static void Message(Target errTarget, Level errLevel, string errString)
        {
            var lev = "";
            var desc = "";

            Init();

            if (errLevel == AppLog.Level.Info)
            {
                lev = "INF";
                desc = "TelteRex Info";
            }
            else if (errLevel == AppLog.Level.Error)
            {
                lev = "ERR";
                desc = "TelteRex Error";
            }
            else
            {
                lev = "UNK";
                desc = "TelteRex";
            }

            // Display error message
            if (errTarget == Target.Display || errTarget == Target.Both)
            {
                MessageBoxEx.Show(errString, desc);
            }

            // Store error message in log
            if (errTarget == Target.Log || errTarget == Target.Both)
            {
                // This return only skips the file write; for Both the box has already been shown.
                if (logFile == null) return;

                try
                {
                    logFile.WriteLine("{0:dd-MMM-yyyy HH:mm:ss} - {1} - {2}",
                        Seltara.TimeAPI.Now, lev, errString);
                    logFile.Flush();
                }
                catch
                {
                    // Silently ignore as log file may be disabled
                    // or reset and left open in another task;
                }
            }
        }

        /// <summary>
        /// String.Format throws FormatException for a malformed format or an index past the end of
        /// errArgs, such as {2} with one argument. In that case nothing is displayed, and a block
        /// holding the format and each argument goes to the log instead.
        /// </summary>
        public static void Message(Target errTarget, Level errLevel, string errFormat, params object[] errArgs)
        {
            try
            {
                string errString = String.Format(errFormat, errArgs);

                Message(errTarget, errLevel, errString);
            }
            catch (FormatException e)
            {
                Init();

                if (logFile == null) return;

                string errString = errFormat;

                logFile.WriteLine();
                logFile.WriteLine("-------- Exception in AppLog.Message() --------");
                logFile.WriteLine(e.Message);
                logFile.WriteLine("> format: " + errFormat);
                for (int i = 0; i < errArgs.Length; i++)
                {
                    logFile.WriteLine("  > arg{0}: {1}", i, errArgs[i].ToString());
                }
                logFile.WriteLine("===============================================");
                logFile.WriteLine();
                logFile.Flush();
            }
        }

        /// <summary>
        /// Logs the bytes as lowercase two-digit hex joined by colons, e.g. {0x0A, 0xFF} with intro
        /// "RX: " logs "RX: 0a:ff". A null or empty array logs the intro followed by "Nothing".
        /// </summary>
        public static void DumpByteArray(string introString, byte[] bArray)
        {
            string memDump = "";
            int i;

            if (bArray == null || bArray.Length == 0)
            {
                AppLog.Message(Target.Log, Level.Info, "{0}Nothing", introString);
                return;
            }

            for (i = 0; i < bArray.Length; i++)
            {
                if (i > 0) memDump += ":";
                // The colon is added before this check, so an array longer than 80 bytes ends with
                // its 80th pair, then ":...".
                if (i > 79) { memDump += "..."; break; }
                memDump += String.Format("{0:x2}", bArray[i]);
            }
            AppLog.Message(Target.Log, Level.Info, "{0}{1}", introString, memDump);
        }
    }
}
