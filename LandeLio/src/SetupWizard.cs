/*
 * Runs a setup sequence as a loop over five numbered states: welcome, time/date format, set
 * time/date, product data file and exit. Each state shows one modal form and returns Next or
 * Previous. The index moves one step per pass. Going below 0 ends the wizard only when
 * AllowBackOut was set; otherwise it returns to the welcome form, and passing the exit state ends
 * it. allowBackOut is cleared when RunWizard returns, so it must be set again before each run that
 * should allow backing out.
 */
using System;
using Resco.Controls.MessageBox;
using NetAPI;
using Seltara;
using System.Threading;

namespace LandeLio
{
	internal static class SetupWizard
	{
		private enum WizardDirection
		{
			Previous, Next
		}

		private static string initialLanguage;

		/// <summary>
		/// Compared against the language captured at the start of RunWizard and updated after every
		/// welcome form, so a change reverted on a later visit reads false.
		/// </summary>
		private static bool languageChanged = false;

		public static bool LanguageChanged
		{
			get { return languageChanged; }
		}


		private static bool allowBackOut = false;

		public static bool AllowBackOut
		{
			set { allowBackOut = value; }
		}

		public static void RunWizard()
		{
			bool done = false;
			int state = 0;
			WizardDirection whichWay = WizardDirection.Next;
			languageChanged = false;
			initialLanguage = UserSettings.SystemLanguage;

			while (!done)
			{
				switch (state)
				{
					case 0:
						whichWay = WelcomeState();
						break;
					// A state disabled by CustomConfig leaves whichWay unchanged, so the wizard
					// passes it in the direction the user was already moving: Previous from state
					// 2, with state 1 off, lands on state 0.
					case 1:
						if (CustomConfig.WizardFormatTimeDate)
						{
							whichWay = FormatTimeDateState();
						}
						break;
					case 2:
						if (CustomConfig.WizardSetTimeDate)
						{
							whichWay = SetTimeDateState();
						}
						break;
					case 3:
						if (CustomConfig.WizardProductDataFile)
						{
							whichWay = ProductDataState();
						}
						break;
					case 4:
						whichWay = ExitState();
						break;
				}

				if (whichWay == WizardDirection.Next)
				{
					state++;
				}
				else
				{
					state--;
				}

				// When backing out is not allowed, Previous on the welcome form just shows that
				// form again.
				if (state < 0)
				{
					if (allowBackOut)
					{
						done = true;
					}
					else
					{
						state = 0;
					}
				}
				else if (state > 4)
				{
					done = true;
				}
			}
			allowBackOut = false;
		}


		private static WizardDirection WelcomeState()
		{
			FormWizardWelcome _Form;
			FMDialogResult dialogResult;

			_Form = new FormWizardWelcome();
			_Form.AllowBackOut = allowBackOut;
			_Form.ShowDialog();
			dialogResult = _Form.FMDialogResult;
			_Form.Dispose();

			if (UserSettings.SystemLanguage != initialLanguage)
			{
				languageChanged = true;
			}
			else
			{
				languageChanged = false;
			}

			if (dialogResult == FMDialogResult.Next)
			{
				return WizardDirection.Next;
			}
			else
			{
				return WizardDirection.Previous;
			}
		}

		private static WizardDirection FormatTimeDateState()
		{
			FormFormatTimeDate _Form;
			FMDialogResult dialogResult;

			_Form = new FormFormatTimeDate();
			_Form.FMFormMode = FMFormMode.Wizard;
			_Form.ShowDialog();
			dialogResult = _Form.FMDialogResult;
			_Form.Dispose();
			if (dialogResult == FMDialogResult.Next)
			{
				return WizardDirection.Next;
			}
			else
			{
				return WizardDirection.Previous;
			}
		}

		private static WizardDirection SetTimeDateState()
		{
			FormSelectTimeDate _formSelectTimeDate;
			FMDialogResult dialogResult;

			_formSelectTimeDate = new FormSelectTimeDate();
			_formSelectTimeDate.FMFormMode = FMFormMode.Wizard;
			_formSelectTimeDate.Value = TimeAPI.Now;
			_formSelectTimeDate.ShowSeconds = true;
			_formSelectTimeDate.LiveUpdate = true;
			_formSelectTimeDate.Header = LS.Get(LS.Str.SetTimeDate);
			_formSelectTimeDate.ShowDialog();
			dialogResult = _formSelectTimeDate.FMDialogResult;
			// The clock is set only when the user moved on and actually changed the value;
			// Previous discards any edit.
			if ((dialogResult == FMDialogResult.Next)
				&& (_formSelectTimeDate.TimeDateModified == true))
			{
				SystemAPI s;
				SYSTEMTIME st;

				st.wHour = (short)_formSelectTimeDate.Value.Hour;
				st.wMinute = (short)_formSelectTimeDate.Value.Minute;
				st.wSecond = (short)_formSelectTimeDate.Value.Second;
				st.wMilliseconds = 0;
				st.wMonth = (short)_formSelectTimeDate.Value.Month;
				st.wDay = (short)_formSelectTimeDate.Value.Day;
				st.wYear = (short)_formSelectTimeDate.Value.Year;
				st.wDayOfWeek = (short)_formSelectTimeDate.Value.DayOfWeek;
				
				// SetLocalTime is called twice with a 100 ms pause between the calls; each failure
				// shows its own message, so the user may see two. SysSyncClocks runs afterwards
				// whether or not the calls succeeded.
				if (!TimeAPI.SetLocalTime(ref st))
				{
					MessageBoxEx.Show(LS.Get(LS.Str.Error_FailedToSetTimeDate));
				}

				Thread.Sleep(100);

				if (!TimeAPI.SetLocalTime(ref st))
				{
					MessageBoxEx.Show(LS.Get(LS.Str.Error_FailedToSetTimeDate));
				}

				s = new SystemAPI();
				s.SysSyncClocks();
				s.Dispose();
			}
			_formSelectTimeDate.Dispose();
			if (dialogResult == FMDialogResult.Next)
			{
				return WizardDirection.Next;
			}
			else
			{
				return WizardDirection.Previous;
			}
		}

		private static WizardDirection ProductDataState()
		{
			FormWizardProductData _Form;
			FMDialogResult dialogResult;

			_Form = new FormWizardProductData();
			_Form.ShowDialog();
			dialogResult = _Form.FMDialogResult;
			_Form.Dispose();
			if (dialogResult == FMDialogResult.Next)
			{
				return WizardDirection.Next;
			}
			else
			{
				return WizardDirection.Previous;
			}
		}

		private static WizardDirection QuickTipsState()
		{
			FormQuickTips _Form;
			FMDialogResult dialogResult;

			_Form = new FormQuickTips();
			_Form.FMFormMode = FMFormMode.Wizard;
			_Form.ShowDialog();
			dialogResult = _Form.FMDialogResult;
			_Form.Dispose();
			if (dialogResult == FMDialogResult.Next)
			{
				return WizardDirection.Next;
			}
			else
			{
				return WizardDirection.Previous;
			}
		}

		private static WizardDirection ExitState()
		{
			FormWizardExit _Form;
			FMDialogResult dialogResult;

			_Form = new FormWizardExit();
			_Form.ShowDialog();
			dialogResult = _Form.FMDialogResult;
			_Form.Dispose();
			if (dialogResult == FMDialogResult.Next)
			{
				return WizardDirection.Next;
			}
			else
			{
				return WizardDirection.Previous;
			}
		}
	}
}
