/*
 * Shows the screen brightness as a percentage on a progress bar and changes it in steps of 10. On
 * load, it reads the integer value ActivePercent under the current user's ControlPanel\BackLight
 * registry key, rounds it down to a multiple of 10 and displays it. The minus and plus spin
 * handlers change the shared backLight field and write each new value straight back to the same
 * registry value. Load also colours the five sample buttons, and Return closes the form.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Resco.UIElements;
using Resco.Drawing;
using Microsoft.Win32;

namespace LandeLio
{
    public partial class FormDisplaySettings : Form
    {
        /// <summary>
        /// Brightness percentage shared by Load and both spin handlers; the handlers keep it a
        /// multiple of 10.
        /// </summary>
        private int backLight;

        public FormDisplaySettings()
        {
            // Must run before the calls below, which use the controls it creates.
            InitializeComponent();
            FMStyle.Init(uiElementPanelControl1);
            FMStyle.Init(uiButtonReturn);
            FMStyle.Init(uiSpinBrighnessMinus);
            FMStyle.Init(uiSpinBrightnessPlus);
            FMStyle.Init(uiProgressBarBrightness);
            FMStyle.Init(uiButtonSample1);
            FMStyle.Init(uiButtonSample2);
            FMStyle.Init(uiButtonSample3);
            FMStyle.Init(uiButtonSample4);
            FMStyle.Init(uiButtonSample5);
            // Replaces the designer texts with strings returned by LS.Get.
            uiLabelFormHeader.Text = LS.Get(LS.Str.DisplaySettings);
            uiLabelScreenBrightness.Text = LS.Get(LS.Str.ScreenBrightness);
            uiButtonSample1.Text = LS.Get(LS.Str.SampleButton);
            uiButtonSample2.Text = LS.Get(LS.Str.SampleButton);
            uiButtonSample3.Text = LS.Get(LS.Str.SampleButton);
            uiButtonSample4.Text = LS.Get(LS.Str.SampleButton);
            uiButtonSample5.Text = LS.Get(LS.Str.SampleButton);
            uiButtonReturn.Text = LS.Get(LS.Str.Return);
            // Stays 0 if Load finds no BackLight key.
            backLight = 0;
        }

        private void FormDisplaySettings_Load(object sender, EventArgs e)
        {
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey("ControlPanel\\BackLight", false);
            if (regkey != null)
            {
                // A missing ActivePercent value under an existing key yields the default of 10.
                backLight = (int)regkey.GetValue("ActivePercent", 10);
                regkey.Close();
            }
            // Integer division rounds down to a step of 10, for example 57 becomes 50 and 5
            // becomes 0, so the ±10 steps land on round values.
            backLight = ((backLight / 10) * 10);
            uiProgressBarBrightness.Value = backLight;

            // One FMColor instance is reused, and NewColor switches it before each button. Each
            // group of four getter calls must therefore follow its own NewColor call.
            FMColor fmc = new FMColor(FMColor.FMC.Yellow);
            uiButtonSample1.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonSample1.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonSample1.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonSample1.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();
            fmc.NewColor(FMColor.FMC.Red);
            uiButtonSample2.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonSample2.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonSample2.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonSample2.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();
            fmc.NewColor(FMColor.FMC.Green);
            uiButtonSample3.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonSample3.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonSample3.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonSample3.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();
            fmc.NewColor(FMColor.FMC.Cyan);
            uiButtonSample4.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonSample4.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonSample4.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonSample4.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();
            fmc.NewColor(FMColor.FMC.Orange);
            uiButtonSample5.BackgroundGradient = fmc.GetCategoryButtonGradient();
            uiButtonSample5.PressedBackground.Gradient = fmc.GetCategoryButtonPressedGradient();
            uiButtonSample5.ForeColor = fmc.GetCategoryButtonTextForeColor();
            uiButtonSample5.PressedText.ForeColor = fmc.GetCategoryButtonPressedTextForeColor();
        }

        private void uiButtonReturn_Click(object sender, UIMouseEventArgs e)
        {
            this.Close();
        }

        private void uiSpinBrighnessMinus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            // Testing for 20 or more keeps the lowest reachable value at 10: 20 becomes 10, and 10
            // stays 10.
            if (backLight >= 20)
            {
                backLight -= 10;
                uiProgressBarBrightness.Value = backLight;
                SetBackLightRegistryKey(backLight);
            }
        }

        private void uiSpinBrightnessPlus_SpinChanged(object sender, UISpinChangedEventArgs e)
        {
            // Testing for 90 or less caps the value at 100: 90 becomes 100, and 100 stays 100.
            if (backLight <= 90)
            {
                backLight += 10;
                uiProgressBarBrightness.Value = backLight;
                SetBackLightRegistryKey(backLight);
            }
        }

        private void SetBackLightRegistryKey(int value)
        {
            // Opened writable. If the key does not exist, nothing is written and no error is
            // raised, although the progress bar already shows the new value.
            RegistryKey regkey = Registry.CurrentUser.OpenSubKey("ControlPanel\\BackLight", true);
            if (regkey != null)
            {
                regkey.SetValue("ActivePercent", value);
                regkey.Close();
            }
        }

    }
}
