/*
 * Keeps one section of an INI file, at the path given by FormMain.VersionStringsFile, in step with
 * the fourteen version strings exposed by VersionInfo. Update loads the file, reads each stored
 * value under the VersionStrings section, and compares it with the current VersionInfo value. Only
 * values that differ are written back with SetValue, and a shared flag records whether any write
 * happened. Flush is called at the end only when that flag is set, so an unchanged file is left
 * alone.
 */
namespace LandeLio {
	public static class VersionFile {
		// Sections, and keys.
		//
		// Note: If a section name or a key name contains multiple words then concatenate all
		//       of the words together without including any spaces.
		public const string sectionVersionStrings = "VersionStrings";
		/// <summary>
		/// Key names stay private because only Update reads and writes them. Adding a new version
		/// string takes a constant here plus a matching compare-and-set block in Update.
		/// </summary>
		private const string keyRPQCustomerName = "RPQCustomerName";
		private const string keyRPQControlNumber = "RPQControlNumber";
		private const string keyApplicationVersion = "ApplicationVersion";
		private const string keyCopyright = "Copyright";
		private const string keySerialNumber = "SerialNumber";
		private const string keyMotherboard = "Motherboard";
		private const string keyMainboard = "Mainboard";
		private const string keyDaughterboard = "Daughterboard";
		private const string keyCPLD = "CPLD";
		private const string keyBootloader = "Bootloader";
		private const string keyPrintEngine = "PrintEngine";
		private const string keyCore = "Core";
		private const string keyIME = "IME";
		private const string keyFont = "Font";


		/// <summary>
		/// Compares the fourteen keys in a fixed order, each with the same pattern. No value is
		/// returned; the only visible effect is on the INI file.
		/// </summary>
		public static void Update() {
			bool changesWereMade = false;

			// A new INIFile is built on every call, so each comparison sees the file as it stands
			// on disk when Update starts.
			INIFile version = new INIFile(FormMain.VersionStringsFile);

			// The default of "" makes a missing key compare like an empty value. For example, if
			// RPQCustomerName is "" and the key is absent, the strings match, nothing is written
			// and the key stays absent. C# string != compares contents, not references.
			if (VersionInfo.RPQCustomerName != version.GetValue(sectionVersionStrings, keyRPQCustomerName, "")) {
				version.SetValue(sectionVersionStrings, keyRPQCustomerName, VersionInfo.RPQCustomerName);
				changesWereMade = true;
			}

			if (VersionInfo.RPQControlNumber != version.GetValue(sectionVersionStrings, keyRPQControlNumber, "")) {
				version.SetValue(sectionVersionStrings, keyRPQControlNumber, VersionInfo.RPQControlNumber);
				changesWereMade = true;
			}

			if (VersionInfo.ApplicationVersion != version.GetValue(sectionVersionStrings, keyApplicationVersion, "")) {
				version.SetValue(sectionVersionStrings, keyApplicationVersion, VersionInfo.ApplicationVersion);
				changesWereMade = true;
			}

			if (VersionInfo.Copyright != version.GetValue(sectionVersionStrings, keyCopyright, "")) {
				version.SetValue(sectionVersionStrings, keyCopyright, VersionInfo.Copyright);
				changesWereMade = true;
			}

			if (VersionInfo.SerialNumber != version.GetValue(sectionVersionStrings, keySerialNumber, "")) {
				version.SetValue(sectionVersionStrings, keySerialNumber, VersionInfo.SerialNumber);
				changesWereMade = true;
			}

			if (VersionInfo.Motherboard != version.GetValue(sectionVersionStrings, keyMotherboard, "")) {
				version.SetValue(sectionVersionStrings, keyMotherboard, VersionInfo.Motherboard);
				changesWereMade = true;
			}

			if (VersionInfo.Mainboard != version.GetValue(sectionVersionStrings, keyMainboard, "")) {
				version.SetValue(sectionVersionStrings, keyMainboard, VersionInfo.Mainboard);
				changesWereMade = true;
			}

			if (VersionInfo.Daughterboard != version.GetValue(sectionVersionStrings, keyDaughterboard, "")) {
				version.SetValue(sectionVersionStrings, keyDaughterboard, VersionInfo.Daughterboard);
				changesWereMade = true;
			}

			if (VersionInfo.CPLD != version.GetValue(sectionVersionStrings, keyCPLD, "")) {
				version.SetValue(sectionVersionStrings, keyCPLD, VersionInfo.CPLD);
				changesWereMade = true;
			}

			if (VersionInfo.Bootloader != version.GetValue(sectionVersionStrings, keyBootloader, "")) {
				version.SetValue(sectionVersionStrings, keyBootloader, VersionInfo.Bootloader);
				changesWereMade = true;
			}

			if (VersionInfo.PrintEngine != version.GetValue(sectionVersionStrings, keyPrintEngine, "")) {
				version.SetValue(sectionVersionStrings, keyPrintEngine, VersionInfo.PrintEngine);
				changesWereMade = true;
			}

			if (VersionInfo.Core != version.GetValue(sectionVersionStrings, keyCore, "")) {
				version.SetValue(sectionVersionStrings, keyCore, VersionInfo.Core);
				changesWereMade = true;
			}

			if (VersionInfo.IME != version.GetValue(sectionVersionStrings, keyIME, "")) {
				version.SetValue(sectionVersionStrings, keyIME, VersionInfo.IME);
				changesWereMade = true;
			}

			if (VersionInfo.Font != version.GetValue(sectionVersionStrings, keyFont, "")) {
				version.SetValue(sectionVersionStrings, keyFont, VersionInfo.Font);
				changesWereMade = true;
			}

			// Skipping Flush when every value already matched avoids rewriting the file on each
			// call.
			if (changesWereMade) {
				version.Flush();
			}
		}
	}
}
