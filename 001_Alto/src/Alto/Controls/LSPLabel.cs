using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
    /// <summary>
    /// A label with a few nifty drawing enhancements.
    /// </summary>
    public class LSPLabel : Label
    {
        /// <summary>
        /// Redraw when the ForeColor is set.
        /// </summary>
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                // Refresh repaints at once so the new colour shows immediately, without waiting
                // for a later invalidation.
                Refresh();
            }
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        public LSPLabel()
        {
        }
        /// <summary>
        /// Draws some nice colors.
        /// </summary>
        /// <param name="e">Paint event info. (Used to get the device context.)</param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // Start from HorizontalCenter so the three Center cases only need the vertical flag
            // OR'd in; the Left and Right cases overwrite it because Default means left and top.
            TextFormatFlags formatFlags = TextFormatFlags.HorizontalCenter;
            switch (TextAlign)
            {
                case ContentAlignment.BottomCenter: formatFlags |= TextFormatFlags.Bottom; break;
                case ContentAlignment.BottomLeft: formatFlags = TextFormatFlags.Default; formatFlags |= TextFormatFlags.Bottom; break;
                case ContentAlignment.BottomRight: formatFlags = TextFormatFlags.Right; formatFlags |= TextFormatFlags.Bottom; break;
                case ContentAlignment.MiddleCenter: formatFlags |= TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.MiddleLeft: formatFlags = TextFormatFlags.Default; formatFlags |= TextFormatFlags.VerticalCenter; break;
                case ContentAlignment.MiddleRight: formatFlags = TextFormatFlags.Right; formatFlags |= TextFormatFlags.VerticalCenter; break;
                // TextFormatFlags.Default is zero, so OR-ing it adds nothing; top alignment is
                // simply the absence of VerticalCenter and Bottom.
                case ContentAlignment.TopCenter: formatFlags |= TextFormatFlags.Default; break;
                case ContentAlignment.TopLeft: formatFlags = TextFormatFlags.Default; formatFlags |= TextFormatFlags.Default; break;
                case ContentAlignment.TopRight: formatFlags = TextFormatFlags.Right; formatFlags |= TextFormatFlags.Default; break;
            }
            // TextRenderer draws with GDI, so the text can differ slightly from what the base
            // Label draws. The base OnPaint is not called, so the label paints only its text
            // through this call.
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, formatFlags);
        }
    }
    /// <summary>
    /// For tracking progress/completion percentage of threaded operations.
    /// Increment NumOperations, then increment CurOperation after completion
    /// of each operation. Use this object with Progress().
    /// </summary>
    public class ProgressTracker
    {
        /// <summary>
        /// Holds the last percent sent to the callback. It starts at 0, so a 0 percent is never
        /// reported, and only a strictly higher value is passed on.
        /// </summary>
        private uint m_lastPercent = 0; // Prevent flicker by not updating if percent is the same
        /// <summary>
        /// The current percent complete, range is 0 to 100
        /// </summary>
        public uint Percent
        {
            get
            {
                // Checked before the zero test so that zero operations with zero done reports 100,
                // not 0.
                if (NumOperations == CurOperation)
                    return 100;
                // Guards the division below when CurOperation has moved past a NumOperations of
                // zero.
                if (NumOperations == 0)
                    return 0;
                else
                    return (CurOperation * 100) / NumOperations;
            }
        }
        /// <summary>
        /// The total number of operations to set for this progress.
        /// </summary>
        public uint NumOperations;
        /// <summary>
        /// The number of completed operations. The current operation that 
        /// is being completed when calling Progress().
        /// </summary>
        public uint CurOperation;
        /// <summary>
        /// Support for Progress reporting
        /// Allows parent workers to increment pecentage complete and send feedback to the caller.
        /// Return true is worker cancelled
        /// </summary>
        /// <param name="percent">Percentage finished</param>
        /// <param name="taskDescriptor">Description of the current task</param>
        /// <returns>True if cancel</returns>
        public delegate bool Progress(uint percent, string taskDescriptor);
        /// <summary>
        /// Support for infomrming the caller of progress
        /// </summary>
        /// <param name="progressUpdate">Progress update callback</param>
        /// <param name="wasCancelled">If the worker was cancelled</param>
        public void IncrementAndFire(Progress progressUpdate, out bool wasCancelled)
        {
            wasCancelled = false;
            // Unlike IncrementByAmountAndFire, this is not clamped to NumOperations, so calling it
            // too often can push Percent above 100.
            CurOperation++;

            if (null != progressUpdate)
            {
                uint percent = Percent;
                // Percent can only be reported rising. A lower value after the counters are reset
                // is never reported, because m_lastPercent is never cleared.
                if (percent > m_lastPercent) // Prevent flicker by not updating if percent is the same
                {
                    // The callback's return value is the only source of wasCancelled. When no
                    // report is fired, the out value stays false even if the caller has cancelled.
                    wasCancelled = progressUpdate(percent, "");
                    m_lastPercent = percent;
                }
            }
        }
        /// <summary>
        /// Increment CurOperation and fire Progress if the percent changed
        /// </summary>
        /// <param name="progressUpdate">Progress to fire (ok if null)</param>
        /// <param name="increment">Amount to step value</param>
        /// <param name="wasCancelled">If Progress was cancelled</param>
        public void IncrementByAmountAndFire(Progress progressUpdate, uint increment, out bool wasCancelled)
        {
            wasCancelled = false;
            // This addition can wrap around the uint range before the clamp below sees it.
            CurOperation += increment;
            // The clamp keeps Percent at 100 at most when increments overshoot the expected total.
            if (CurOperation > NumOperations)
                CurOperation = NumOperations;

            if (null != progressUpdate)
            {
                uint percent = Percent;
                if (percent > m_lastPercent) // Prevent flicker by not updating if percent is the same
                {
                    wasCancelled = progressUpdate(percent, "");
                    m_lastPercent = percent;
                }
            }
        }
        /// <summary>
        /// Useful for setting the current percent to 100. (For those 
        /// times when your code completes without doing the number of 
        /// expected operations.
        /// </summary>
        /// <param name="progressUpdate">Function to call to update progress</param>
        public void CompleteAndFire(Progress progressUpdate)
        {
            // Forces Percent to 100 through the equality test, even when NumOperations is zero.
            CurOperation = NumOperations;
            if (null != progressUpdate)
            {
                uint percent = Percent;
                if (percent > m_lastPercent) // Prevent flicker by not updating if percent is the same
                {
                    // The cancel result is ignored here, because the work is already finished.
                    progressUpdate(percent, "");
                    m_lastPercent = percent;
                }
            }
        }
    }
    /// <summary>
    /// Display parameters of a marker to be drawn in MarkerBar.
    /// </summary>
    public class MarkerDisplayParameters
    {
        /// <summary>
        /// Label position by corner.
        /// </summary>
        public enum MarkerLabelPosition
        {
            TopLeft,
            BottomLeft
        };
        private bool m_bDisplayLabel = true;
        private string m_fontName = "Arial";
        private ushort m_fontSize = 10;
        private Color m_labelColor = Color.Yellow;
        private Color m_markerColor = Color.Red;
        private MarkerLabelPosition m_labelPosition;
        private FontStyle m_fontStyle;
        public string FontName { get { return m_fontName; } set { m_fontName = value; } }
        public ushort FontSize { get { return m_fontSize; } set { m_fontSize = value; } }
        public FontStyle FontStyle { get { return m_fontStyle; } set { m_fontStyle = value; } }
        public MarkerLabelPosition LabelPosition { get { return m_labelPosition; } set { m_labelPosition = value; } }
        public bool DisplayLabel { get { return m_bDisplayLabel; } set { m_bDisplayLabel = value; } }
        public Color MarkerColor { get { return m_markerColor; } set { m_markerColor = value; } }
        public Color LabelColor { get { return m_labelColor; } set { m_labelColor = value; } }
    }
    /// <summary>
    /// Class holding a gradient point, which is a palette color and the index where it is placed inside a gradient.
    /// </summary>
    public class GradientPoint
    {
        private float m_index;
        private Color m_color;
        /// <summary>
        /// Index in the array of the color
        /// </summary>
        public float Index { get { return m_index; } }
        /// <summary>
        /// Color at that index
        /// </summary>
        public Color Color { get { return m_color; } }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="index">Index where to place the color</param>
        /// <param name="color">Color to place at that index</param>
        public GradientPoint(float index, Color color)
        {
            // Points live on a normalised 0 to 1 scale, and GetColor expects its value on the same
            // scale.
            if (index < 0.0f || index > 1.0f)
            {
                throw new Exception("A gradient point index must be between 0.0f and 1.0.");
            }

            m_index = index;
            m_color = color;
        }
    }
    /// <summary>
    /// Maps a value from 0 to 1 to a colour. It uses either one of the Palettes presets or a custom
    /// ordered list of gradient points.
    /// </summary>
    public class Palette : IDisposable
    {
        private Palettes m_palette;
        private List<GradientPoint> m_gradientPoints = null;
        int m_paletteIndex = -1;
        /// <summary>
        /// Index of the palette.
        /// </summary>
        public int PaletteIndex { get { return m_paletteIndex; } }
        /// <summary>
        /// Constructor that takes an existing palette.
        /// </summary>
        /// <param name="palette">Palette to initialize the class.</param>
        public Palette(Palettes palette)
        {
            m_palette = palette;
            // Only a Palette built from a preset has a PaletteIndex. Palettes built from gradient
            // points keep -1.
            m_paletteIndex = (int)palette;
        }
        /// <summary>
        /// Constructor that takes a list of gradient points.
        /// </summary>
        /// <param name="gradientPoints">List of gradient points.</param>
        public Palette(List<GradientPoint> gradientPoints)
        {
            if (gradientPoints == null)
            {
                throw new Exception("The list of gradient points can't be null.");
            }

            // Equal neighbouring indices pass this check, so a point list can hold a hard step.
            for (int index = 0; index < gradientPoints.Count - 1; index++)
            {
                if (gradientPoints[index].Index > gradientPoints[index + 1].Index)
                {
                    throw new Exception("The indices of the gradient points must be ordered.");
                }
            }

            // The list is stored as given, not copied, so changes the caller makes later show up
            // in GetColor. Dispose clears this same list, which empties it for the caller too.
            m_gradientPoints = gradientPoints;
        }
        /// <summary>
        /// Disposes of the palette.
        /// </summary>
        public void Dispose()
        {
            if (m_gradientPoints != null)
            {
                m_gradientPoints.Clear();
            }
        }
        /// <summary>
        /// Gets the color corresponding to the value in the palette.
        /// </summary>
        /// <param name="value">Value to get the color for (range 0.0f to 1.0f).</param>
        /// <returns>Color corresponding to the value.</returns>
        public Color GetColor(float value)
        {
            Color color = Color.Empty;

            if (m_gradientPoints != null)
            {
                // An empty list throws here with an index error, since nothing checks for at least
                // one point.
                if (value <= m_gradientPoints[0].Index)
                {
                    color = m_gradientPoints[0].Color;
                }
                else if (value >= m_gradientPoints[m_gradientPoints.Count - 1].Index)
                {
                    color = m_gradientPoints[m_gradientPoints.Count - 1].Color;
                }
                else
                {
                    int index = 0;
                    // The scan stops at the first point whose index is at least the value. Because
                    // of the checks above, the point before it is strictly lower, so the division
                    // below cannot be zero.
                    while (value > m_gradientPoints[index].Index)
                    {
                        index++;
                    }

                    // The factor is the position within the segment. For points at 0.2 and 0.6 and
                    // a value of 0.5, the factor is (0.5-0.2)/0.4 = 0.75.
                    color = ColorInterpolation(m_gradientPoints[index - 1].Color, m_gradientPoints[index].Color, (value - m_gradientPoints[index - 1].Index) / (m_gradientPoints[index].Index - m_gradientPoints[index - 1].Index));
                }
            }
            else
            {
                // The preset palettes split the 0 to 1 range into equal segments, either four of
                // 0.25 or two of 0.5. Each segment is rescaled to 0 to 1 before interpolation.
                switch (m_palette)
                {
                    case Palettes.BlackAndWhite:
                        color = ColorInterpolation(Color.Black, Color.White, value);
                        break;
                    case Palettes.ColdBlue:
                        // Values outside 0 to 1 are not clamped here. In the last branch a value
                        // above 1 gives a factor above 1, and ColorInterpolation then receives
                        // values outside 0 to 255.
                        if (value < 0.25f)
                        {
                            color = ColorInterpolation(Color.DodgerBlue, Color.CornflowerBlue, value / 0.25f);
                        }
                        else if (value < 0.5f)
                        {
                            color = ColorInterpolation(Color.CornflowerBlue, Color.LightSteelBlue, (value - 0.25f) / 0.25f);
                        }
                        else if (value < 0.75f)
                        {
                            color = ColorInterpolation(Color.LightSteelBlue, Color.PowderBlue, (value - 0.5f) / 0.25f);
                        }
                        else
                        {
                            color = ColorInterpolation(Color.PowderBlue, Color.White, (value - 0.75f) / 0.25f);
                        }
                        break;
                    case Palettes.Spectral:
                        if (value < 0.25f)
                        {
                            color = ColorInterpolation(Color.Black, Color.Green, value / 0.25f);
                        }
                        else if (value < 0.5f)
                        {
                            color = ColorInterpolation(Color.Green, Color.Red, (value - 0.25f) / 0.25f);
                        }
                        else if (value < 0.75f)
                        {
                            color = ColorInterpolation(Color.Red, Color.Yellow, (value - 0.5f) / 0.25f);
                        }
                        else
                        {
                            color = ColorInterpolation(Color.Yellow, Color.White, (value - 0.75f) / 0.25f);
                        }
                        break;
                    case Palettes.EQ:
                        if (value < 0.5f)
                        {
                            color = ColorInterpolation(Color.Green, Color.Yellow, value / 0.5f);
                        }
                        else
                        {
                            color = ColorInterpolation(Color.Yellow, Color.Red, (value - 0.5f) / 0.5f);
                        }
                        break;
                    case Palettes.BlackGrayYellow:
                        if (value < 0.5f)
                        {
                            color = ColorInterpolation(Color.Black, Color.Gray, value / 0.5f);
                        }
                        else
                        {
                            color = ColorInterpolation(Color.Gray, Color.Yellow, (value - 0.5f) / 0.5f);
                        }
                        break;
                    case Palettes.BlueOrangeYellow:
                        {
                            // These colours are built from 8-bit red, green and blue components,
                            // with alpha fully opaque.
                            Color col1 = Color.FromArgb(0xFF, 0xE7, 0x41);
                            Color col2 = Color.FromArgb(0xFE, 0x3C, 0x23);
                            Color col3 = Color.FromArgb(0x33, 0x7D, 0xB6);

                            if (value < 0.5f)
                            {
                                // This gradient runs from col3 through col2 to col1, so the
                                // colours are declared in reverse order of use.
                                color = ColorInterpolation(col3, col2, value / 0.5f);
                            }
                            else
                            {
                                color = ColorInterpolation(col2, col1, (value - 0.5f) / 0.5f);
                            }
                            break;
                        }
                    case Palettes.SpectralBlue:
                        if (value < 0.25f)
                        {
                            color = ColorInterpolation(Color.Black, Color.Blue, value / 0.25f);
                        }
                        else if (value < 0.5f)
                        {
                            color = ColorInterpolation(Color.Blue, Color.Red, (value - 0.25f) / 0.25f);
                        }
                        else if (value < 0.75f)
                        {
                            color = ColorInterpolation(Color.Red, Color.Yellow, (value - 0.5f) / 0.25f);
                        }
                        else
                        {
                            color = ColorInterpolation(Color.Yellow, Color.White, (value - 0.75f) / 0.25f);
                        }
                        break;
                    // An unknown preset returns Color.Empty, which is transparent black.
                    default:
                        break;
                }
            }

            return color;
        }
        /// <summary>
        /// Linear interpolation between two colors.
        /// </summary>
        /// <param name="color1">First color.</param>
        /// <param name="color2">Second color.</param>
        /// <param name="factor">Interpolation factor (0.0f [first color]  to 1.0f [second color]).</param>
        /// <returns>Interpolated color value.</returns>
        public static Color ColorInterpolation(Color color1, Color color2, float factor)
        {
            float r1 = color1.R;
            float g1 = color1.G;
            float b1 = color1.B;

            float r2 = color2.R;
            float g2 = color2.G;
            float b2 = color2.B;

            // Each channel moves linearly. For example, red 0 to 255 with a factor of 0.5 gives
            // 127.5, which truncates to 127.
            float FR = r1 + (r2 - r1) * factor;
            float FG = g1 + (g2 - g1) * factor;
            float FB = b1 + (b2 - b1) * factor;

            // The cast truncates toward zero. Color.FromArgb throws if a channel leaves 0 to 255,
            // which a factor outside 0 to 1 can cause. Alpha is dropped, so the result is always
            // opaque.
            return Color.FromArgb((int)FR, (int)FG, (int)FB);
        }
    }
    /// <summary>
    /// Display parameters of the playhead to be drawn in PlayheadBar.
    /// </summary>
    public class PlayheadDisplayParameters
    {
        private uint m_playheadOffset = 0;
        private Color m_playheadColor = Color.Red;
        private uint m_playheadWeight = 1;
        /// <summary>
        /// Y pixel offset for drawing the playhead line.
        /// </summary>
        public uint PlayheadOffset { get { return m_playheadOffset; } set { m_playheadOffset = value; } }
        /// <summary>
        /// Color for the playhead
        /// </summary>
        public Color PlayheadColor { get { return m_playheadColor; } set { m_playheadColor = value; } }
        /// <summary>
        /// Thickness of the playhead line.
        /// </summary>
        public uint PlayheadWeight { get { return m_playheadWeight; } set { m_playheadWeight = value; } }
    }
    /// <summary>
    /// Display parameters of a region to be drawn in RegionBar.
    /// </summary>
    public class RegionDisplayParameters
    {
        /// <summary>
        /// Label position by corner.
        /// </summary>
        public enum RegionLabelPosition
        {
            TopLeft,
            BottomLeft
        };
        private bool m_bDisplayLabel = true;
        private bool m_bDisplayBorders = true;
        private string m_fontName = "Arial";
        private ushort m_fontSize = 10;
        private Color m_labelColor = Color.Yellow;
        private Color m_signalColor1 = Color.Goldenrod;
        private Color m_signalColor2 = Color.Orange;
        private Color m_edgeColor = Color.Black;
        private Color m_backColor1 = Color.DarkRed;
        private Color m_backColor2 = Color.Gold;
        private Color m_borderColor = Color.Red;
        private RegionLabelPosition m_labelPosition;
        private FontStyle m_fontStyle;
        public string FontName { get { return m_fontName; } set { m_fontName = value; } }
        public ushort FontSize { get { return m_fontSize; } set { m_fontSize = value; } }
        public FontStyle FontStyle { get { return m_fontStyle; } set { m_fontStyle = value; } }
        public RegionLabelPosition LabelPosition { get { return m_labelPosition; } set { m_labelPosition = value; } }
        public bool DisplayLabel { get { return m_bDisplayLabel; } set { m_bDisplayLabel = value; } }
        public bool DisplayBorders { get { return m_bDisplayBorders; } set { m_bDisplayBorders = value; } }
        public Color SignalColor1 { get { return m_signalColor1; } set { m_signalColor1 = value; } }
        public Color SignalColor2 { get { return m_signalColor2; } set { m_signalColor2 = value; } }
        public Color EdgeColor { get { return m_edgeColor; } set { m_edgeColor = value; } }
        public Color BackColor1 { get { return m_backColor1; } set { m_backColor1 = value; } }
        public Color BackColor2 { get { return m_backColor2; } set { m_backColor2 = value; } }
        public Color BorderColor { get { return m_borderColor; } set { m_borderColor = value; } }
        public Color LabelColor { get { return m_labelColor; } set { m_labelColor = value; } }
    }
    /// <summary>
    /// Display parameters of a selection to be drawn in SelectionBar.
    /// </summary>
    public class SelectionDisplayParameters
    {
        private bool m_bDisplayBorders = true;
        private Color m_signalColor1 = Color.Goldenrod;
        private Color m_signalColor2 = Color.Orange;
        private Color m_edgeColor = Color.Black;
        private Color m_backColor1 = Color.DarkRed;
        private Color m_backColor2 = Color.Gold;
        private Color m_borderColor = Color.Red;
        public bool DisplayBorders { get { return m_bDisplayBorders; } set { m_bDisplayBorders = value; } }
        public Color SignalColor1 { get { return m_signalColor1; } set { m_signalColor1 = value; } }
        public Color SignalColor2 { get { return m_signalColor2; } set { m_signalColor2 = value; } }
        public Color EdgeColor { get { return m_edgeColor; } set { m_edgeColor = value; } }
        public Color BackColor1 { get { return m_backColor1; } set { m_backColor1 = value; } }
        public Color BackColor2 { get { return m_backColor2; } set { m_backColor2 = value; } }
        public Color BorderColor { get { return m_borderColor; } set { m_borderColor = value; } }
    }
    /// <summary>
    /// Representation of a signal.Signal objects are used for selections.
    /// </summary>
    public class Signal
    {
        /// <summary>
        /// Constructor. Creates an empty signal.
        /// </summary>
        public Signal()
            : this(0)
        {
        }
        /// <summary>
        /// Constructor that takes a length for the signal.
        /// </summary>
        /// <param name="length">Requested length for the signal.</param>
        public Signal(uint length)
        {
            // uint length 0 gives an empty array. SampleRate then stays 0 and Offset stays 0.
            m_data = new float[length];
        }
        /// <summary>
        /// Constructor that takes a length for the signal and sample rate.
        /// </summary>
        /// <param name="length">Requested length for the signal.</param>
        /// <param name="sampleRate">Requested sample rate for the signal.</param>
        public Signal(uint length, float sampleRate)
        {
            m_data = new float[length];
            m_sampleRate = sampleRate;
        }
        /// <summary>
        /// Constructor that takes a Float array to create a signal.
        /// </summary>
        /// <param name="data">Requested data for the signal.</param>
        /// <param name="sampleRate">Requested sample rate for the signal.</param>
        public Signal(float[] data, float sampleRate)
        {
            // The array is kept by reference, not copied, so the caller and this signal share the
            // same samples. A null array makes Length throw later.
            m_data = data;
            m_sampleRate = sampleRate;
        }
        /// <summary>
        /// Constructor that takes an existing Signal object to initialize the data from.
        /// </summary>
        /// <param name="other">Signal to clone.</param>
        public Signal(Signal other)
        {
            // A deep copy of the samples, so this signal can change without affecting the other.
            m_data = new float[other.Length];
            Array.Copy(other.Data, m_data, m_data.Length);
            m_sampleRate = other.SampleRate;
            m_offset = other.Offset;
        }
        /// <summary>
        /// Arithmetic operator to sum two signals. Requires that both signals have the same length.
        /// </summary>
        /// <param name="x">Signal to add.</param>
        /// <param name="y">Other signal to add.</param>
        /// <returns>Signal that is the sum of both signals.</returns>
        public static Signal operator +(Signal x, Signal y)
        {
            // x[t] + y[t]
            Signal z = new Signal(x.Length, x.SampleRate);
            // Only x's length is used, so a shorter y throws an index error and a longer y is
            // partly ignored. The result's Offset stays 0, unlike the * and / operators.
            for (uint i = 0; i < x.Length; i++)
            {
                z.Data[i] = x.Data[i] + y.Data[i];
            }
            return z;
        }
        /// <summary>
        /// Arithmetic operator to substract one signal from another. Requires that both signals have the same length.
        /// </summary>
        /// <param name="x">Signal to subtract from.</param>
        /// <param name="y">Signal to subtract.</param>
        /// <returns>Signal that is the difference of both signals.</returns>
        public static Signal operator -(Signal x, Signal y)
        {
            // x[t] - y[t]
            Signal z = new Signal(x.Length, x.SampleRate);
            // Same length rule as +. The Offset is not carried over from x.
            for (uint i = 0; i < x.Length; i++)
            {
                z.Data[i] = x.Data[i] - y.Data[i];
            }
            return z;
        }
        /// <summary>
        /// Arithmetic operator to scale one signal by a scalar.
        /// </summary>
        /// <param name="x">Signal to scale.</param>
        /// <param name="s">Scale factor.</param>
        /// <returns>Signal that is the scaled version of the original.</returns>
        public static Signal operator *(Signal x, float s)
        {
            Signal z = new Signal(x.Length, x.SampleRate);
            for (uint i = 0; i < x.Length; i++)
            {
                z.Data[i] = x.Data[i] * s;
            }
            // The scaled signal keeps x's Offset, but + and - reset it to 0.
            z.Offset = x.Offset;
            return z;
        }
        /// <summary>
        /// Arithmetic operator to scale one signal by another signal. Requires that both signals have the same length.
        /// </summary>
        /// <param name="x">Signals to scale.</param>
        /// <param name="y">Signal to scale by.</param>
        /// <returns>Signal that is the point by point multiply of the two signals.</returns>
        public static Signal operator *(Signal x, Signal y)
        {
            Signal z = new Signal(x.Length, x.SampleRate);
            for (uint i = 0; i < x.Length; i++)
            {
                z.Data[i] = x.Data[i] * y.Data[i];
            }
            z.Offset = x.Offset;
            return z;
        }
        /// <summary>
        /// Arithmetic operator to scale one signal by divisor.
        /// </summary>
        /// <param name="x">Signals to scale.</param>
        /// <param name="s">Scale divisor.</param>
        /// <returns>Signal that is the point by point float division of the two signals.</returns>
        public static Signal operator /(Signal x, float s)
        {
            Signal z = new Signal(x.Length, x.SampleRate);
            for (uint i = 0; i < x.Length; i++)
            {
                // A divisor of zero gives infinities or NaN here. Only the signal-by-signal
                // division replaces them.
                z.Data[i] = x.Data[i] / s;
            }
            z.Offset = x.Offset;

            return z;
        }
        /// <summary>
        /// Arithmetic operator to scale one signal by another signal. 
        /// Requires that both signals have the same length. Handle divideByZero by replacing the value with zero
        /// </summary>
        /// <param name="x">Signals to scale.</param>
        /// <param name="y">Signal to scale by.</param>
        /// <returns>Signal that is the point by point float division of the two signals.</returns>
        public static Signal operator /(Signal x, Signal y)
        {
            Signal z = new Signal(x.Length, x.SampleRate);
            for (uint i = 0; i < x.Length; i++)
            {
                // A zero divisor sample gives 0 instead of an infinity or NaN.
                if (y.Data[i] == 0)
                {
                    z.Data[i] = 0;
                }
                else
                {
                    z.Data[i] = x.Data[i] / y.Data[i];
                }
            }
            z.Offset = x.Offset;

            return z;
        }
        private float[] m_data;
        private float m_sampleRate;
        private uint m_offset;
        /// <summary>
        /// Length of the signal. Setting this property resizes the signal.
        /// </summary>
        public uint Length
        {
            get
            {
                return (uint)m_data.Length;
            }
            set
            {
                // Any change in length throws away all samples. The new array is all zeros, not a
                // copy of the old data cut short or padded.
                if(value != m_data.Length)
                {
                    m_data = new float[value];
                }
            }
        }
        /// <summary>
        /// Provides raw access to the floating point array that is the signal.
        /// </summary>
        public float[] Data
        {
            get
            {
                // This returns the live array, not a copy. Writing through it changes this signal,
                // and a later Length change leaves old references pointing at the discarded array.
                return m_data;
            }
        }
        /// <summary>
        /// The sample at a particular index.
        /// </summary>
        /// <param name="index">The sample index.</param>
        /// <returns>The sample at a given index</returns>
        public float this[int index]
        {
            get
            {
                return m_data[index];
            }
            set
            {
                m_data[index] = value;
            }
        }
        /// <summary>
        /// Sample rate of the signal.
        /// </summary>
        public float SampleRate
        {
            get
            {
                return m_sampleRate;
            }
            set
            {
                m_sampleRate = value;
            }
        }
        /// <summary>
        /// Offset of the signal from some reference.
        /// </summary>
        public uint Offset
        {
            get
            {
                return m_offset;
            }
            set
            {
                m_offset = value;
            }
        }
        /// <summary>
        /// Normalize the audio signal to a maximum amplitude of |1.0|.
        /// </summary>
        public float Normalize()
        {
            // The peak is the largest absolute sample, so negative peaks count as well. The method
            // returns it so the caller can undo the scaling.
            float maxValue = 0.0f;
            for (int index = 0; index < m_data.Length; index++)
            {
                if (Math.Abs(m_data[index]) > maxValue)
                {
                    maxValue = Math.Abs(m_data[index]);
                }
            }
            // A silent or empty signal is left alone, and 0 is returned instead of dividing by
            // zero.
            if (maxValue != 0.0f)
            {
                for (int index = 0; index < m_data.Length; index++)
                {
                    m_data[index] /= maxValue;
                }
            }
            return maxValue;
        }
        /// <summary>
        /// Normalize the signal to a given RMS level.
        /// </summary>
        /// <param name="targetRMSLevel">Target RMS level for the signal.</param>
        /// <returns>Returns the scale factor used to normalize the RMS level</returns>
        public float NormalizeRMS(float targetRMSLevel)
        {
            // For an empty or silent signal this is 0 or NaN, so the signal is left alone and a
            // scale factor of 1 is returned.
            float curRMS = CalculateRMSLevel();
            if (curRMS == 0.0f || float.IsNaN(curRMS))
            {
                return 1.0f;
            }

            // For example, a target of 0.5 with a current RMS of 0.25 gives a factor of 2.
            float scaleFactor = targetRMSLevel / curRMS;
            for (int index = 0; index < m_data.Length; index++)
            {
                m_data[index] *= scaleFactor;
            }
            // The RMS is measured again, but the result is not used.
            curRMS = CalculateRMSLevel();
            return scaleFactor;
        }
        /// <summary>
        /// Calculate RMS (Root Mean Square) level of the signal.
        /// </summary>
        public float CalculateRMSLevel()
        {
            float RMSLevel = 0;
            for (int index = 0; index < m_data.Length; index++)
            {
                // The running sum is a float, so very long signals lose precision as the total
                // grows.
                RMSLevel += m_data[index] * m_data[index];
            }
            // For an empty signal this is 0/0, which gives NaN, not 0.
            RMSLevel /= m_data.Length;
            RMSLevel = (float)Math.Sqrt(RMSLevel);

            return RMSLevel;
        }
    }
}
