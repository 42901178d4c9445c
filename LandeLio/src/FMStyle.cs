/*
 * Holds the shared look of the application's panels and controls as public static gradients and
 * colours, and applies them through Init overloads (one per control type) and InitSpinLabel for
 * labels styled like buttons. Callers create a control and pass it to the matching overload. Each
 * overload only assigns properties, so calling it again just reapplies the same values. Because
 * the fields are public and mutable, changing one affects every control initialised afterwards but
 * not controls already styled.
 */
using System.Drawing;
using Resco.UIElements.Controls;
using Resco.Drawing;
using Resco.UIElements;

namespace LandeLio
{
    /// <summary>
    /// Static class to manage style attributes of various controls in FM
    /// </summary>
    public static class FMStyle
    {
        /// <summary>
        /// Shared by the button, spin button, progress bar, combo box and spin label initialisers,
        /// so one change restyles all of them.
        /// </summary>
        public static Color ButtonBorderColor = Color.DimGray;
        public static GradientColor ButtonBackgroundGradient = new GradientColor(Color.White, Color.White, Color.White, Color.Gainsboro, 50, 50, FillDirection.TopToBottom);
        /// <summary>
        /// Darker fill for the pressed state; the button initialisers pair it with white pressed
        /// text.
        /// </summary>
        public static GradientColor ButtonPressedBackgroundGradient = new GradientColor(Color.Silver, Color.Gray, Color.Gray, Color.FromArgb(64,64,64), 50, 50, FillDirection.TopToBottom);
        public static GradientColor ManagerBackgroundGradient = new GradientColor(Color.LightSteelBlue, Color.LightSteelBlue, Color.LightSteelBlue, Color.LightSteelBlue, 50, 50, FillDirection.TopToBottom);
        public static GradientColor WizardBackgroundGradient = ManagerBackgroundGradient;
        /// <summary>
        /// Plain colour used for the Operator background choice, and by FormKeyboard when it does
        /// not use the manager gradient.
        /// </summary>
        public static Color UserBackColor = Color.Gainsboro;
        public static GradientColor ServiceToolsGradient = new GradientColor(Color.PeachPuff, Color.LightSalmon, Color.LightSalmon, Color.Salmon, 50, 50, FillDirection.TopToBottom);
        
        
        public const string DefaultFontName = "Tahoma";
        /// <summary>
        /// Selects the background in Init(panel, FMBackground); Operator has no gradient of its own
        /// and falls through to UserBackColor.
        /// </summary>
        public enum FMBackground { Operator, Manager, Wizard, ServiceTools }

        /// <summary>
        /// Initializes panel with manager background gradient
        /// </summary>
        /// <param name="uiElementPanelControl"></param>
        public static void Init(Resco.UIElements.Controls.UIElementPanelControl uiElementPanelControl)
        {
            // Gives the same result as the two-argument overload with FMBackground.Manager.
            uiElementPanelControl.BackgroundGradient = ManagerBackgroundGradient;
            uiElementPanelControl.AllowedScrollDirection = ScrollDirection.None;
        }

        /// <summary>
        /// Initializes panel with one of the static background gradients or color
        /// </summary>
        /// <param name="uiElementPanelControl"></param>
        /// <param name="fmBackground"></param>
        public static void Init(UIElementPanelControl uiElementPanelControl, FMBackground fmBackground)
        {
            // Manager, Wizard and ServiceTools set a gradient. Any other value, Operator included,
            // sets only BackColor and leaves any gradient already on the panel unchanged.
            if (fmBackground == FMBackground.Manager)
            {
                uiElementPanelControl.BackgroundGradient = ManagerBackgroundGradient;
            }
            else if (fmBackground == FMBackground.Wizard)
            {
                uiElementPanelControl.BackgroundGradient = WizardBackgroundGradient;
            }
            else if (fmBackground == FMBackground.ServiceTools)
            {
                uiElementPanelControl.BackgroundGradient = ServiceToolsGradient;
            }
            else
            {
                uiElementPanelControl.BackColor = UserBackColor;
            }
            // Scrolling is disabled after the colour branch, whatever background was chosen.
            uiElementPanelControl.AllowedScrollDirection = ScrollDirection.None;
        }

        /// <summary>
        /// Initializes uibutton style
        /// </summary>
        /// <param name="uiButton"></param>
        public static void Init(Resco.UIElements.UIButton uiButton)
        {
            uiButton.BackgroundGradient = ButtonBackgroundGradient;
            uiButton.BorderColor = ButtonBorderColor;
            // Border thickness 2 and corner radius 5 match the spin button, combo box and text box
            // initialisers.
            uiButton.BorderThickness = 2;
            uiButton.RoundedCornerRadius = 5;
            uiButton.PressedBackground.Gradient = ButtonPressedBackgroundGradient;
            uiButton.PressedText.ForeColor = Color.White;
            // Not focusable, like every other control styled here except the text box.
            uiButton.IsFocusable = false;
            uiButton.Padding = new Thickness(3, 0, 3, 0);
        }

        /// <summary>
        /// Initializes uispinbutton style
        /// </summary>
        /// <param name="uiSpinButton"></param>
        public static void Init(Resco.UIElements.UISpinButton uiSpinButton)
        {
            // Styled the same way as Init(UIButton), property for property.
            uiSpinButton.BackgroundGradient = ButtonBackgroundGradient;
            uiSpinButton.BorderColor = ButtonBorderColor;
            uiSpinButton.BorderThickness = 2;
            uiSpinButton.RoundedCornerRadius = 5;
            uiSpinButton.PressedBackground.Gradient = ButtonPressedBackgroundGradient;
            uiSpinButton.PressedText.ForeColor = Color.White;
            uiSpinButton.IsFocusable = false;
            uiSpinButton.Padding = new Thickness(3, 0, 3, 0);
        }

        /// <summary>
        /// Initializes uiprogressbar style
        /// </summary>
        /// <param name="uiProgressBar"></param>
        public static void Init(Resco.UIElements.UIProgressBar uiProgressBar)
        {
            // Shares the button fill and border but sets no corner radius or pressed style.
            uiProgressBar.BackgroundGradient = ButtonBackgroundGradient;
            uiProgressBar.BorderColor = ButtonBorderColor;
            uiProgressBar.BorderThickness = 2;
            uiProgressBar.IsFocusable = false;
        }

        /// <summary>
        /// Initializes uicombobox style
        /// </summary>
        /// <param name="uiComboBox"></param>
        public static void Init(Resco.UIElements.UIComboBox uiComboBox)
        {
            uiComboBox.RoundedCornerRadius = 5;
            uiComboBox.BorderThickness = 2;
            uiComboBox.BorderColor = ButtonBorderColor;
            uiComboBox.BackgroundGradient = ButtonBackgroundGradient;
            uiComboBox.IsFocusable = false;
        }

        /// <summary>
        /// Initializes uitextbox style
        /// </summary>
        /// <param name="uiTextBox"></param>
        public static void Init(Resco.UIElements.UITextBox uiTextBox)
        {
            // Only border thickness and corner radius are set; colours and focus behaviour stay as
            // the caller configured them.
            uiTextBox.BorderThickness = 2;
            uiTextBox.RoundedCornerRadius = 5;
        }

        /// <summary>
        /// Initializes uicheckbox style
        /// </summary>
        /// <param name="uiCheckBox"></param>
        public static void Init(Resco.UIElements.UICheckBox uiCheckBox)
        {
            uiCheckBox.IsFocusable = false;
        }

        /// <summary>
        /// Initializes uilabel style
        /// </summary>
        /// <param name="uiSpinLabel"></param>
        public static void InitSpinLabel(Resco.UIElements.UILabel uiSpinLabel)
        {
            // Gives a label the button fill and border, without rounded corners or a pressed
            // style.
            uiSpinLabel.BackgroundGradient = ButtonBackgroundGradient;
            uiSpinLabel.BorderColor = ButtonBorderColor;
            uiSpinLabel.BorderThickness = 2;
            uiSpinLabel.IsFocusable = false;
        }

    }
}
