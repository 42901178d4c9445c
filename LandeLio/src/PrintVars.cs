/*
 * Computes a label's prep and expiration date/times and formats them for printing. The
 * constructors set each expiration from the prep time plus a minute count, correcting by
 * TimeAPI.DSTBias when prep and expiration fall on opposite sides of a daylight saving change.
 * overrideExp1DateTime then lets the first expiration be replaced and marks the changed parts with
 * "*". The string properties read UserSettings formats and LS day names at each call.
 */
using System;

namespace LandeLio
{
	public class PrintVars
	{
		// The product prep date
		private DateTime prepDateTime;
		// The product expiration date as calculated by only the category expiration (print button)
		private DateTime exp1DateTime;
		// The actual product expiration date as calculated by it's entry category expiration
		private DateTime entryExp1DateTime;
		// The product expiration date as calculated by both the calc category and print button
		private DateTime exp2DateTime;
		private bool endOfDay;
		private bool exp1DateModified;
		private bool exp1TimeModified;

		public bool EndOfDay
		{
			get { return endOfDay; }
		}

		public DateTime Exp1DateTime
		{
			get { return exp1DateTime; }
		}

		public DateTime Exp2DateTime
		{
			get { return exp2DateTime; }
		}

		/// <summary>
		/// With end-of-day expiration on, 2880 minutes (two days) sets endOfDay and skips the DST
		/// correction, while 90 minutes does not; 0 minutes also counts as whole days, since 0 %
		/// 1440 is 0.
		/// </summary>
		public PrintVars(DateTime PrepDateTime, int Exp1Minutes)
		{
			prepDateTime = PrepDateTime;
			exp1DateTime = prepDateTime.AddMinutes(Exp1Minutes);

			if (UserSettings.UseEndOfDayExpiration && Exp1Minutes % 1440 == 0)
			{
				endOfDay = true;
			}
			else
			{
				// Adjust for a daylight saving time transition.
				bool prepDSDT = prepDateTime.IsDaylightSavingTime();
				bool expDSDT = exp1DateTime.IsDaylightSavingTime();
				// Entering DST subtracts the bias and leaving it adds it; the same DST state at
				// both ends changes nothing.
				if (!prepDSDT && expDSDT)
				{
					exp1DateTime = exp1DateTime.AddMinutes(-Seltara.TimeAPI.DSTBias);
				}
				else if (prepDSDT && !expDSDT)
				{
					exp1DateTime = exp1DateTime.AddMinutes(Seltara.TimeAPI.DSTBias);
				}
			}

			// entryExp1DateTime keeps this computed value so that later overrides are compared
			// with it, not with an earlier override; exp2 equals exp1 unless a second minute count
			// is given.
			entryExp1DateTime = exp1DateTime;
			exp2DateTime = exp1DateTime;
		}

		/// <summary>
		/// Exp2 gets the same DST correction but never the end-of-day rule, and
		/// overrideExp1DateTime does not touch it.
		/// </summary>
		public PrintVars(DateTime PrepDateTime,	int Exp1Minutes, int Exp2Minutes) : this(PrepDateTime, Exp1Minutes)
		{
			exp2DateTime = prepDateTime.AddMinutes(Exp2Minutes);
			bool prepDSDT = prepDateTime.IsDaylightSavingTime();
			bool expDSDT = exp2DateTime.IsDaylightSavingTime();
			if (!prepDSDT)
			{
				if (expDSDT)
				{
					exp2DateTime = exp2DateTime.AddMinutes(-Seltara.TimeAPI.DSTBias);
				}
			}
			else if (prepDSDT && !expDSDT)
			{
				exp2DateTime = exp2DateTime.AddMinutes(Seltara.TimeAPI.DSTBias);
			}
		}

		/// <summary>
		/// Date and time are compared separately through their short-date and "t" strings, so only
		/// differences visible at that precision count. Moving 14:30 to 15:00 on the same day flags
		/// the time only, and setting the original value back clears both flags.
		/// </summary>
		public void overrideExp1DateTime(DateTime newExp1DateTime)
		{
			if (newExp1DateTime.ToShortDateString() != entryExp1DateTime.ToShortDateString())
			{
				exp1DateModified = true;
			}
			else
			{
				exp1DateModified = false;
			}

			if (newExp1DateTime.ToString("t") != entryExp1DateTime.ToString("t"))
			{
				exp1TimeModified = true;
			}
			else
			{
				exp1TimeModified = false;
			}
			exp1DateTime = newExp1DateTime;
		}
		
		public string PrepTimeString
		{
			get { return prepDateTime.ToString(UserSettings.TimeFormatString(UserSettings.TFSMode.WithoutSeconds)); }
		}

		public string PrepDateString
		{
			get { return prepDateTime.ToString(UserSettings.DateFormatString()); }
		}

		public string Exp1TimeString
		{
			get
			{
				string tempString = exp1DateTime.ToString(UserSettings.TimeFormatString(UserSettings.TFSMode.WithoutSeconds));
				if (exp1TimeModified) tempString += "*";
				return tempString;
			}
		}

		public string Exp2TimeString
		{
			get { return exp2DateTime.ToString(UserSettings.TimeFormatString(UserSettings.TFSMode.WithoutSeconds)); }
		}


		public string Exp1DateString
		{
			get
			{
				string tempString = exp1DateTime.ToString(UserSettings.DateFormatString());
				if (exp1DateModified) tempString += "*";
				return tempString;
			}
		}


		public string Exp2DateString
		{
			get { return exp2DateTime.ToString(UserSettings.DateFormatString()); }
		}

		public string Exp1DayLang1
		{
			get { return DayStringLang1(exp1DateTime.DayOfWeek); }
		}

		public string Exp2DayLang1
		{
			get { return DayStringLang1(exp2DateTime.DayOfWeek); }
		}

		public string Exp1DayLang2
		{
			get
			{
				string day1 = DayStringLang1(exp1DateTime.DayOfWeek);
				string day2 = DayStringLang2(exp1DateTime.DayOfWeek);
				// The alternate day name is returned only when alternate names are on and it
				// differs from the primary one; otherwise the combined form is the primary name
				// alone.
				if (UserSettings.AlternateButtonNames && day1 != day2)
				{
					return day2;
				}
				else
				{
					return string.Empty;
				}
			}
		}

		public string Exp2DayLang2
		{
			get
			{
				string day1 = DayStringLang1(exp2DateTime.DayOfWeek);
				string day2 = DayStringLang2(exp2DateTime.DayOfWeek);
				if (UserSettings.AlternateButtonNames && day1 != day2)
				{
					return day2;
				}
				else
				{
					return string.Empty;
				}
			}
		}

		public string Exp1DayCombined
		{
			get
			{
				if (Exp1DayLang2 == string.Empty)
				{
					return Exp1DayLang1;
				}
				else
				{
					return Exp1DayLang1 + "  " + Exp1DayLang2;
				}
			}
		}

		public string Exp2DayCombined
		{
			get
			{
				if (Exp2DayLang2 == string.Empty)
				{
					return Exp2DayLang1;
				}
				else
				{
					return Exp2DayLang1 + "  " + Exp2DayLang2;
				}
			}
		}

		/// <summary>
		/// Fixed English abbreviations, independent of LS and the language settings.
		/// </summary>
		public string Exp1BoxDayString
		{
			get
			{
				switch (exp1DateTime.DayOfWeek)
				{
					case DayOfWeek.Sunday: return "SUN";
					case DayOfWeek.Monday: return "MON";
					case DayOfWeek.Tuesday: return "TUE";
					case DayOfWeek.Wednesday: return "WED";
					case DayOfWeek.Thursday: return "THR";
					case DayOfWeek.Friday: return "FRI";
					case DayOfWeek.Saturday: return "SAT";
					default : return "XXX";
				}
			}
		}


		private string DayStringLang1(DayOfWeek day)
		{
			switch (day)
			{
				case DayOfWeek.Sunday: return LS.Get(LS.Selector.Primary, LS.Str.SUNDAY);
				case DayOfWeek.Monday: return LS.Get(LS.Selector.Primary, LS.Str.MONDAY);
				case DayOfWeek.Tuesday: return LS.Get(LS.Selector.Primary, LS.Str.TUESDAY);
				case DayOfWeek.Wednesday: return LS.Get(LS.Selector.Primary, LS.Str.WEDNESDAY);
				case DayOfWeek.Thursday: return LS.Get(LS.Selector.Primary, LS.Str.THURSDAY);
				case DayOfWeek.Friday: return LS.Get(LS.Selector.Primary, LS.Str.FRIDAY);
				case DayOfWeek.Saturday: return LS.Get(LS.Selector.Primary, LS.Str.SATURDAY);
				default : return "?"; 
			}
		}

		private string DayStringLang2(DayOfWeek day)
		{
			switch (day)
			{
				case DayOfWeek.Sunday: return LS.Get(LS.Selector.Alternate, LS.Str.SUNDAY);
				case DayOfWeek.Monday: return LS.Get(LS.Selector.Alternate, LS.Str.MONDAY);
				case DayOfWeek.Tuesday: return LS.Get(LS.Selector.Alternate, LS.Str.TUESDAY);
				case DayOfWeek.Wednesday: return LS.Get(LS.Selector.Alternate, LS.Str.WEDNESDAY);
				case DayOfWeek.Thursday: return LS.Get(LS.Selector.Alternate, LS.Str.THURSDAY);
				case DayOfWeek.Friday: return LS.Get(LS.Selector.Alternate, LS.Str.FRIDAY);
				case DayOfWeek.Saturday: return LS.Get(LS.Selector.Alternate, LS.Str.SATURDAY);
				default : return "?"; 
			}
		}



		/// <summary>
		/// The day of the year padded to three digits: day 32 gives "032", and 365 stays "365".
		/// </summary>
		public string JulianPrepDateString
		{
			get { return prepDateTime.DayOfYear.ToString().PadLeft(3,'0'); }
		}

		public string JulianExp1DateString
		{
			get { return exp1DateTime.DayOfYear.ToString().PadLeft(3, '0'); }
		}
	}
}
