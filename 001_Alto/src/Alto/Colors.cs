/*
 * Holds the program's fixed colour palette as static readonly values, plus helpers that build sets
 * of colours. A private HSL type converts between RGB and hue/saturation/luminance, clamps each
 * component to 0..1, and wraps any failure in GFXConversionException. Two generators build colour
 * lists by sampling a caller-supplied gradient through SampleLinearGradient. One steps from a
 * random starting position by the golden-ratio fraction. The other spaces names evenly along the
 * gradient, then blends each name with the names next to it in a sequence of lines. Static fields
 * are set in declaration order, which matters where one field copies another.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;

namespace Alto
{
    /// <summary>
    /// Static only, so each field is initialised once, on first use of the class, and one instance
    /// of each is shared across the program.
    /// </summary>
    static class Colors
    {
        #region colour palette


        public static readonly Color DarkLine = Color.FromArgb(23, 20, 36); // ntsc files background --> almost black

        public static readonly Color LightBackground = Color.FromArgb(70, 84, 101); // main background

        public static readonly Color GreyLine = Color.FromArgb(56, 70, 87); // internal separation lines in file folders and frames in CatchTheErrors

        public static readonly Color Yellow = Color.FromArgb(238, 231, 0); //alto yellow

        public static readonly Color WaveformSeparationLine = Color.FromArgb(161, 168, 176);

        public static readonly Color AltoComboBoxNormalForeColor = Color.FromArgb(186, 186, 186);

        public static readonly Color AltoComboBoxHotForeColor = Color.White;

        public static readonly Color AltoComboBoxHotBackColor = Color.FromArgb(72, 86, 103);

        public static readonly Color AltoSectionLabelBackColor = Color.FromArgb(77, 91, 108);

        public static readonly Color DarkNavyLine = Color.FromArgb(40, 54, 71); //around waveform panel alert and folder selection buttons

        public static readonly Color LanguageNameLabelBackground = Color.FromArgb(56, 70, 87); //background of languages names in files overview

        public static readonly Color ReportNameLabelBackground = Color.FromArgb(46, 62, 80); //background of category names in Error Check folder

        public static readonly Color RowSelectedBackground = Color.FromArgb(131, 140, 151);

        public static readonly Color RowDarkBackground = Color.FromArgb(62, 76, 93); //odd rows of selected language

        public static readonly Color RowLightBackground = Color.FromArgb(70, 84, 101); //even rows of selected language

        public static readonly Color TabSelectedNormalForeColor = Color.FromArgb(169, 175, 181);

        public static readonly Color TabSelectedHotForeColor = Color.FromArgb(255, 255, 255);

        public static readonly Color TabSelectedPressedForeColor = Color.FromArgb(255, 255, 255);

        public static readonly Color TabUnselectedNormalForeColor = Color.FromArgb(135, 143, 154);

        public static readonly Color TabUnselectedHotForeColor = Color.FromArgb(183, 188, 194);

        public static readonly Color TabUnselectedPressedForeColor = Color.FromArgb(255, 255, 255);

        public static readonly Color TotalCircleColor = Color.FromArgb(102, 209, 213);

        public static readonly Color TotalPieChartBackground = Color.FromArgb(161, 169, 178);

        /// <summary>
        /// Color.Yellow here is the System.Drawing named colour (255, 255, 0), not the Yellow field
        /// above (238, 231, 0). The dictionary is mutable: readonly only fixes the reference, so
        /// callers can still change entries.
        /// </summary>
        public static readonly Dictionary<string, Color> StatisticsPieChartColors = new Dictionary<string, Color>()
        {
            { "Files", Color.Yellow },
            { "Format", Color.FromArgb(208, 212, 25) },
            { "Level", Color.FromArgb(162, 170, 50) },
            { "Timing", Color.FromArgb(126, 136, 71) },
            { "Spectral", Color.FromArgb(97, 109, 86) },
        };

        public static readonly Color ReportForMonitorWhiteForeColor = Color.FromArgb(204, 204, 204);

        public static readonly Color ReportArrowColor = Color.FromArgb(134, 141, 149);

        /// <summary>
        /// Static fields initialise in textual order, so RowLightBackground already holds (70, 84,
        /// 101) here. Moving this line above that field would leave this value as Color.Empty.
        /// </summary>
        public static readonly Color PublishingBackground = RowLightBackground;

        public static readonly Color PublishingPdfLabelBackground = Color.FromArgb(56, 70, 87);

        public static readonly Color PublishingPdfDetailTableHeaderBackground = Color.FromArgb(198, 203, 210);

        public static readonly Color PublishingPdfTotalStatsSmallerCircleBackground = Color.FromArgb(209, 209, 209);

        public static readonly Color PublishingPdfLocStatsCircleBackground = Color.FromArgb(177, 194, 183);

        /// <summary>
        /// Uses the same five category keys as StatisticsPieChartColors, running from deep red for
        /// Files to pale pink for Spectral.
        /// </summary>
        public static readonly Dictionary<string, Color> PublishingPdfPieChartColors = new Dictionary<string, Color>()
        {
            { "Files", Color.FromArgb(204, 0, 0) },
            { "Format", Color.FromArgb(230, 52, 52) },
            { "Level", Color.FromArgb(255, 102, 102) },
            { "Timing", Color.FromArgb(255, 153, 153) },
            { "Spectral", Color.FromArgb(255, 204, 204) },
        };

        public static readonly Color PublishingPdfStatsArrowColor = Color.FromArgb(180, 180, 180);

        public static readonly Color PublishingPdfNoErrorsForeColor = Color.FromArgb(56, 70, 87);

        #endregion

        #region color helper methods

        /// <summary>
        /// Carries a short label naming the HSL step that failed and keeps the original exception
        /// as its inner exception.
        /// </summary>
        public class GFXConversionException : Exception
        {
            public GFXConversionException(string message, Exception innerException)
                : base(message, innerException)
            {
            }
        }

        /// <summary>
        /// One shared generator, created when the class initialises, supplies the random starting
        /// position, so each call to the first generator gives a different sequence.
        /// </summary>
        static Random m_s_random = new Random();

        /// <summary>
        /// Holds a colour as hue, saturation and luminance, each a fraction from 0 to 1 (a hue of
        /// 0.5 means 180 degrees). Every constructor and setter goes through SetHelper, so
        /// out-of-range input is clamped rather than rejected.
        /// </summary>
        private class HSL
        {
            private double m_hue;
            private double m_saturation;
            private double m_luminance;

            public double Hue
            {
                get
                {
                    return m_hue;
                }
                set
                {
                    m_hue = SetHelper(value);
                }
            }
            public double Saturation
            {
                get
                {
                    return m_saturation;
                }
                set
                {
                    m_saturation = SetHelper(value);
                }
            }
            public double Luminance
            {
                get
                {
                    return m_luminance;
                }
                set
                {
                    m_luminance = SetHelper(value);
                }
            }


            /// <summary>
            /// Converts back to RGB with the usual HSL formula. temp2 and temp1 are the upper and
            /// lower bounds of a per-channel ramp, and each channel is evaluated at the hue shifted
            /// by +1/3 (red), 0 (green) and -1/3 (blue).
            /// </summary>
            public Color Color
            {
                get
                {
                    double[] value = new double[3];

                    try
                    {
                        double Hue = m_hue;
                        double Saturation = m_saturation;
                        double Luminance = m_luminance;

                        // Zero saturation means grey, with all three channels equal to the
                        // luminance; L = 0.5 gives (127, 127, 127) after truncation.
                        if (Saturation.Equals(0.0))
                        {
                            value[0] = value[1] = value[2] = Luminance;
                        }
                        else
                        {
                            // Below L = 0.5 the top of the ramp grows with L; above it, it moves
                            // towards 1. Example: L = 0.5 and S = 1 give temp2 = 1 and temp1 = 0.
                            double temp2 = Luminance < 0.5 ? Luminance * (1.0 + Saturation) : Luminance + Saturation - (Luminance * Saturation);
                            double temp1 = 2.0 * Luminance - temp2;

                            // Hue lies in 0..1, so the shifted values lie in -1/3..4/3, and the
                            // single wrap in the loop is enough to bring them back into 0..1.
                            value[0] = Hue + 1.0 / 3.0;
                            value[1] = Hue;
                            value[2] = Hue - 1.0 / 3.0;

                            for (byte i = 0; i < 3; i++)
                            {
                                value[i] = value[i] < 0.0 ? value[i] + 1.0 : (value[i] > 1.0 ? value[i] - 1.0 : value[i]);

                                // Piecewise ramp over the hue circle: rising in the first sixth,
                                // flat at temp2 up to one half, falling until two thirds, then
                                // flat at temp1. Pure red (H = 0, S = 1, L = 0.5): R is evaluated
                                // at 1/3 and gives temp2 = 1, G at 0 gives 0, and B, wrapped to
                                // 2/3, gives temp1 = 0, so the result is (255, 0, 0).
                                if ((value[i] * 6.0) < 1.0)
                                {
                                    value[i] = temp1 + (temp2 - temp1) * 6.0 * value[i];
                                }
                                else if ((value[i] * 2.0) < 1.0)
                                {
                                    value[i] = temp2;
                                }
                                else if ((value[i] * 3.0) < 2.0)
                                {
                                    value[i] = temp1 + (temp2 - temp1) * 6.0 * (2.0 / 3.0 - value[i]);
                                }
                                else
                                {
                                    value[i] = temp1;
                                }
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new Colors.GFXConversionException("HSL Color Error", ex);
                    }

                    // Each fraction is scaled to 0..255 and truncated, not rounded, so 0.999
                    // becomes 254.
                    return Color.FromArgb(
                        (int)(value[0] * 255.0),
                        (int)(value[1] * 255.0),
                        (int)(value[2] * 255.0));
                }
            }

            #region Constructors

            public HSL()
            {
                try
                {
                    HSLHelper(0, 0, 0);
                }
                catch (Exception ex)
                {
                    throw new Colors.GFXConversionException("HSL Constructor Error", ex);
                }
            }

            /// <summary>
            /// Color.GetHue returns degrees from 0 to 360, so it is divided by 360 to match the
            /// 0..1 scale. GetBrightness supplies the HSL lightness.
            /// </summary>
            public HSL(Color color)
            {
                try
                {
                    HSLHelper(color.GetHue() / 360.0, color.GetSaturation(), color.GetBrightness());
                }
                catch (Exception ex)
                {
                    throw new Colors.GFXConversionException("HSL Constructor Error", ex);
                }
            }

            /// <summary>
            /// Builds an opaque Color from the bytes and converts it exactly as the Color
            /// constructor does.
            /// </summary>
            public HSL(byte R, byte G, byte B)
            {
                try
                {
                    Color color = Color.FromArgb(R, G, B);

                    HSLHelper(color.GetHue() / 360.0, color.GetSaturation(), color.GetBrightness());
                }
                catch (Exception ex)
                {
                    throw new Colors.GFXConversionException("HSL Constructor Error", ex);
                }
            }

            public HSL(double Hue, double Saturation, double Luminance)
            {
                try
                {
                    HSLHelper(Hue, Saturation, Luminance);
                }
                catch (Exception ex)
                {
                    throw new Colors.GFXConversionException("HSL Constructor Error", ex);
                }
            }

            /// <summary>
            /// Assigns through the public properties so that the clamping in SetHelper applies to
            /// every constructor.
            /// </summary>
            private void HSLHelper(double Hue, double Saturation, double Luminance)
            {
                try
                {
                    this.Hue = Hue;
                    this.Saturation = Saturation;
                    this.Luminance = Luminance;
                }
                catch (Exception ex)
                {
                    throw new Colors.GFXConversionException("HSL HSLHelper Error", ex);
                }
            }

            #endregion

            #region Methods

            public HSL Brightness(double brightness)
            {
                return BrightnessHelper(brightness);
            }

            /// <summary>
            /// Same as Brightness but returns the converted RGB colour; it also changes this
            /// instance's luminance.
            /// </summary>
            public Color BrightnessC(double brightness)
            {
                return BrightnessHelper(brightness).Color;
            }

            #endregion

            #region Helpers

            /// <summary>
            /// Clamps to the closed range 0..1: 1.2 becomes 1 and -0.3 becomes 0. NaN passes
            /// through unchanged because both comparisons are false for it.
            /// </summary>
            private double SetHelper(double value)
            {
                try
                {
                    return value > 1 ? 1 : (value < 0 ? 0 : value);
                }
                catch (Exception ex)
                {
                    throw new Colors.GFXConversionException("HSL SetHelper Error", ex);
                }
            }

            /// <summary>
            /// Multiplies this instance's luminance in place, then returns a new HSL holding the
            /// same three values, so both the receiver and the result end up with the scaled
            /// luminance. A factor of 2 on L = 0.7 gives 1.4, clamped to 1 (white); a negative
            /// factor clamps to 0 (black).
            /// </summary>
            private HSL BrightnessHelper(double brightness)
            {
                try
                {
                    this.Luminance *= brightness;
                }
                catch (Exception ex)
                {
                    throw new Colors.GFXConversionException("HSL BrightnessHelper Error", ex);
                }

                return new HSL(Hue, Saturation, Luminance);
            }

            #endregion
        }

        #endregion

        #region color generator methods

        /// <summary>
        /// Returns colorCount colours, or an empty list for zero or negative counts, by sampling
        /// the gradient at positions spaced by the golden-ratio fraction so that successive samples
        /// land far apart on it. Only the gradient decides the colours. Starting from 0.5, the
        /// positions run 0.5, 0.118, 0.736, 0.354 and so on.
        /// </summary>
        public static List<Color> GenerateGoldenRatioGradientColors(int colorCount, Color[] gradient, float saturation, float luminance)
        {
            List<Color> colors = new List<Color>();

            // Generate colors using the Golden Ratio
            float phi = 0.618033988749895f; // Golden Ratio
            // NextDouble returns values from 0 up to but not including 1, which
            // SampleLinearGradient needs to keep its index inside the array.
            float h = (float)m_s_random.NextDouble(); // Random initial hue

            for (int i = 0; i < colorCount; i++)
            {
                new HSL(h, saturation, luminance);

                Color color = SampleLinearGradient(gradient, h);
                colors.Add(color);

                // Adding phi and taking the remainder keeps h in 0..1 and moves it about 0.618 of
                // the way around the gradient at each step.
                h += phi;
                h %= 1.0f;
            }

            return colors;
        }

        /// <summary>
        /// Gives each name in characterNames a colour, reading allCharacterLines as the sequence of
        /// speaker names, one entry per line. Every name that appears next to a listed character
        /// must itself be in characterNames, or the averaging loop's lookup throws
        /// KeyNotFoundException. A name listed twice makes the Add calls throw ArgumentException.
        /// </summary>
        public static List<Color> GenerateGoldenRatioGradientColors(string[] characterNames, Color[] gradient, string[] allCharacterLines)
        {
            // Create a dictionary to store the previous and following lines for each character
            Dictionary<string, List<string>> prevAndFollowLines = new Dictionary<string, List<string>>();
            Dictionary<string, Color> colors = new Dictionary<string, Color>();

            // Iterate over each character line
            foreach (string characterName in characterNames)
            {
                // Collects the neighbours of this character: the entries just before and just
                // after each of its occurrences, skipping entries equal to the character itself.
                List<string> lines = new List<string>(); // Store the lines relevant to the current character
                
                for (int i = 0; i < allCharacterLines.Length; i++)
                {
                    if (allCharacterLines[i] == characterName)
                    {
                        // The first and last entries have only one neighbour, so they are handled
                        // separately to keep i - 1 and i + 1 inside the array. A one-entry
                        // sequence falls into this first branch and adds nothing.
                        if (i == 0)
                        {
                            if (allCharacterLines.Length > 1 && allCharacterLines[i+1] != characterName)
                                lines.Add(allCharacterLines[i + 1]);

                        }
                        else if (i == allCharacterLines.Length-1)
                        {
                            if (allCharacterLines[i - 1] != characterName)
                                lines.Add(allCharacterLines[i - 1]);
                        }
                        else
                        {
                            if (allCharacterLines[i + 1] != characterName)
                                lines.Add(allCharacterLines[i + 1]);
                            if (allCharacterLines[i - 1] != characterName)
                                lines.Add(allCharacterLines[i - 1]);
                        }
                    }
                }
                // Distinct keeps each neighbour once however often the two are adjacent, so a
                // frequent pairing weighs the same as a single one. For the sequence A, B, A, C,
                // the neighbours of A are B and C, and the only neighbour of B is A.
                prevAndFollowLines.Add(characterName, lines.Distinct().ToList());
                colors.Add(characterName, Color.Empty);
            }

            foreach (string characterName in characterNames)
            {
                // Base colours are spread evenly along the gradient at position k / N for the k-th
                // name; with four names the positions are 0, 0.25, 0.5 and 0.75.
                colors[characterName] = SampleLinearGradient(gradient, characterNames.ToList().IndexOf(characterName) * (1f / characterNames.Length));

            }

            // Updates colors in place while going through the names in order, so a neighbour
            // already processed contributes its blended and complemented colour, not its base
            // colour. Reordering characterNames can therefore change the results.
            foreach (string characterName in characterNames)
            {
                List<string> characterPrevAndFollowLines = prevAndFollowLines[characterName];
                Color characterColor = colors[characterName];

                // Retrieve the RGB components of the current character's color
                int redSum = characterColor.R;
                int greenSum = characterColor.G;
                int blueSum = characterColor.B;

                // Iterate over the previous and following lines and their corresponding colors
                foreach (string prevFollowLine in characterPrevAndFollowLines)
                {
                    Color prevFollowColor = colors[prevFollowLine];

                    redSum += prevFollowColor.R;
                    greenSum += prevFollowColor.G;
                    blueSum += prevFollowColor.B;
                }

                // Calculate the average color by dividing the RGB sums by the total number of colors
                redSum /= characterPrevAndFollowLines.Count + 1;
                // Integer division truncates the mean of the character's own colour and its
                // neighbours' colours. With no neighbours the sums are divided by 1 and the colour
                // stays the same.
                greenSum /= characterPrevAndFollowLines.Count + 1;
                blueSum /= characterPrevAndFollowLines.Count + 1;

                float max = Math.Max(redSum, Math.Max(greenSum, blueSum));
                float min = Math.Min(redSum, Math.Min(greenSum, blueSum));

                // Replacing each channel c with max + min - c gives the complementary hue at the
                // same lightness and saturation. Example: own colour (200, 100, 50) and one
                // neighbour (100, 100, 150) average to (150, 100, 100), which becomes (100, 150,
                // 150). Every channel lies between min and max, so the result stays within 0..255.
                redSum = (int)max + (int)min - redSum;
                greenSum = (int)max + (int)min - greenSum;
                blueSum = (int)max + (int)min - blueSum;

                // Update the color for the current character with the calculated average color
                colors[characterName] = Color.FromArgb(redSum, greenSum, blueSum);
            }

            // Convert the colors dictionary to a list of colors
            return colors.Values.ToList();
        }

        /// <summary>
        /// Treats the array as a closed loop of equal segments and blends linearly between the two
        /// colours around position t, which must be at least 0 and below 1. A t of 1 would index
        /// one past the end, and an empty array throws IndexOutOfRangeException at the first
        /// lookup.
        /// </summary>
        private static Color SampleLinearGradient(Color[] colors, float t)
        {
            int n = colors.Length;
            int i = (int)(t * n);
            float step = 1.0f / n;
            // fract is how far t lies into segment i, from 0 to 1. Example: four colours and t =
            // 0.6 give i = 2, step = 0.25 and fract = 0.4, so the result is 60% of colors[2] plus
            // 40% of colors[3].
            float fract = (t - (i * step)) / step;

            Color color1 = colors[i];
            // The modulo makes the last segment blend from the last colour back to the first, so
            // positions close to 1 approach colors[0].
            Color color2 = colors[(i + 1) % n];

            // Alpha is fixed at 255. Each channel is a weighted mean of two bytes, so it stays
            // within 0..255, and the cast truncates it.
            return Color.FromArgb(255,
                (byte)(color1.R * (1 - fract) + color2.R * fract),
                (byte)(color1.G * (1 - fract) + color2.G * fract),
                (byte)(color1.B * (1 - fract) + color2.B * fract)
            );
        }

        #endregion

        #region windows colors

        public static readonly Color ScrollBarTrack = Color.FromArgb(58, 73, 90);
        public static readonly Color ScrollThumbMove = Color.FromArgb(150, 160, 172);
        public static readonly Color ScrollThumbNormal = Color.FromArgb(113, 123, 135);
        public static readonly Color ScrollButtonNormal = Color.FromArgb(113, 123, 135);
        public static readonly Color ScrollButtonHot = Color.FromArgb(161, 171, 183);
        public static readonly Color ScrollButtonPressed = Color.FromArgb(217, 221, 226);
        public static readonly Color BlockPlayerDarkBlue = Color.FromArgb(30, 44, 61);
        /// <summary>
        /// Copies GreyLine, which is declared earlier, so textual initialisation order gives it
        /// (56, 70, 87).
        /// </summary>
        public static readonly Color BlockPlayerSignalColor = GreyLine;

        public static readonly Color BlockPlayerPlaybackBackground = Color.FromArgb(104, 255, 255);
        public static readonly Color BlockPlayerPlaybackSignalColor = Color.White;
        public static readonly Color BlockPlayerUnselectedFirstBackground = Color.FromArgb(62, 120, 140);
        public static readonly Color BlockPlayerUnselectedSecondBackground = Color.FromArgb(54, 92, 108);
        public static readonly Color BlockPlayerSelectedFirstBackground = Color.FromArgb(22, 227, 233);
        public static readonly Color BlockPlayerSelectedSecondBackground = Color.FromArgb(22, 167, 178);

        public static readonly Color BlockPlayerFileMissingUnselectedFirstBackground = Color.FromArgb(120, 140, 62);
        public static readonly Color BlockPlayerFileMissingUnselectedSecondBackground = Color.FromArgb(92, 108, 54);
        public static readonly Color BlockPlayerFileMissingSelectedFirstBackground = Color.FromArgb(227, 233, 22);
        public static readonly Color BlockPlayerFileMissingSelectedSecondBackground = Color.FromArgb(167, 178, 22);
        public static readonly Color BlockPlayerFileMissingPlaybackBackground = Color.FromArgb(255, 255, 76);
        public static readonly Color BlockPlayerUnderShadowColor = Color.FromArgb(2, 28, 51);
        public static readonly Color BlockPlayerAudioInfoToolTipFirstBackground = Color.FromArgb(46, 63, 77);
        public static readonly Color BlockPlayerAudioInfoToolTipSecondBackground = Color.FromArgb(35, 47, 65);
        public static readonly Color BlockPlayerAudioInfoToolTipBorderColor = Color.FromArgb(39, 53, 70);

        public static readonly Color SSTDialogueLinesPanelBackColor = Color.FromArgb(32, 47, 64);

        /// <summary>
        /// These lists stay mutable despite readonly: callers can add or remove entries, and every
        /// user shares the same instance.
        /// </summary>
        public static readonly List<Color> WindowsDefaultVScrollBarTopEndColors = new List<Color>() { Color.FromArgb(172, 172, 172), Color.FromArgb(98, 150, 189), Color.FromArgb(70, 121, 159), Color.FromArgb(205, 205, 205), Color.FromArgb(166, 166, 166), Color.FromArgb(96, 96, 96), Color.FromArgb(192, 192, 192) };
        public static readonly List<Color> WindowsDefaultVScrollBarBottomEndColors = new List<Color>() { Color.FromArgb(168, 168, 168), Color.FromArgb(92, 144, 183), Color.FromArgb(64, 115, 153) };
        public static readonly List<Color> WindowsDefaultHScrollBarLeftEndColors = new List<Color>() { Color.FromArgb(165, 165, 165), Color.FromArgb(96, 148, 187), Color.FromArgb(68, 119, 157), Color.FromArgb(205, 205, 205), Color.FromArgb(166, 166, 166), Color.FromArgb(96, 96, 96), Color.FromArgb(192, 192, 192) };
        public static readonly List<Color> WindowsDefaultHScrollBarRightEndColors = new List<Color>() { Color.FromArgb(165, 165, 165), Color.FromArgb(91, 143, 182), Color.FromArgb(63, 114, 152) };
        public static readonly List<Color> Windows10DefaultScrollBarColors = new List<Color>() { Color.FromArgb(205, 205, 205), Color.FromArgb(166, 166, 166), Color.FromArgb(96, 96, 96), Color.FromArgb(192, 192, 192) };
        
        #endregion
    }
}
