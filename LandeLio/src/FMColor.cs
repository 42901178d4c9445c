/*
 * Derives a themed set of gradients and text colors from one entry of a fixed palette.
 * SetHSLValues maps the palette entry to a hue on a 0 to 6 scale, a saturation, a luminosity and
 * text colors. The gradient getters then scale that luminosity by fixed factors through calcLum
 * and convert each result to RGB with HSLToRGB and ColorCalc, building GradientColor objects from
 * the Resco drawing library. The selected entry sits in a static field while the HSL values and
 * text colors belong to each instance, so the constructor and NewColor set it and immediately
 * recompute. Gradients are rebuilt on every call, not cached.
 */
using System;
using System.Drawing;
using Resco.Drawing;
using System.Windows.Forms;

namespace LandeLio
{
    internal class FMColor
    {
        /// <summary>
        /// Luminosity multipliers applied to the palette color's lum: factors above 1 brighten,
        /// below 1 darken, and calcLum clamps the product to 0..1. For example, lumCatButtonTop on
        /// lum 0.5 gives 0.867.
        /// </summary>
        private const double toolbarLum1 = 1.7;
        private const double toolbarLum2 = 0.9;
        private const double toolbarLum3 = 0.9;
        private const double toolbarLum4 = 1.36;
        private const double toolbarLum1b = 1.956;
        private const double toolbarLum2b = 1.4;
        private const double toolbarLum3b = 1.45;
        private const double toolbarLum4b = 1.7;
        private const double lumPanelTop = 1.46;
        private const double lumPanelBottom = 1;
        private const double lumCatButtonTop = 1.734;
        private const double lumCatButtonBottom = 1;
        private const double lumCatButtonPressedTop = 1.5;
        private const double lumCatButtonPressedBottom = 0.75;

        /// <summary>
        /// Gray has no case in SetHSLValues, so it takes the default branch.
        /// </summary>
        public enum FMC
        {
            Yellow,
            Red,
            Green,
            Cyan,
            Orange,
            Gray,
            Blue,
            Purple,
            LightPink,
            LightGreen,
            Brown,
            Teal,
            Navy,
            DarkGreen,
            Grape,
            DarkCyan,
            LightBlue,
            Royal
        }
        /// <summary>
        /// Static, so all instances share it; the instance fields below hold each object's own
        /// results, which is why every setter recomputes them at once.
        /// </summary>
        private static FMColor.FMC fmColor;
        private double hue;
        private double sat;
        private double lum;
        /// <summary>
        /// Filled by SetAllText; a palette case may override one of them after that call.
        /// </summary>
        private Color toolbarTextForeColor;
        private Color toolbarPressedTextForeColor;
        private Color categoryButtonTextForeColor;
        private Color categoryButtonTextPressedForeColor;

        public double Hue
        {
            get { return hue; }
        }

        public double Sat
        {
            get { return sat; }
        }

        public double Lum
        {
            get { return lum; }
        }

        /// <summary>
        /// Storing the color and recomputing in the same call keeps this instance's values tied to
        /// the color it was given, even though fmColor itself is shared.
        /// </summary>
        public FMColor( FMColor.FMC color)
        {
            fmColor = color;
            SetHSLValues();
        }

        /// <summary>
        /// Reuses an instance for another palette entry; every getter reflects the new color on its
        /// next call.
        /// </summary>
        public void NewColor(FMColor.FMC color)
        {
            fmColor = color;
            SetHSLValues();
        }

        private void SetHSLValues()
        {
            // Each hue unit is a sixth of the color wheel because HSLToRGB divides by 6: Red 0,
            // Yellow 1, Green 2, Cyan 3, Blue 4. Darker or lighter variants keep a hue and change
            // lum, for example Navy is Blue at lum 0.25.
            switch ( fmColor )
            {
                case FMC.Yellow:
                    hue = 1.0;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText( Color.Black );
                    break;
                case FMC.Red:
                    hue = 0.0;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.Black);
                    break;
                case FMC.Green:
                    hue = 2.0;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.Black);
                    break;
                case FMC.Cyan:
                    hue = 3.0;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.Black);
                    break;
                case FMC.Orange:
                    hue = 0.7;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.Black);
                    break;
                case FMC.Blue:
                    hue = 4.0;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.White);
                    break;
                case FMC.Purple:
                    hue = 4.75;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.White);
                    break;
                case FMC.LightPink:
                    hue = 5.425;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.Black);
                    break;
                case FMC.LightGreen:
                    hue = 2.5;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.Black);
                    break;
                case FMC.Brown:
                    hue = 0.5;
                    sat = 1.0;
                    lum = 0.25;
                    SetAllText(Color.White);
                    break;
                case FMC.Teal:
                    hue = 3.0;
                    sat = 1.0;
                    lum = 0.25;
                    SetAllText(Color.White);
                    break;
                case FMC.Navy:
                    hue = 4.0;
                    sat = 1.0;
                    lum = 0.25;
                    SetAllText(Color.White);
                    break;
                case FMC.DarkGreen:
                    hue = 2.0;
                    sat = 1.0;
                    lum = 0.25;
                    SetAllText(Color.White);
                    break;
                case FMC.Grape:
                    hue = 5.5;
                    sat = 1.0;
                    lum = 0.3125;
                    SetAllText(Color.White);
                    break;
                // DarkCyan is the only listed case with saturation below 1, which mutes it toward
                // gray.
                case FMC.DarkCyan:
                    hue = 2.8;
                    sat = 0.4125;
                    lum = 0.5;
                    SetAllText(Color.White);
                    break;
                case FMC.LightBlue:
                    hue = 4.0;
                    sat = 1.0;
                    lum = 0.75;
                    SetAllText(Color.Black);
                    break;
                // Royal shares Blue's HSL values and differs only in toolbar text. SetAllText must
                // come first; in the reverse order it would overwrite the black toolbar text with
                // white.
                case FMC.Royal:
                    hue = 4.0;
                    sat = 1.0;
                    lum = 0.5;
                    SetAllText(Color.White);
                    toolbarTextForeColor = Color.Black;
                    break;
                // Reached by Gray and by any value outside the enum; sat 0 makes HSLToRGB ignore
                // hue, so lum 0.5 yields mid-gray.
                default:
                    hue = 4.0;
                    sat = 0.0;
                    lum = 0.5;
                    SetAllText(Color.Black);
                    break;
            }
        }

        /// <summary>
        /// Sets all four text colors together; cases that need one of them to differ override it
        /// after this call.
        /// </summary>
        private void SetAllText(Color newColor)
        {
            toolbarTextForeColor = newColor;
            toolbarPressedTextForeColor = newColor;
            categoryButtonTextForeColor = newColor;
            categoryButtonTextPressedForeColor = newColor;
        }

        /// <summary>
        /// Builds a four-corner gradient from four scaled luminosities of the same hue and
        /// saturation. For Red (lum 0.5) the factors 1.956, 1.4, 1.45 and 1.7 give 0.978, 0.7,
        /// 0.725 and 0.85.
        /// </summary>
        public GradientColor GetToolbarGradient()
        {
            Color topLeft = HSLToRGB(hue, sat, calcLum(toolbarLum1b));
            Color topRight = HSLToRGB(hue, sat, calcLum(toolbarLum2b));
            Color bottomLeft = HSLToRGB(hue, sat, calcLum(toolbarLum3b));
            Color bottomRight = HSLToRGB(hue, sat, calcLum(toolbarLum1));
            return new GradientColor(topLeft, topRight, bottomLeft, bottomRight, 100, 50, FillDirection.ToStraightBottom);
        }

        /// <summary>
        /// At lum 0.5 these factors give corner luminosities 0.85, 0.45, 0.45 and 0.68, so two
        /// corners sit darker than the unpressed toolbar.
        /// </summary>
        public GradientColor GetToolbarPressedGradient()
        {
            Color topLeft = HSLToRGB(hue, sat, calcLum(toolbarLum1));
            Color topRight = HSLToRGB(hue, sat, calcLum(toolbarLum2));
            Color bottomLeft = HSLToRGB(hue, sat, calcLum(toolbarLum3));
            Color bottomRight = HSLToRGB(hue, sat, calcLum(toolbarLum4));
            return new GradientColor(topLeft, topRight, bottomLeft, bottomRight, 100, 50, FillDirection.ToStraightBottom);
        }

        public Color GetToolbarTextForeColor()
        {
            return toolbarTextForeColor;
        }

        public Color GetToolbarPressedTextForeColor()
        {
            return toolbarPressedTextForeColor;
        }

        /// <summary>
        /// Two-stop vertical gradient; the bottom factor of 1 keeps the palette luminosity
        /// unchanged.
        /// </summary>
        public GradientColor GetTabPanelGradient()
        {
            Color top = HSLToRGB(hue, sat, calcLum(lumPanelTop));
            Color bottom = HSLToRGB(hue, sat, calcLum(lumPanelBottom));
            return new GradientColor(top, bottom, FillDirection.ToStraightBottom);
        }

        public GradientColor GetCategoryButtonGradient()
        {
            Color top = HSLToRGB(hue, sat, calcLum(lumCatButtonTop));
            Color bottom = HSLToRGB(hue, sat, calcLum(lumCatButtonBottom));
            return new GradientColor(top, bottom, FillDirection.ToStraightBottom);
        }

        /// <summary>
        /// Spans a darker range than the unpressed button; for Brown (lum 0.25) it runs from 0.375
        /// at the top to 0.1875 at the bottom.
        /// </summary>
        public GradientColor GetCategoryButtonPressedGradient()
        {
            Color top = HSLToRGB(hue, sat, calcLum(lumCatButtonPressedTop));
            Color bottom = HSLToRGB(hue, sat, calcLum(lumCatButtonPressedBottom));
            return new GradientColor(top, bottom, FillDirection.ToStraightBottom);
        }

        public Color GetCategoryButtonTextForeColor()
        {
            return categoryButtonTextForeColor;
        }

        public Color GetCategoryButtonPressedTextForeColor()
        {
            return categoryButtonTextPressedForeColor;
        }

        /// <summary>
        /// Clamps to 0..1 because HSLToRGB multiplies by 255 before a byte cast, and larger values
        /// would not fit. For example, LightBlue's lum 0.75 times 1.734 is 1.3, clamped to 1.0,
        /// which HSLToRGB turns into white.
        /// </summary>
        private double calcLum(double scalingFactor)
        {
            double pixLum = lum * scalingFactor;
            if (pixLum > 1.0)
            {
                pixLum = 1.0;
            }
            else if (pixLum < 0.0)
            {
                pixLum = 0.0;
            }
            return pixLum;
        }

        /// <summary>
        /// Converts Hue, Saturation and Luminosity values to red, green and blue values
        /// </summary>
        /// <param name="Hue">Hue value is between 0 and 6</param>
        /// <param name="Saturation">Saturation is between 0 and 1 - For minumimum Saturation, Hue is ignored</param>
        /// <param name="Luminosity">Luminosity is between 0 and 1</param>
        /// <returns>RGB values between 0 and 255</returns>
        private static Color HSLToRGB(double Hue, double Saturation, double Luminosity)
        {
            byte r, g, b; // These will be integer RGB values between 0 and 255 (inclusive)

            if (Saturation == 0) // We have a black & white color
            {
                // So red, green and blue are based solely on the luminosity of the color
                r = (byte)(Math.Round(Luminosity * 255));
                // Math.Round rounds halves to even by default, so lum 0.5 gives 127.5 and then 128
                // in each channel.
                g = (byte)(Math.Round(Luminosity * 255));
                b = (byte)(Math.Round(Luminosity * 255));
            }
            else
            {

                // -----------------------------------------------
                // Get values for temporary color components from Hue, Saturation and Luminosity

                double tC; // Temporary color variable
                double tH = Hue / 6; // For ease of calulcation

                // tC is the upper bound of the component range; both formulas give 1 at L 0.5 and
                // S 1, and Brown's lum 0.25 at S 1 gives 0.5.
                if (Luminosity < 0.5)
                {
                    tC = Luminosity * (1 + Saturation);
                }
                else
                {
                    tC = Luminosity + Saturation - (Luminosity * Saturation);
                }

                // t2 is the lower bound, mirrored around L; at L 0.5 and S 1, tC is 1 and t2 is 0,
                // so components span the full 0..1 range.
                double t2 = 2 * Luminosity - tC;


                // -----------------------------------------------
                // Get temporary red, green and blue from temporary color

                double t3A = tH + (2 / 6.0); // Offset the temporary Hue by a third
                double t3B = tH;             // for red and green and blue
                double t3C = tH - (2 / 6.0);


                // Do the actual calculation
                t3A = ColorCalc(t3A, t2, tC);
                // Worked for Orange (hue 0.7, S 1, L 0.5): tH is 0.1167; red at 0.45 lies on the
                // plateau and gives 1, green at 0.1167 is on the rising ramp and gives 0.7, and
                // blue at -0.2167 wraps to 0.7833 and gives 0, so the result is about (255, 178,
                // 0).
                t3B = ColorCalc(t3B, t2, tC);
                t3C = ColorCalc(t3C, t2, tC);

                // Adjust the values to fit within RGB color space
                r = (byte)(Math.Round(t3A * 255));
                g = (byte)(Math.Round(t3B * 255));
                b = (byte)(Math.Round(t3C * 255));
            }

            // Return an actual RGB color from the generated values
            return Color.FromArgb(r, g, b);
        }

        /// <summary>
        /// Calculates a specific hue for the HSL to RGB calculations
        /// </summary>
        /// <param name="c">Position of desired color</param>
        /// <param name="t1">Luminosity dependant variable</param>
        /// <param name="t2">Saturation dependant variable</param>
        /// <returns>Color component between 0 and 1</returns>
        private static double ColorCalc(double c, double t1, double t2)
        {
            // A single wrap step is enough because tH stays in 0..1 for a hue in 0..6 and the
            // offsets shift it by at most a third.
            if (c < 0) c++;
            if (c > 1) c--;

            // A piecewise ramp around the wheel: it rises from t1 to t2 below 1/6, holds t2 up to
            // 1/2, falls back to t1 by 2/3, then stays at t1. Callers pass the lower bound as t1
            // and tC as t2.
            if ((6 * c) < 1) return (t1 + (t2 - t1) * 6 * c);
            else if ((2 * c) < 1) return t2;
            else if ((3 * c) < 2) return (t1 + (t2 - t1) * ((2 / 3.0) - c) * 6);
            else return t1;
        }

    }
}
