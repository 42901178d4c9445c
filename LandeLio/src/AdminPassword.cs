using System;
using System.IO;

namespace LandeLio
{
    /// <summary>
    /// The admin password is UserSettings.ManagerPassword, unless the override file
    /// FormMain.AdminPwdFile exists; that file then holds the password, which cannot be changed
    /// from the screens. A file that cannot be read or has a wrong length accepts nothing.
    /// </summary>
    public static class AdminPassword
    {
        private const int MaxLength = 20;

        public static bool OverrideFileExists
        {
            get { return File.Exists(FormMain.AdminPwdFile); }
        }

        /// <summary>
        /// Reports an override file that cannot be read or has a wrong length.
        /// </summary>
        public static void ValidatePasswordFile()
        {
            LS.Str error;
            if (OverrideFileExists && ReadPasswordFile(out error) == null)
            {
                AppLog.Message(AppLog.Target.Both, AppLog.Level.Error, LS.Get(error));
            }
        }

        public static bool IsValid(string password)
        {
            if (!OverrideFileExists)
            {
                return password == UserSettings.ManagerPassword;
            }
            LS.Str error;
            string filePassword = ReadPasswordFile(out error);
            return filePassword != null && password == filePassword;
        }

        /// <summary>
        /// No service backdoor is defined on this device, so nothing is accepted.
        /// </summary>
        public static bool IsServiceBackdoor(string password)
        {
            return false;
        }

        private static string ReadPasswordFile(out LS.Str error)
        {
            error = LS.Str.PasswordFileErrorAccessing;
            string password;
            try
            {
                password = File.ReadAllText(FormMain.AdminPwdFile).TrimEnd('\r', '\n');
            }
            catch (IOException)
            {
                return null;
            }
            catch (UnauthorizedAccessException)
            {
                return null;
            }
            if (password.Length == 0 || password.Length > MaxLength)
            {
                error = LS.Str.PasswordFileInvalidLength;
                return null;
            }
            return password;
        }
    }
}
