/*
 * A borderless dialog that edits the bands of an EQ5Bands value held in an EQCurveParameter. It
 * draws their combined frequency response on a curve panel, with a draggable marker for each band.
 * One band at a time is the edit target: ChangeEditTargetIndex loads that band's frequency, gain,
 * Q, type and enable flag into the sliders, combo box and check box panel. The control handlers
 * write edits back through the EQ5Bands Update methods and set VelteNex.IsModified. Painting maps
 * dB to Y linearly over -24..12 dB and frequency to X through AudioUtils.ExpToIndex, both inside
 * m_actualCurveArea, which is computed once from the panel size before any scale image is built.
 * The tinted marker, number and check box bitmaps are built in the constructor from m_curveColor
 * and disposed when the form closes, while the disabled variants come from resources.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Linq;
using System.Windows.Forms;
using VelteNex.Data;
using VelteNex.DSP;
using Alto.Controls;
using Alto.Controls.VelteNexControls;
using VelteNex;
using EQ5Bands = VelteNex.DSP.EQ5Bands;

namespace Alto
{
    public partial class VelteNexEq5BandsEditForm : AltoFormBase
    {
        /// <summary>
        /// Gain limits in dB for the graph and the gain slider. GAIN_RANGE must stay equal to
        /// GAIN_MAXIMUM - GAIN_MINIMUM (12 - (-24) = 36), because the dB-to-Y mapping in DrawCurve
        /// and GetPointRectangles and the mouse drag all scale by it.
        /// </summary>
        private const float GAIN_MINIMUM = -24.0f;
        private const float GAIN_MAXIMUM = 12.0f;
        private const float GAIN_RANGE = 36.0f;

        /// <summary>
        /// Frequency limits in Hz for the slider and the arrow-key clamp. For drawing, the upper
        /// end is further limited to half the sample rate.
        /// </summary>
        private const float FREQUENCY_MINIMUM = 20.0f;
        private const float FREQUENCY_MAXIMUM = 20000.0f;

        /// <summary>
        /// Range of the Q slider.
        /// </summary>
        private const float Q_MINIMUM = 0.1f;
        private const float Q_MAXIMUM = 10f;


        /// <summary>
        /// Pixels reserved left of the curve area for the gain labels and below it for the
        /// frequency labels. SetupCurvePanel subtracts both from the panel.
        /// </summary>
        private const int WIDTH_OF_GAIN_SCALE = 43;
        private const int HEIGHT_OF_FREQUENCY_SCALE = 20;

        /// <summary>
        /// Size of each band marker bitmap, and the pixel inside it where the dot sits.
        /// GetPointRectangles subtracts POINT_OF_DOT_CENTER so that this pixel, not the image
        /// corner, lands on the band's frequency and gain.
        /// </summary>
        private Size SIZE_OF_POINT_IMAGE = new Size(19, 31);
        private Point POINT_OF_DOT_CENTER = new Point(9, 22);
        /// <summary>
        /// Grid colors: the light one is used for highlighted frequency lines, and the dark one for
        /// the gain line and for the top and bottom frame lines.
        /// </summary>
        private static readonly Color COLOR_OF_GRID_LINE_LIGHT = Color.FromArgb(112, 112, 112);
        private static readonly Color COLOR_OF_GRID_LINE_DARK = Color.FromArgb(71, 71, 71);
        /// <summary>
        /// Gain labels, listed top to bottom. CreateVerticalScaleImage spaces them evenly, which
        /// matches the dB scale because the 12 dB steps divide the 36 dB range into thirds.
        /// </summary>
        private static readonly string[] VERTICAL_SCALES = new string[] { "12 dB", "0 dB", "-12 dB", "-24 dB" };
        /// <summary>
        /// Default frequency labels, followed by the subset that gets a grid line, used for any
        /// sample rate other than the three below. Each text must end in " Hz" and parse as a
        /// number, and texts must be unique because they become dictionary keys.
        /// </summary>
        private static readonly string[] HORIZONTAL_SCALES = new string[] { "20 Hz", "50 Hz", "100 Hz", "200 Hz", "500 Hz", "1000 Hz", "2000 Hz", "5000 Hz", "10000 Hz", "20000 Hz" };
        private static readonly string[] HORIZONTAL_SCALES_HIGHLIGHTS = new string[] { "20 Hz", "100 Hz", "1000 Hz", "10000 Hz", "20000 Hz" };

        /// <summary>
        /// Label sets for sample rates of 32000, 22050 and 16000 Hz. Each set ends at half the
        /// rate, which is the top of the drawable range there, and each highlight array must hold
        /// only texts from its matching full array.
        /// </summary>
        private static readonly string[] HORIZONTAL_SCALE_CASE_32000 = new string[] { "20 Hz", "55 Hz", "110 Hz", "215 Hz", "515 Hz", "980 Hz", "1900 Hz", "4400 Hz", "8450 Hz", "16000 Hz" };
        private static readonly string[] HORIZONTAL_SCALE_HIGHLIGHTS_CASE_32000 = new string[] { "20 Hz", "110 Hz", "980 Hz", "8450 Hz", "16000 Hz" };

        private static readonly string[] HORIZONTAL_SCALE_CASE_22050 = new string[] { "20 Hz", "65 Hz", "125 Hz", "240 Hz", "535 Hz", "950 Hz", "1700 Hz", "3600 Hz", "6325 Hz", "11025 Hz" };
        private static readonly string[] HORIZONTAL_SCALE_HIGHLIGHTS_CASE_22050 = new string[] { "20 Hz", "125 Hz", "950 Hz", "6325 Hz", "11025 Hz" };

        private static readonly string[] HORIZONTAL_SCALE_CASE_16000 = new string[] { "20 Hz", "70 Hz", "140 Hz", "260 Hz", "550 Hz", "920 Hz", "1550 Hz", "3000 Hz", "4920 Hz", "8000 Hz" };
        private static readonly string[] HORIZONTAL_SCALE_HIGHLIGHTS_CASE_16000 = new string[] { "20 Hz", "140 Hz", "920 Hz", "4920 Hz", "8000 Hz" };

        /// <summary>
        /// Parameter being edited. Its Value is cast to EQ5Bands on each use, and most methods do
        /// nothing when the cast fails.
        /// </summary>
        private VelteNex.Data.EQCurveParameter m_parameter;

        /// <summary>
        /// Per-band values captured by the slider ValueChanged handlers, indexed by band and sized
        /// in the constructor from the band count. GetPointRectangles reads the frequency array to
        /// place markers.
        /// </summary>
        private float[] m_frequencySliderInnerValues;
        private float[] m_gainSliderInnerValues;

        /// <summary>
        /// Plot rectangle, in panel coordinates, that holds the curve, grid and markers; it is
        /// computed once in SetupCurvePanel.
        /// </summary>
        private Rectangle m_actualCurveArea = Rectangle.Empty;

        /// <summary>
        /// Index of the band being edited. It is -1 until the constructor selects a band, and the
        /// slider handlers ignore changes while it is -1.
        /// </summary>
        private int m_idxEditTarget = -1;

        /// <summary>
        /// Prerendered label strips, pasted over the panel edges on each paint.
        /// </summary>
        private Bitmap m_imgVerticalScale = null;
        private Bitmap m_imgHorizontalScale = null;
        /// <summary>
        /// Maps each frequency label text to its horizontal position as a fraction of the curve
        /// area width. It is filled in CreateHorizontalScaleImage and reused by DrawGrid.
        /// </summary>
        private Dictionary<string, float> m_dicHorizontalScalePositions;

        /// <summary>
        /// Marker bitmaps tinted with m_curveColor, one normal and one selected for each band;
        /// disabled bands use resource images instead.
        /// </summary>
        private Bitmap m_imgEnabledPoint1Selected = null;
        private Bitmap m_imgEnabledPoint1Normal = null;
        private Bitmap m_imgEnabledPoint2Selected = null;
        private Bitmap m_imgEnabledPoint2Normal = null;
        private Bitmap m_imgEnabledPoint3Selected = null;
        private Bitmap m_imgEnabledPoint3Normal = null;
        private Bitmap m_imgEnabledPoint4Selected = null;
        private Bitmap m_imgEnabledPoint4Normal = null;
        private Bitmap m_imgEnabledPoint5Selected = null;
        private Bitmap m_imgEnabledPoint5Normal = null;

        /// <summary>
        /// Tinted band-number bitmaps, shown in m_picNumber while the band is enabled.
        /// </summary>
        private Bitmap m_imgNumber1 = null;
        private Bitmap m_imgNumber2 = null;
        private Bitmap m_imgNumber3 = null;
        private Bitmap m_imgNumber4 = null;
        private Bitmap m_imgNumber5 = null;

        /// <summary>
        /// Tinted check box bitmaps for an enabled band, one normal and one for when the mouse is
        /// over it.
        /// </summary>
        private Bitmap m_imgChkEnabledNormal = null;
        private Bitmap m_imgChkEnabledHot = null;

        /// <summary>
        /// Tint for the curve, its fill and all enabled-state bitmaps. The bitmaps are tinted once
        /// in the constructor, so changing this field later affects the curve and fill but not
        /// those images.
        /// </summary>
        private Color m_curveColor = Color.Red;

        /// <summary>
        /// Set while a curve preset is being applied band by band, so that visiting each band does
        /// not repaint the curve and check box panels every time.
        /// </summary>
        private bool m_bSkipCurvePanelAndCheckBoxPanelDrawing = false;

        private System.ComponentModel.IContainer components;
        private AltoDoubleBufferedPanel m_pnlCurve;
        private AltoDoubleBufferedPanel m_pnlCheckBox;
        private System.Windows.Forms.PictureBox m_picNumber;
        private AltoVelteNexSliderPanel m_sliderFrequency;
        private AltoVelteNexSliderPanel m_sliderGain;
        private AltoVelteNexSliderPanel m_sliderQ;
        private AltoComboBox2 m_cmbFilter;
        private System.Windows.Forms.PictureBox m_picFilter;
        private AltoButton m_btnClose;
        private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;

        /// <summary>
        /// Call order matters here. InitializeComponent creates the controls that every Setup and
        /// Create call reads. SetupCurvePanel fixes m_actualCurveArea before the scale images are
        /// sized from it. The tinted images depend on m_curveColor.
        /// </summary>
        public VelteNexEq5BandsEditForm(VelteNex.Data.EQCurveParameter parameter)
        {
            // Every step that follows reads controls that this call creates.
            InitializeComponent();
            BackColor = VelteNexToolForm.COLOR_BACKGROUND;

            m_parameter = parameter;

            SetupCurvePanel();
            SetupCheckBoxPanel();
            SetupSliders();
            SetupFilterComboBox();
            SetupContextMenuStrip();
            CreateVerticalScaleImage();
            CreateHorizontalScaleImage();
            CreateNumberPointImages();
            CreateNumberImages();
            CreateEnabledCheckBoxImages();

            // When Value is not EQ5Bands, the per-band arrays stay null and only the final
            // selection below runs.
            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                // The arrays must exist before ChangeEditTargetIndex runs, because the gain
                // handler writes into its array without a null check.
                m_frequencySliderInnerValues = new float[eq5b.Filters.Count];
                m_gainSliderInnerValues = new float[eq5b.Filters.Count];

                // Each visit sets the sliders, combo box and enable states to that band's values;
                // the per-band arrays are written only from the slider handlers.
                for (int i = 0; i < eq5b.Filters.Count; i++)
                {
                    ChangeEditTargetIndex(i);
                }
            }

            // Leaves band 0 as the edit target.
            ChangeEditTargetIndex(0);
        }

        /// <summary>
        /// Disposes only the bitmaps this form created; the resource images it shows for disabled
        /// states are not disposed here.
        /// </summary>
        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            DisposeImage(ref m_imgHorizontalScale);
            DisposeImage(ref m_imgVerticalScale);
            DisposeImage(ref m_imgEnabledPoint1Normal);
            DisposeImage(ref m_imgEnabledPoint1Selected);
            DisposeImage(ref m_imgEnabledPoint2Normal);
            DisposeImage(ref m_imgEnabledPoint2Selected);
            DisposeImage(ref m_imgEnabledPoint3Normal);
            DisposeImage(ref m_imgEnabledPoint3Selected);
            DisposeImage(ref m_imgEnabledPoint4Normal);
            DisposeImage(ref m_imgEnabledPoint4Selected);
            DisposeImage(ref m_imgEnabledPoint5Normal);
            DisposeImage(ref m_imgEnabledPoint5Selected);
            DisposeImage(ref m_imgNumber1);
            DisposeImage(ref m_imgNumber2);
            DisposeImage(ref m_imgNumber3);
            DisposeImage(ref m_imgNumber4);
            DisposeImage(ref m_imgNumber5);
            DisposeImage(ref m_imgChkEnabledHot);
            DisposeImage(ref m_imgChkEnabledNormal);
            base.OnFormClosed(e);
        }

        // 枠線が見づらいので、 m_pnlCheckBox も含めた枠線を描画する.
        protected override void OnPaint(PaintEventArgs e)
        {
            // The panel is at (9, 325) and m_picNumber ends at (42, 347), so the dotted rectangle
            // starts at (8, 324) with width 34 and height 23. That is one pixel around both
            // controls, drawn on the form behind them. m_pnlCheckBox_EventForRefresh invalidates
            // the form so the rectangle follows focus changes.
            if (m_pnlCheckBox.Focused)
            {
                using (Pen pen = new Pen(Color.White, 1f))
                {
                    pen.DashStyle = DashStyle.Dot;
                    int left = m_pnlCheckBox.Left - 1;
                    int top = m_pnlCheckBox.Top - 1;
                    int width = m_picNumber.Right - left;
                    int height = m_picNumber.Bottom - top;

                    e.Graphics.DrawRectangle(pen, left, top, width, height);
                }
            }

            base.OnPaint(e);
        }

        /// <summary>
        /// Hooks up the curve panel and computes the plot rectangle. With the designer size of 669
        /// x 292: X = 9 + 43 = 52, Width = 669 - 18 - 63 = 588, Y = 22, and Height = 292 - 22 - 9 -
        /// 20 = 241. The area therefore spans x 52..640 and y 22..263.
        /// </summary>
        private void SetupCurvePanel()
        {
            m_pnlCurve.BackColor = VelteNexToolForm.COLOR_PIE_FILL;
            m_pnlCurve.BeSelectable();    // load 時点での focus 対策
            m_pnlCurve.TabStop = true;    // dialog 表示時の focus 対策
            m_pnlCurve.Paint += new PaintEventHandler(m_pnlCurve_Paint);
            m_pnlCurve.MouseMove += new MouseEventHandler(m_pnlCurve_MouseMove);
            m_pnlCurve.MouseDown += new MouseEventHandler(m_pnlCurve_MouseDown);
            m_pnlCurve.MouseUp += new MouseEventHandler(m_pnlCurve_MouseUp);
            m_pnlCurve.PreviewKeyDown += new PreviewKeyDownEventHandler(m_pnlCurve_PreviewKeyDown);

            // This first pass insets the area by the marker's dot offset on each side, so a marker
            // placed on an edge still fits inside the panel.
            m_actualCurveArea = new Rectangle();
            m_actualCurveArea.X = POINT_OF_DOT_CENTER.X;
            m_actualCurveArea.Width = m_pnlCurve.Width - POINT_OF_DOT_CENTER.X * 2;
            m_actualCurveArea.Y = POINT_OF_DOT_CENTER.Y;
            m_actualCurveArea.Height = m_pnlCurve.Height - (POINT_OF_DOT_CENTER.Y + (SIZE_OF_POINT_IMAGE.Height - POINT_OF_DOT_CENTER.Y));

            // Shifting X by 43 while shrinking Width by 63 clears the gain labels on the left and
            // pulls the right edge 20 pixels further in. The height also loses the strip that
            // holds the frequency labels.
            m_actualCurveArea.X += WIDTH_OF_GAIN_SCALE;
            m_actualCurveArea.Width -= 63;
            m_actualCurveArea.Height -= HEIGHT_OF_FREQUENCY_SCALE;
        }

        private void SetupCheckBoxPanel()
        {
            // m_pnlCheckBox は枠線が見づらいので、 border を使わず OnPaint でフォーカスを描画する.

            m_pnlCheckBox.Cursor = Cursors.Hand;
            // Hover and focus changes all go to one handler that repaints the panel and the form.
            // The number picture beside the panel reacts to clicks by moving to the next band.
            m_pnlCheckBox.BeSelectable();
            m_pnlCheckBox.Paint += new PaintEventHandler(m_pnlCheckBox_Paint);
            m_pnlCheckBox.Click += new EventHandler(m_pnlCheckBox_Click);
            m_pnlCheckBox.MouseEnter += new EventHandler(m_pnlCheckBox_EventForRefresh);
            m_pnlCheckBox.MouseLeave += new EventHandler(m_pnlCheckBox_EventForRefresh);
            m_pnlCheckBox.GotFocus += new EventHandler(m_pnlCheckBox_EventForRefresh);
            m_pnlCheckBox.LostFocus += new EventHandler(m_pnlCheckBox_EventForRefresh);
            m_pnlCheckBox.PreviewKeyDown += new PreviewKeyDownEventHandler(m_pnlCheckBox_PreviewKeyDown);
            m_picNumber.Click += new EventHandler(m_picNumber_Click);
        }

        /// <summary>
        /// Configures the three sliders, replacing the Linear scale and empty units set in
        /// InitializeComponent. Random range and modulation source changes are switched off for all
        /// three sliders.
        /// </summary>
        private void SetupSliders()
        {
            m_sliderFrequency.ValueScale = NumberParameter.Scale.Exp1000Center;
            m_sliderFrequency.DisplayingParameterName = "Freq.";
            m_sliderFrequency.Unit = "Hz";
            m_sliderFrequency.SetRealRange(FREQUENCY_MINIMUM, FREQUENCY_MAXIMUM);
            m_sliderFrequency.DisabledRandomRange();
            m_sliderFrequency.ProhibitChangeModulationSource();
            m_sliderFrequency.ValueChanged += new AltoVelteNexSliderPanel.AltoVelteNexSliderPanelValueChangeEventHandler(m_sliderFrequency_ValueChanged);

            m_sliderGain.ValueScale = NumberParameter.Scale.LogDB;
            m_sliderGain.DisplayingParameterName = "Gain";
            m_sliderGain.Unit = "dB";
            m_sliderGain.SetRealRange(GAIN_MINIMUM, GAIN_MAXIMUM);
            m_sliderGain.DisabledRandomRange();
            m_sliderGain.ProhibitChangeModulationSource();
            m_sliderGain.ValueChanged += new AltoVelteNexSliderPanel.AltoVelteNexSliderPanelValueChangeEventHandler(m_sliderGain_ValueChanged);

            m_sliderQ.ValueScale = NumberParameter.Scale.Exp1Center;
            m_sliderQ.DisplayingParameterName = "Q";
            m_sliderQ.SetRealRange(Q_MINIMUM, Q_MAXIMUM);
            m_sliderQ.DisabledRandomRange();
            m_sliderQ.ProhibitChangeModulationSource();
            m_sliderQ.ValueChanged += new AltoVelteNexSliderPanel.AltoVelteNexSliderPanelValueChangeEventHandler(m_sliderQ_ValueChanged);
        }

        /// <summary>
        /// The items are the FilterType enum names, so ChangeEditTargetIndex and
        /// m_cmbFilter_IndexChanged can map between the enum and the list by name.
        /// </summary>
        private void SetupFilterComboBox()
        {
            VelteNexToolForm.SetVelteNexColorsToComboBox(m_cmbFilter);

            List<string> list = new List<string>();
            foreach (string item in Enum.GetNames(typeof(MultiTypesEQFilter.FilterType)))
            {
                list.Add(item);
            }
            m_cmbFilter.Items.AddRange(list.ToArray());

            m_cmbFilter.IndexChanged += new AltoComboBox2.AltoComboBox2EventHandler(m_cmbFilter_IndexChanged);
            m_cmbFilter.EnabledChanged += new EventHandler(m_cmbFilter_EnabledChanged);
        }

        /// <summary>
        /// Adds one menu item per CurvePreset value and keeps the enum in Tag for cmsItem_Click.
        /// InitializeComponent attaches the strip to the curve panel, and the strip takes the
        /// panel's background color.
        /// </summary>
        private void SetupContextMenuStrip()
        {
            m_contextMenuStrip.ForeColor = this.ForeColor;
            m_contextMenuStrip.BackColor = m_pnlCurve.BackColor;
            m_contextMenuStrip.Renderer = new VelteNexToolStripRenderer();
            m_contextMenuStrip.ShowCheckMargin = false;
            m_contextMenuStrip.ShowImageMargin = false;
            m_contextMenuStrip.ShowItemToolTips = false;

            foreach (AbstractEQ.CurvePreset item in Enum.GetValues(typeof(AbstractEQ.CurvePreset)))
            {
                ToolStripMenuItem menu = new ToolStripMenuItem(item.GetFriendlyName());
                menu.Tag = item;
                menu.Click += new EventHandler(cmsItem_Click);
                m_contextMenuStrip.Items.Add(menu);
            }
        }

        /// <summary>
        /// Renders the gain labels into a bitmap as wide as the space left of the curve area and as
        /// tall as the panel. DrawGraphScale pastes it at (0, 0), covering anything drawn there.
        /// </summary>
        private void CreateVerticalScaleImage()
        {
            m_imgVerticalScale = new Bitmap(m_actualCurveArea.Left, m_pnlCurve.Height);

            using (Graphics g = Graphics.FromImage(m_imgVerticalScale))
            {
                g.Clear(m_pnlCurve.BackColor);

                // vertical
                for (int i = 0; i < VERTICAL_SCALES.Length; i++)
                {
                    // i runs from bottom to top: i = 0 puts Y at Bottom and i = 3 puts it at Top.
                    // With Height 241 and Top 22, i = 2 lands at 241/3 + 22 ≈ 102, which is where
                    // the 0 dB label goes, so the label index is reversed to match.
                    float gainY = 1.0f - (float)i / (VERTICAL_SCALES.Length - 1);
                    gainY *= m_actualCurveArea.Height;    // to actual coordinate
                    gainY += m_actualCurveArea.Top;    // display in a center of rect

                    string gain = VERTICAL_SCALES[VERTICAL_SCALES.Length - 1 - i];
                    Size szGain = TextRenderer.MeasureText(gain, this.Font);

                    // The label rectangle spans the full strip width and is shifted up by half the
                    // text height, so the text centers on the grid height.
                    Rectangle rc = new Rectangle(0, (int)gainY, m_actualCurveArea.Left, szGain.Height);
                    rc.Y -= szGain.Height / 2;

                    TextRenderer.DrawText(g, gain, this.Font, rc, Color.White, m_pnlCurve.BackColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        /// <summary>
        /// Computes where each frequency label sits, then renders the labels into a strip. The
        /// strip is as wide as the panel to the right of the curve area's left edge and as tall as
        /// the space below the area (617 x 29 with the designer size).
        /// </summary>
        private void CreateHorizontalScaleImage()
        {
            // create position dictionary

            m_dicHorizontalScalePositions = new Dictionary<string, float>();
            // Positions top out at the lower of 20000 Hz and half the sample rate. At 32000 Hz,
            // for example, the limit is 16000 Hz, which is the last label in that set.
            float maxFrequency = VelteNex.VelteNex.SampleRate / 2f;

            foreach (string scale in GetScaleTextArray())
            {
                // The number is parsed with the current culture, and the labels are plain
                // integers. The result serves as a fraction of the curve width here and in
                // DrawGrid, and Add throws if a label repeats.
                float frequencyX = (float)AudioUtils.ExpToIndex(float.Parse(scale.Replace(" Hz", String.Empty), System.Globalization.CultureInfo.CurrentCulture), FREQUENCY_MINIMUM, Math.Min(FREQUENCY_MAXIMUM, maxFrequency), 1000.0f);
                m_dicHorizontalScalePositions.Add(scale, frequencyX);
            }

            // create horizontal-scale image

            m_imgHorizontalScale = new Bitmap(m_pnlCurve.Width - m_actualCurveArea.Left, m_pnlCurve.Height - m_actualCurveArea.Bottom);

            using (Graphics g = Graphics.FromImage(m_imgHorizontalScale))
            {
                g.Clear(m_pnlCurve.BackColor);

                foreach (KeyValuePair<string, float> kv in m_dicHorizontalScalePositions)
                {
                    // The leftmost label gets no text.
                    if (kv.Key == "20 Hz")    // first scale
                    {
                        continue;
                    }

                    Size szFrequency = TextRenderer.MeasureText(kv.Key, this.Font);

                    Rectangle rc = new Rectangle(0, 0, szFrequency.Width, m_imgHorizontalScale.Height);
                    // X is relative to the strip, which DrawGraphScale places at the curve area's
                    // left edge minus one, so the text centers on the grid line at the same
                    // fraction.
                    rc.X = (int)(m_actualCurveArea.Width * kv.Value) - szFrequency.Width / 2;    // display in a center of rect

                    TextRenderer.DrawText(g, kv.Key, this.Font, rc, Color.White, m_pnlCurve.BackColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                }
            }
        }

        /// <summary>
        /// Builds a normal and a selected marker for each of the five bands from that band's base
        /// image.
        /// </summary>
        private void CreateNumberPointImages()
        {
            CreateNumberPointImageHelper(Properties.Resources.Alto_EQ5B_Point1_Enabled_Base, out m_imgEnabledPoint1Normal, out m_imgEnabledPoint1Selected);
            CreateNumberPointImageHelper(Properties.Resources.Alto_EQ5B_Point2_Enabled_Base, out m_imgEnabledPoint2Normal, out m_imgEnabledPoint2Selected);
            CreateNumberPointImageHelper(Properties.Resources.Alto_EQ5B_Point3_Enabled_Base, out m_imgEnabledPoint3Normal, out m_imgEnabledPoint3Selected);
            CreateNumberPointImageHelper(Properties.Resources.Alto_EQ5B_Point4_Enabled_Base, out m_imgEnabledPoint4Normal, out m_imgEnabledPoint4Selected);
            CreateNumberPointImageHelper(Properties.Resources.Alto_EQ5B_Point5_Enabled_Base, out m_imgEnabledPoint5Normal, out m_imgEnabledPoint5Selected);
        }

        private void CreateNumberImages()
        {
            CreateNumberImageHelper(Properties.Resources.Alto_EQ5B_1_Enabled, out m_imgNumber1);
            CreateNumberImageHelper(Properties.Resources.Alto_EQ5B_2_Enabled, out m_imgNumber2);
            CreateNumberImageHelper(Properties.Resources.Alto_EQ5B_3_Enabled, out m_imgNumber3);
            CreateNumberImageHelper(Properties.Resources.Alto_EQ5B_4_Enabled, out m_imgNumber4);
            CreateNumberImageHelper(Properties.Resources.Alto_EQ5B_5_Enabled, out m_imgNumber5);
        }

        /// <summary>
        /// Both variants share the tinted base and differ only in the overlay drawn on top of it.
        /// </summary>
        private void CreateEnabledCheckBoxImages()
        {
            m_imgChkEnabledHot = new Bitmap(Properties.Resources.Alto_EQ5B_CHK_Base_Dot.Width, Properties.Resources.Alto_EQ5B_CHK_Base_Dot.Height);
            using (Graphics g = Graphics.FromImage(m_imgChkEnabledHot))
            {
                DrawActualColorImage(g, Properties.Resources.Alto_EQ5B_CHK_Base_Dot);
                g.DrawImage(Properties.Resources.Alto_EQ5B_CHK_Transparent_Dot_Hot, 0, 0, m_imgChkEnabledHot.Width, m_imgChkEnabledHot.Height);
            }

            m_imgChkEnabledNormal = new Bitmap(Properties.Resources.Alto_EQ5B_CHK_Base_Dot.Width, Properties.Resources.Alto_EQ5B_CHK_Base_Dot.Height);
            using (Graphics g = Graphics.FromImage(m_imgChkEnabledNormal))
            {
                DrawActualColorImage(g, Properties.Resources.Alto_EQ5B_CHK_Base_Dot);
                g.DrawImage(Properties.Resources.Alto_EQ5B_CHK_Transparent_Dot_Normal, 0, 0, m_imgChkEnabledNormal.Width, m_imgChkEnabledNormal.Height);
            }
        }

        /// <summary>
        /// Draws one horizontal gain line, and one vertical line for each highlighted frequency
        /// label.
        /// </summary>
        private void DrawGrid(Graphics g)
        {
            // horizontal scale line (gain)
            for (int i = 0; i < VERTICAL_SCALES.Length; i++)
            {
                // Uses the same mapping as CreateVerticalScaleImage. Only i = 2 passes the check
                // below, so a single dark line is drawn, one third of the height below Top and
                // level with the 0 dB label.
                float gainY = 1.0f - (float)i / (VERTICAL_SCALES.Length - 1);
                gainY *= m_actualCurveArea.Height;    // to actual coordinate
                gainY += m_actualCurveArea.Top;    // display in a center of rect

                if (VERTICAL_SCALES[i] == VERTICAL_SCALES[2])    // "-12dB" == dark
                {
                    using (Pen gridLinePen = new Pen(COLOR_OF_GRID_LINE_DARK, 1.0f))
                    {
                        g.DrawLine(gridLinePen, (float)m_actualCurveArea.Left, gainY, (float)m_actualCurveArea.Right, gainY);
                    }
                    continue;
                }
            }

            // vertical scale line (frequency)
            using (Pen pen = new Pen(COLOR_OF_GRID_LINE_DARK, 1.0f))
            {

                string[] scalesHighlights = GetScaleHighlightTextArray();

                // Only labels in the highlight array get past the first check, so these lines come
                // out in the light color; the pen's initial dark color is replaced before each
                // line.
                foreach (KeyValuePair<string, float> kv in m_dicHorizontalScalePositions)
                {

                    if (!scalesHighlights.Contains(kv.Key))
                    {
                        continue;
                    }

                    // Scales the fraction from the dictionary to the area width; for example, 0.5
                    // with Width 588 and Left 52 gives x = 346.
                    float frequencyX = m_actualCurveArea.Width * kv.Value + (float)m_actualCurveArea.Left;

                    if (scalesHighlights.Contains(kv.Key))    // bright line
                    {
                        pen.Color = COLOR_OF_GRID_LINE_LIGHT;
                    }
                    else
                    {
                        pen.Color = COLOR_OF_GRID_LINE_DARK;
                    }

                    g.DrawLine(pen, frequencyX, (float)m_actualCurveArea.Top, frequencyX, (float)m_actualCurveArea.Bottom);
                }
            }
        }

        /// <summary>
        /// Asks EQCurveUtils for the combined response of the filters at the current sample rate,
        /// in dB, with the area width as the point count. The result is drawn as a translucent
        /// filled area under a 2 px line, with points one pixel apart.
        /// </summary>
        private void DrawCurve(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.HighQuality;

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {

                EQCurveData curveData = EQCurveUtils.BiquadsToFrequencyResponse(eq5b.Filters, VelteNex.VelteNex.SampleRate, m_actualCurveArea.Width, EQCurveUtils.Unit.dB, GAIN_MAXIMUM, GAIN_MINIMUM);

                PointF[] points = new PointF[curveData.FrequencyResponse.Length];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i].X = i + (float)m_actualCurveArea.X;
                    // Converts dB to Y as Height * (1 - (dB + 24) / 36) + Top. With Height 241 and
                    // Top 22, 12 dB gives 22, 0 dB gives about 102 and -24 dB gives 263.
                    points[i].Y = m_actualCurveArea.Height * (1 - ((curveData.FrequencyResponse[i] + Math.Abs(GAIN_MINIMUM)) / GAIN_RANGE)) + m_actualCurveArea.Y;

                    // A NaN or infinite value is drawn at the bottom edge instead.
                    if (float.IsNaN(points[i].Y) || float.IsInfinity(points[i].Y))
                    {
                        points[i].Y = (float)m_actualCurveArea.Bottom;
                    }
                }

                using (SolidBrush brush = new SolidBrush(Color.FromArgb(32, m_curveColor)))
                {
                    // The polygon follows the curve and closes along the bottom edge, so the fill
                    // covers the area under the curve; alpha 32 keeps the grid visible through it.
                    List<PointF> tmp = new List<PointF>();
                    tmp.AddRange(points);
                    tmp.Add(new PointF(points.Last().X, (float)m_actualCurveArea.Bottom));
                    tmp.Add(new PointF(points.First().X, (float)m_actualCurveArea.Bottom));

                    g.FillPolygon(brush, tmp.ToArray());
                }

                using (Pen pen = new Pen(m_curveColor, 2.0f))
                {
                    g.DrawLines(pen, points);
                }
            }
        }

        /// <summary>
        /// Paints over the strip above the curve area, then pastes the two label images, hiding any
        /// part of the curve or fill that spills past the top, left or bottom. DrawPoints runs
        /// later, so markers stay visible.
        /// </summary>
        private void DrawGraphScale(Graphics g)
        {
            // vertical scale area
            using (SolidBrush brush = new SolidBrush(m_pnlCurve.BackColor))
            {
                g.FillRectangle(brush, m_actualCurveArea.Left - 1, 0, m_actualCurveArea.Width + 1, m_actualCurveArea.Top);
            }

            if (m_imgVerticalScale != null)
            {
                g.DrawImage(m_imgVerticalScale, 0, 0, m_imgVerticalScale.Width, m_imgVerticalScale.Height);
            }


            // horizontal scale area
            if (m_imgHorizontalScale != null)
            {
                g.DrawImage(m_imgHorizontalScale, m_actualCurveArea.Left - 1, m_actualCurveArea.Bottom, m_imgHorizontalScale.Width, m_imgHorizontalScale.Height);
            }
        }

        private void DrawGraphFrame(Graphics g)
        {
            // Draws only the top and bottom lines of the area, leaving the sides open. Smoothing
            // is reset here because DrawCurve left it at HighQuality.
            g.SmoothingMode = SmoothingMode.Default;

            using (Pen pen = new Pen(COLOR_OF_GRID_LINE_DARK, 1.0f))
            {
                g.DrawLine(pen, m_actualCurveArea.Left, m_actualCurveArea.Top, m_actualCurveArea.Right, m_actualCurveArea.Top);
                g.DrawLine(pen, m_actualCurveArea.Left, m_actualCurveArea.Bottom, m_actualCurveArea.Right, m_actualCurveArea.Bottom);
            }
        }

        /// <summary>
        /// Looks up the marker position and image for each band, and skips a null image, as
        /// returned for an index above 4.
        /// </summary>
        private void DrawPoints(Graphics g)
        {
            RectangleF[] rectangles = GetPointRectangles();
            if (rectangles != null)
            {
                for (int i = 0; i < rectangles.Length; i++)
                {
                    Image image = GetPointImage(i);
                    if (image != null)
                    {
                        g.DrawImage(image, rectangles[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Draws a one-pixel black border around the whole panel; it is drawn last.
        /// </summary>
        private void DrawFrame(Graphics g)
        {
            g.SmoothingMode = SmoothingMode.Default;

            g.DrawRectangle(Pens.Black, new Rectangle(0, 0, m_pnlCurve.Width - 1, m_pnlCurve.Height - 1));
        }

        /// <summary>
        /// The selected variant starts as a copy of the tinted normal image and adds the selection
        /// circle on top, so both variants share the same tint.
        /// </summary>
        private void CreateNumberPointImageHelper(Image imgBase, out Bitmap imgNormal, out Bitmap imgSelected)
        {
            imgNormal = new Bitmap(imgBase.Width, imgBase.Height);
            using (Graphics g = Graphics.FromImage(imgNormal))
            {
                DrawActualColorImage(g, imgBase);
            }
            imgSelected = new Bitmap(imgNormal);
            using (Graphics g = Graphics.FromImage(imgSelected))
            {
                g.DrawImage(Properties.Resources.Alto_EQ5B_Selected_Transparent_Circle, 0, 0, imgBase.Width, imgBase.Height);
            }

        }

        /// <summary>
        /// The diagonal color matrix scales each channel by the curve color's share and keeps
        /// alpha. With the default red (255, 0, 0), a white pixel becomes pure red and a gray one
        /// dark red, while green and blue are dropped.
        /// </summary>
        private void DrawActualColorImage(Graphics g, Image imgBase)
        {
            System.Drawing.Imaging.ColorMatrix colorMatrix = new System.Drawing.Imaging.ColorMatrix();
            colorMatrix.Matrix00 = m_curveColor.R / 255f;
            colorMatrix.Matrix11 = m_curveColor.G / 255f;
            colorMatrix.Matrix22 = m_curveColor.B / 255f;
            colorMatrix.Matrix33 = 1;
            colorMatrix.Matrix44 = 1;
            using (System.Drawing.Imaging.ImageAttributes attributes = new System.Drawing.Imaging.ImageAttributes())
            {
                attributes.SetColorMatrix(colorMatrix);
                g.DrawImage(imgBase, new Rectangle(0, 0, imgBase.Width, imgBase.Height), 0, 0, imgBase.Width, imgBase.Height, GraphicsUnit.Pixel, attributes);
            }
        }

        private void CreateNumberImageHelper(Image imgBase, out Bitmap imgNumber)
        {
            imgNumber = new Bitmap(imgBase.Width, imgBase.Height);
            using (Graphics g = Graphics.FromImage(imgNumber))
            {
                DrawActualColorImage(g, imgBase);
            }
        }

        /// <summary>
        /// Makes a band the edit target and loads it into the controls. m_idxEditTarget is assigned
        /// first because setting the sliders and combo box can reach the ValueChanged and
        /// IndexChanged handlers, and they write to whichever band that field names.
        /// </summary>
        private void ChangeEditTargetIndex(int index)
        {
            this.m_idxEditTarget = index;

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                // These five enable lines mirror the ones in m_pnlCheckBox_Click and must stay in
                // step with them.
                m_sliderFrequency.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_sliderGain.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_sliderQ.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_cmbFilter.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_picFilter.Enabled = eq5b.Filters[m_idxEditTarget].Enable;

                m_sliderFrequency.SetRealValue(eq5b.GetFrequency(index));
                m_sliderGain.SetRealValue(eq5b.GetGain(index));
                m_sliderQ.SetRealValue(eq5b.GetQ(index));
                // Finds the band's filter type in the list by its enum name; a name not in the
                // list gives -1.
                m_cmbFilter.SelectedIndex = m_cmbFilter.Items.IndexOf(Enum.GetName(typeof(MultiTypesEQFilter.FilterType), eq5b.GetFilterType(index)));

                // Skipped while a curve preset is being applied, so that only the final call
                // repaints.
                if (m_bSkipCurvePanelAndCheckBoxPanelDrawing == false)
                {
                    m_pnlCurve.Refresh();
                    m_pnlCheckBox.Refresh();
                }

                // Sets m_picNumber to this band's number image.
                GetNumberImage(m_idxEditTarget);
            }
        }

        /// <summary>
        /// Shows the tinted number for an enabled band or the disabled resource image otherwise; an
        /// index outside 0..4 leaves the current image unchanged.
        /// </summary>
        private void GetNumberImage(int index)
        {
            bool enabled = GetPointEnabledFlag(index);

            switch (index)
            {
                case 0:
                    m_picNumber.Image = (enabled) ? m_imgNumber1 : Properties.Resources.Alto_EQ5B_1_Disabled;
                    break;

                case 1:
                    m_picNumber.Image = (enabled) ? m_imgNumber2 : Properties.Resources.Alto_EQ5B_2_Disabled;
                    break;

                case 2:
                    m_picNumber.Image = (enabled) ? m_imgNumber3 : Properties.Resources.Alto_EQ5B_3_Disabled;
                    break;

                case 3:
                    m_picNumber.Image = (enabled) ? m_imgNumber4 : Properties.Resources.Alto_EQ5B_4_Disabled;
                    break;

                case 4:
                    m_picNumber.Image = (enabled) ? m_imgNumber5 : Properties.Resources.Alto_EQ5B_5_Disabled;
                    break;
            }
        }

        /// <summary>
        /// Returns false when the parameter is not EQ5Bands, and otherwise the band's Enable flag.
        /// </summary>
        private bool GetPointEnabledFlag(int index)
        {
            bool enabled = false;

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                enabled = eq5b.Filters[index].Enable;
            }

            return enabled;
        }

        /// <summary>
        /// Nulls the field after disposing it, so the null checks in DrawGraphScale skip it and a
        /// second call does nothing.
        /// </summary>
        private void DisposeImage(ref Bitmap img)
        {
            if (img != null)
            {
                img.Dispose();
                img = null;
            }
        }

        /// <summary>
        /// Returns one marker rectangle per band in panel coordinates, or null when the parameter
        /// is not EQ5Bands. X comes from the value stored by the frequency handler, and Y from the
        /// band's gain.
        /// </summary>
        private RectangleF[] GetPointRectangles()
        {
            RectangleF[] rectangles = null;

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                rectangles = new RectangleF[eq5b.Filters.Count];

                var maxFreq = Math.Min(VelteNex.VelteNex.SampleRate / 2f, FREQUENCY_MAXIMUM);

                for (int i = 0; i < eq5b.Filters.Count; i++)
                {

                    // A band above the drawable limit keeps the default empty rectangle, which the
                    // mouse hit tests never contain.
                    if (m_frequencySliderInnerValues[i] > maxFreq)
                    {
                        continue;
                    }

                    // Worked case: a fraction of 0.5 with Width 588 and Left 52 gives x 346, and 0
                    // dB gives y about 102. Subtracting the dot offset (9, 22) puts the corner of
                    // the 19 x 31 image at about (337, 80).
                    float centerX = (float)AudioUtils.ExpToIndex(m_frequencySliderInnerValues[i], FREQUENCY_MINIMUM, maxFreq, 1000.0f);
                    centerX *= m_actualCurveArea.Width;    // to actual coordinate

                    float centerY = m_actualCurveArea.Height * (1 - ((eq5b.GetGain(i) + Math.Abs(GAIN_MINIMUM)) / GAIN_RANGE));

                    centerX += m_actualCurveArea.X;
                    centerY += m_actualCurveArea.Y;

                    centerX -= POINT_OF_DOT_CENTER.X;
                    centerY -= POINT_OF_DOT_CENTER.Y;

                    rectangles[i] = new RectangleF(centerX, centerY, SIZE_OF_POINT_IMAGE.Width, SIZE_OF_POINT_IMAGE.Height);
                }
            }

            return rectangles;
        }

        /// <summary>
        /// Picks the marker image from the band, whether it is selected and whether it is enabled.
        /// Enabled bands use the tinted bitmaps and disabled ones use resource images, and an index
        /// outside 0..4 returns null.
        /// </summary>
        private Image GetPointImage(int index)
        {
            Image image = null;
            bool enabled = GetPointEnabledFlag(index);

            switch (index)
            {
                case 0:
                    if (m_idxEditTarget == index)
                    {
                        image = enabled ? m_imgEnabledPoint1Selected : Properties.Resources.Alto_EQ5B_Point1_Disabled_Selected;
                    }
                    else
                    {
                        image = enabled ? m_imgEnabledPoint1Normal : Properties.Resources.Alto_EQ5B_Point1_Disabled_Normal;
                    }
                    break;
                case 1:
                    if (m_idxEditTarget == index)
                    {
                        image = enabled ? m_imgEnabledPoint2Selected : Properties.Resources.Alto_EQ5B_Point2_Disabled_Selected;
                    }
                    else
                    {
                        image = enabled ? m_imgEnabledPoint2Normal : Properties.Resources.Alto_EQ5B_Point2_Disabled_Normal;
                    }
                    break;
                case 2:
                    if (m_idxEditTarget == index)
                    {
                        image = enabled ? m_imgEnabledPoint3Selected : Properties.Resources.Alto_EQ5B_Point3_Disabled_Selected;
                    }
                    else
                    {
                        image = enabled ? m_imgEnabledPoint3Normal : Properties.Resources.Alto_EQ5B_Point3_Disabled_Normal;
                    }
                    break;
                case 3:
                    if (m_idxEditTarget == index)
                    {
                        image = enabled ? m_imgEnabledPoint4Selected : Properties.Resources.Alto_EQ5B_Point4_Disabled_Selected;
                    }
                    else
                    {
                        image = enabled ? m_imgEnabledPoint4Normal : Properties.Resources.Alto_EQ5B_Point4_Disabled_Normal;
                    }
                    break;
                case 4:
                    if (m_idxEditTarget == index)
                    {
                        image = enabled ? m_imgEnabledPoint5Selected : Properties.Resources.Alto_EQ5B_Point5_Disabled_Selected;
                    }
                    else
                    {
                        image = enabled ? m_imgEnabledPoint5Normal : Properties.Resources.Alto_EQ5B_Point5_Disabled_Normal;
                    }
                    break;
            }

            return image;
        }

        /// <summary>
        /// Wraps from band 4 back to band 0; the count of five bands is fixed here and in the
        /// decrement below.
        /// </summary>
        private void IncrementEditTargetIndex()
        {
            if (m_idxEditTarget == 4)
            {
                m_idxEditTarget = 0;
            }
            else
            {
                m_idxEditTarget++;
            }

            ChangeEditTargetIndex(m_idxEditTarget);
        }

        private void DecrementEditTargetIndex()
        {
            if (m_idxEditTarget == 0)
            {
                m_idxEditTarget = 4;
            }
            else
            {
                m_idxEditTarget--;
            }

            ChangeEditTargetIndex(m_idxEditTarget);
        }

        /// <summary>
        /// Compares the sample rate for exact equality; any rate other than 16000, 22050 or 32000
        /// Hz uses the 20 Hz to 20000 Hz labels.
        /// </summary>
        private string[] GetScaleTextArray()
        {

            if (VelteNex.VelteNex.SampleRate == 16000.0f)
            {
                return HORIZONTAL_SCALE_CASE_16000;
            }
            else if (VelteNex.VelteNex.SampleRate == 22050.0f)
            {
                return HORIZONTAL_SCALE_CASE_22050;
            }
            else if (VelteNex.VelteNex.SampleRate == 32000.0f)
            {
                return HORIZONTAL_SCALE_CASE_32000;
            }
            else
            {
                return HORIZONTAL_SCALES;
            }
        }

        /// <summary>
        /// Must choose the same rate case as GetScaleTextArray, since DrawGrid looks these texts up
        /// among the keys built from that array.
        /// </summary>
        private string[] GetScaleHighlightTextArray()
        {
            if (VelteNex.VelteNex.SampleRate == 16000.0f)
            {
                return HORIZONTAL_SCALE_HIGHLIGHTS_CASE_16000;
            }
            else if (VelteNex.VelteNex.SampleRate == 22050.0f)
            {
                return HORIZONTAL_SCALE_HIGHLIGHTS_CASE_22050;
            }
            else if (VelteNex.VelteNex.SampleRate == 32000.0f)
            {
                return HORIZONTAL_SCALE_HIGHLIGHTS_CASE_32000;
            }
            else
            {
                return HORIZONTAL_SCALES_HIGHLIGHTS;
            }
        }

        /// <summary>
        /// The call order sets the layering: the grid goes under the curve, and the labels mask
        /// curve overflow. The frame lines come next, the markers on top, and the outer border
        /// last.
        /// </summary>
        private void m_pnlCurve_Paint(object sender, PaintEventArgs e)
        {
            DrawGrid(e.Graphics);
            DrawCurve(e.Graphics);
            DrawGraphScale(e.Graphics);
            DrawGraphFrame(e.Graphics);
            DrawPoints(e.Graphics);
            DrawFrame(e.Graphics);
        }

        /// <summary>
        /// The cursor doubles as the drag state. SizeAll means a marker is being dragged; only
        /// MouseDown on an enabled marker sets it, and MouseUp clears it.
        /// </summary>
        private void m_pnlCurve_MouseMove(object sender, MouseEventArgs e)
        {
            if (m_pnlCurve.Cursor.Equals(Cursors.SizeAll))
            {
                // x is held only at the left edge, while y is held inside the area. The X fraction
                // goes straight into the frequency slider's InnerValue, and Y maps back to dB:
                // with Height 241, y = 80 gives (1 - 80/241) * 36 - 24 ≈ 0 dB.
                float x = Math.Max(m_actualCurveArea.Left, e.X) - m_actualCurveArea.Left;
                int y = Math.Min(m_actualCurveArea.Bottom, Math.Max(m_actualCurveArea.Top, e.Y)) - m_actualCurveArea.Top;

                m_sliderFrequency.InnerValue = x / m_actualCurveArea.Width;

                m_sliderGain.SetRealValue((1 - (float)y / m_actualCurveArea.Height) * GAIN_RANGE + GAIN_MINIMUM);

                m_sliderFrequency.SliderRefreshOrUpdateCachImage();
            }
            else
            {
                // When not dragging, shows the hand cursor while the pointer is over any marker;
                // MouseDown checks for that cursor before selecting.
                m_pnlCurve.Cursor = Cursors.Default;

                RectangleF[] rectangles = GetPointRectangles();
                if (rectangles != null)
                {
                    foreach (RectangleF r in rectangles)
                    {
                        if (r.Contains(e.Location))
                        {
                            m_pnlCurve.Cursor = Cursors.Hand;
                            break;
                        }
                    }
                }
            }
        }

        private void m_pnlCurve_MouseDown(object sender, MouseEventArgs e)
        {

            // Any click moves focus to the panel so the key handling below applies.
            m_pnlCurve.Focus();

            if (m_pnlCurve.Cursor.Equals(Cursors.Hand) && (e.Button == MouseButtons.Left))
            {

                RectangleF[] rectangles = GetPointRectangles();

                if (rectangles != null)
                {
                    // Selects every marker under the pointer in turn with no break, so where
                    // markers overlap the last band wins. A disabled band becomes the edit target
                    // but is not dragged.
                    for (int i = 0; i < rectangles.Length; i++)
                    {
                        if (rectangles[i].Contains(e.Location))
                        {
                            ChangeEditTargetIndex(i);

                            if (GetPointEnabledFlag(i))
                            {
                                m_pnlCurve.Cursor = Cursors.SizeAll;
                            }
                        }
                    }
                }
            }
        }

        private void m_pnlCurve_MouseUp(object sender, MouseEventArgs e)
        {
            m_pnlCurve.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Up and Down change the gain by 0.1 dB and Left and Right change the frequency by 1 Hz,
        /// clamped to the slider limits and only for an enabled band. PageUp moves to the next
        /// band, PageDown to the previous one, and Space toggles the band.
        /// </summary>
        private void m_pnlCurve_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                float gain = eq5b.GetGain(m_idxEditTarget);
                float frequency = eq5b.GetFrequency(m_idxEditTarget);

                // Marking the key as input keeps arrow and page keys on this panel instead of
                // moving focus; the default case resets this for unhandled keys.
                e.IsInputKey = true;
                switch (e.KeyCode)
                {

                    case Keys.Up:
                    case Keys.Down:

                        if (eq5b.Filters[m_idxEditTarget].Enable == false)
                        {
                            break;
                        }

                        gain += (e.KeyCode == Keys.Up) ? 0.1f : -(0.1f);
                        gain = Math.Min(GAIN_MAXIMUM, Math.Max(GAIN_MINIMUM, gain));

                        // The change goes through the slider, so its ValueChanged handler updates
                        // the band and repaints the curve.
                        m_sliderGain.SetRealValue(gain);
                        break;

                    case Keys.Left:
                    case Keys.Right:

                        if (eq5b.Filters[m_idxEditTarget].Enable == false)
                        {
                            break;
                        }

                        frequency += (e.KeyCode == Keys.Right) ? 1 : -1;
                        frequency = Math.Min(FREQUENCY_MAXIMUM, Math.Max(FREQUENCY_MINIMUM, frequency));

                        m_sliderFrequency.SetRealValue(frequency);
                        break;

                    case Keys.PageUp:
                        IncrementEditTargetIndex();
                        break;

                    case Keys.PageDown:
                        DecrementEditTargetIndex();
                        break;

                    case Keys.Space:
                        m_pnlCheckBox.PerformClick();
                        break;

                    default:
                        e.IsInputKey = false;
                        break;
                }
            }
        }

        /// <summary>
        /// Hover is tested against the current mouse position because enter, leave and focus events
        /// trigger this paint. Under the mouse, the hot image is shown for both enabled and
        /// disabled bands; otherwise the tinted normal image or the disabled normal image is used.
        /// </summary>
        private void m_pnlCheckBox_Paint(object sender, PaintEventArgs e)
        {
            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {

                bool enabled = eq5b.Filters[m_idxEditTarget].Enable;
                Bitmap image = m_imgChkEnabledNormal;
                if (m_pnlCheckBox.ClientRectangle.Contains(m_pnlCheckBox.PointToClient(Control.MousePosition)))
                {
                    image = enabled ? m_imgChkEnabledHot : Properties.Resources.Alto_EQ5B_CHK_Disabled_Hot;
                }
                else if (!enabled)
                {
                    image = Properties.Resources.Alto_EQ5B_CHK_Disabled_Normal;
                }

                e.Graphics.DrawImage(image, 0, 0, m_pnlCheckBox.Width, m_pnlCheckBox.Height);
            }
        }

        /// <summary>
        /// Toggles the current band's Enable flag, refreshes the check box and the curve, then
        /// enables or disables the editing controls to match.
        /// </summary>
        private void m_pnlCheckBox_Click(object sender, EventArgs e)
        {

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {

                VelteNex.VelteNex.IsModified = true;

                bool enabled = eq5b.Filters[m_idxEditTarget].Enable;
                eq5b.Filters[m_idxEditTarget].Enable = !enabled;

                m_pnlCheckBox.Focus();
                m_pnlCheckBox.Refresh();

                m_pnlCurve.Refresh();

                m_sliderFrequency.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_sliderGain.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_sliderQ.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_cmbFilter.Enabled = eq5b.Filters[m_idxEditTarget].Enable;
                m_picFilter.Enabled = eq5b.Filters[m_idxEditTarget].Enable;

                GetNumberImage(m_idxEditTarget);
            }
        }

        /// <summary>
        /// Also invalidates the form so that OnPaint adds or removes the dotted focus rectangle.
        /// </summary>
        private void m_pnlCheckBox_EventForRefresh(object sender, EventArgs e)
        {
            m_pnlCheckBox.Refresh();
            this.Invalidate(false);
        }

        /// <summary>
        /// On this panel, Up and PageUp move to the previous band and Down and PageDown to the
        /// next; on the curve panel, PageUp moves to the next band.
        /// </summary>
        private void m_pnlCheckBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            e.IsInputKey = true;

            switch (e.KeyCode)
            {

                case Keys.Space:
                    m_pnlCheckBox.PerformClick();
                    break;

                case Keys.PageUp:
                case Keys.Up:
                    DecrementEditTargetIndex();
                    break;

                case Keys.PageDown:
                case Keys.Down:
                    IncrementEditTargetIndex();
                    break;

                default:
                    e.IsInputKey = false;
                    break;
            }
        }

        /// <summary>
        /// Clicking the band number moves to the next band, wrapping after band 4.
        /// </summary>
        private void m_picNumber_Click(object sender, EventArgs e)
        {
            this.IncrementEditTargetIndex();
        }


        /// <summary>
        /// Writes the slider value into the edited band and records sender.GetValue() for that
        /// band, which GetPointRectangles then uses for the marker's X.
        /// </summary>
        private void m_sliderFrequency_ValueChanged(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax)
        {
            if (m_idxEditTarget == -1)
            {
                return;
            }

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                VelteNex.VelteNex.IsModified = true;

                eq5b.UpdateFrequency(m_idxEditTarget, value);
                if (m_frequencySliderInnerValues != null)
                {
                    float tmp = sender.GetValue();
                    m_frequencySliderInnerValues[m_idxEditTarget] = sender.GetValue();
                }

                if (m_bSkipCurvePanelAndCheckBoxPanelDrawing == false)
                {
                    m_pnlCurve.Refresh();
                }
            }
        }

        /// <summary>
        /// This writes m_gainSliderInnerValues with no null check, so the array must exist before
        /// any gain change arrives.
        /// </summary>
        private void m_sliderGain_ValueChanged(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax)
        {
            if (m_idxEditTarget == -1)
            {
                return;
            }

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                VelteNex.VelteNex.IsModified = true;

                eq5b.UpdateGain(m_idxEditTarget, value);
                m_gainSliderInnerValues[m_idxEditTarget] = sender.InnerValue;
                if (m_bSkipCurvePanelAndCheckBoxPanelDrawing == false)
                {
                    m_pnlCurve.Refresh();
                }
            }
        }

        /// <summary>
        /// Q has no per-band record in this form; the handler updates the band and repaints the
        /// curve.
        /// </summary>
        private void m_sliderQ_ValueChanged(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax)
        {
            if (m_idxEditTarget == -1)
            {
                return;
            }

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                VelteNex.VelteNex.IsModified = true;

                eq5b.UpdateQ(m_idxEditTarget, value);

                if (m_bSkipCurvePanelAndCheckBoxPanelDrawing == false)
                {
                    m_pnlCurve.Refresh();
                }
            }
        }

        /// <summary>
        /// Parses the selected text back to FilterType, so the text must be one of the names loaded
        /// in SetupFilterComboBox or Enum.Parse throws. The icon is swapped for the five known
        /// types, and the edited band is updated.
        /// </summary>
        private void m_cmbFilter_IndexChanged(AltoComboBox2 sender)
        {

            EQ5Bands eq5b = m_parameter.Value as EQ5Bands;
            if (eq5b != null)
            {
                VelteNex.VelteNex.IsModified = true;
                
                MultiTypesEQFilter.FilterType type = (MultiTypesEQFilter.FilterType)Enum.Parse(typeof(MultiTypesEQFilter.FilterType), m_cmbFilter.SelectedText);
                switch (type)
                {

                    case MultiTypesEQFilter.FilterType.Bell:
                        m_picFilter.Image = Properties.Resources.Alto_EQ5B_Filter_Bell;
                        break;

                    case MultiTypesEQFilter.FilterType.Highpass:
                        m_picFilter.Image = Properties.Resources.Alto_EQ5B_Filter_Highpass;
                        break;

                    case MultiTypesEQFilter.FilterType.HighShelf:
                        m_picFilter.Image = Properties.Resources.Alto_EQ5B_Filter_HighShelf;
                        break;

                    case MultiTypesEQFilter.FilterType.Lowpass:
                        m_picFilter.Image = Properties.Resources.Alto_EQ5B_Filter_Lowpass;
                        break;

                    case MultiTypesEQFilter.FilterType.LowShelf:
                        m_picFilter.Image = Properties.Resources.Alto_EQ5B_Filter_LowShelf;
                        break;
                }
                // Code changes the combo box selection only in ChangeEditTargetIndex, after
                // m_idxEditTarget has been set.
                eq5b.UpdateType(m_idxEditTarget, type);

                if (m_bSkipCurvePanelAndCheckBoxPanelDrawing == false)
                {
                    m_pnlCurve.Refresh();
                }
            }
        }

        /// <summary>
        /// Gray text marks the combo box as disabled for a disabled band.
        /// </summary>
        private void m_cmbFilter_EnabledChanged(object sender, EventArgs e)
        {
            m_cmbFilter.ForeColor = (m_cmbFilter.Enabled) ? Color.White : Color.Gray;
        }

        /// <summary>
        /// Applies the chosen preset through EqInstance, then revisits every band with repainting
        /// suppressed so the sliders and combo box pick up the new values. Finally it reselects the
        /// band that was being edited, which repaints once.
        /// </summary>
        private void cmsItem_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem menu = sender as ToolStripMenuItem;
            if (menu != null)
            {
                VelteNex.VelteNex.IsModified = true;

                m_parameter.EqInstance.UseCurvePreset((AbstractEQ.CurvePreset)menu.Tag);

                // Holds the band index to restore after the loop.
                int tag = m_idxEditTarget;
                m_bSkipCurvePanelAndCheckBoxPanelDrawing = true;

                for (int i = 0; i < m_parameter.EqInstance.Filters.Count; i++)
                {
                    ChangeEditTargetIndex(i);
                }

                // Cleared before the last call so that this call repaints both panels.
                m_bSkipCurvePanelAndCheckBoxPanelDrawing = false;
                ChangeEditTargetIndex(tag);
            }
        }

        /// <summary>
        /// Standard designer disposal of the component container, which owns the context menu
        /// strip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Designer layout. The curve panel's 669 x 292 size and the check box and number positions
        /// set here feed SetupCurvePanel's area math and OnPaint's focus rectangle. SetupSliders
        /// replaces the slider scales and units set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VelteNexEq5BandsEditForm));
            this.m_pnlCurve = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.m_pnlCheckBox = new Alto.Controls.AltoDoubleBufferedPanel();
            this.m_picNumber = new System.Windows.Forms.PictureBox();
            this.m_sliderFrequency = new Alto.Controls.AltoVelteNexSliderPanel();
            this.m_sliderGain = new Alto.Controls.AltoVelteNexSliderPanel();
            this.m_sliderQ = new Alto.Controls.AltoVelteNexSliderPanel();
            this.m_cmbFilter = new Alto.Controls.AltoComboBox2();
            this.m_picFilter = new System.Windows.Forms.PictureBox();
            this.m_btnClose = new Alto.Controls.AltoButton();
            ((System.ComponentModel.ISupportInitialize)(this.m_picNumber)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFilter)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlCurve
            // 
            this.m_pnlCurve.ContextMenuStrip = this.m_contextMenuStrip;
            this.m_pnlCurve.Location = new System.Drawing.Point(9, 9);
            this.m_pnlCurve.Name = "m_pnlCurve";
            this.m_pnlCurve.Size = new System.Drawing.Size(669, 292);
            this.m_pnlCurve.TabIndex = 0;
            // 
            // m_contextMenuStrip
            // 
            this.m_contextMenuStrip.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_contextMenuStrip.Name = "m_contextMenuStrip";
            this.m_contextMenuStrip.Size = new System.Drawing.Size(61, 4);
            // 
            // m_pnlCheckBox
            // 
            this.m_pnlCheckBox.Location = new System.Drawing.Point(9, 325);
            this.m_pnlCheckBox.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            this.m_pnlCheckBox.Name = "m_pnlCheckBox";
            this.m_pnlCheckBox.Size = new System.Drawing.Size(21, 22);
            this.m_pnlCheckBox.TabIndex = 1;
            // 
            // m_picNumber
            // 
            this.m_picNumber.Location = new System.Drawing.Point(30, 325);
            this.m_picNumber.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            this.m_picNumber.Name = "m_picNumber";
            this.m_picNumber.Size = new System.Drawing.Size(12, 22);
            this.m_picNumber.TabIndex = 11;
            this.m_picNumber.TabStop = false;
            // 
            // m_sliderFrequency
            // 
            this.m_sliderFrequency.AllowDrop = true;
            this.m_sliderFrequency.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_sliderFrequency.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.m_sliderFrequency.DisplayingParameterName = "Label1";
            this.m_sliderFrequency.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_sliderFrequency.ForeColor = System.Drawing.Color.White;
            this.m_sliderFrequency.IncrementalValueForRandom = 0.1F;
            this.m_sliderFrequency.InnerValue = 0F;
            this.m_sliderFrequency.IsInteger = false;
            this.m_sliderFrequency.LargeIncrementalValue = 0.5F;
            this.m_sliderFrequency.Location = new System.Drawing.Point(221, 307);
            this.m_sliderFrequency.MaximumRandomValue = 1F;
            this.m_sliderFrequency.MaximumSize = new System.Drawing.Size(1000, 40);
            this.m_sliderFrequency.MinimumSize = new System.Drawing.Size(150, 40);
            this.m_sliderFrequency.ModulationSource = VelteNex.Data.Parameter.Modulation.None;
            this.m_sliderFrequency.Name = "m_sliderFrequency";
            this.m_sliderFrequency.ParameterName = null;
            this.m_sliderFrequency.ParameterNameTextColor = System.Drawing.Color.White;
            this.m_sliderFrequency.RandomValue = 0F;
            this.m_sliderFrequency.Size = new System.Drawing.Size(150, 40);
            this.m_sliderFrequency.SmallIncrementalValue = 0.1F;
            this.m_sliderFrequency.TabIndex = 3;
            this.m_sliderFrequency.ThumbDisableImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderFrequency.ThumbImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderFrequency.ThumbRandomDisableImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderFrequency.Unit = "";
            this.m_sliderFrequency.ValueScale = VelteNex.Data.NumberParameter.Scale.Linear;
            // 
            // m_sliderGain
            // 
            this.m_sliderGain.AllowDrop = true;
            this.m_sliderGain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_sliderGain.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.m_sliderGain.DisplayingParameterName = "Label1";
            this.m_sliderGain.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_sliderGain.ForeColor = System.Drawing.Color.White;
            this.m_sliderGain.IncrementalValueForRandom = 0.1F;
            this.m_sliderGain.InnerValue = 0F;
            this.m_sliderGain.IsInteger = false;
            this.m_sliderGain.LargeIncrementalValue = 0.5F;
            this.m_sliderGain.Location = new System.Drawing.Point(48, 307);
            this.m_sliderGain.MaximumRandomValue = 1F;
            this.m_sliderGain.MaximumSize = new System.Drawing.Size(1000, 40);
            this.m_sliderGain.MinimumSize = new System.Drawing.Size(150, 40);
            this.m_sliderGain.ModulationSource = VelteNex.Data.Parameter.Modulation.None;
            this.m_sliderGain.Name = "m_sliderGain";
            this.m_sliderGain.ParameterName = null;
            this.m_sliderGain.ParameterNameTextColor = System.Drawing.Color.White;
            this.m_sliderGain.RandomValue = 0F;
            this.m_sliderGain.Size = new System.Drawing.Size(150, 40);
            this.m_sliderGain.SmallIncrementalValue = 0.1F;
            this.m_sliderGain.TabIndex = 2;
            this.m_sliderGain.ThumbDisableImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderGain.ThumbImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderGain.ThumbRandomDisableImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderGain.Unit = "";
            this.m_sliderGain.ValueScale = VelteNex.Data.NumberParameter.Scale.Linear;
            // 
            // m_sliderQ
            // 
            this.m_sliderQ.AllowDrop = true;
            this.m_sliderQ.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.m_sliderQ.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
            this.m_sliderQ.DisplayingParameterName = "Label1";
            this.m_sliderQ.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_sliderQ.ForeColor = System.Drawing.Color.White;
            this.m_sliderQ.IncrementalValueForRandom = 0.1F;
            this.m_sliderQ.InnerValue = 0F;
            this.m_sliderQ.IsInteger = false;
            this.m_sliderQ.LargeIncrementalValue = 0.5F;
            this.m_sliderQ.Location = new System.Drawing.Point(394, 307);
            this.m_sliderQ.MaximumRandomValue = 1F;
            this.m_sliderQ.MaximumSize = new System.Drawing.Size(1000, 40);
            this.m_sliderQ.MinimumSize = new System.Drawing.Size(150, 40);
            this.m_sliderQ.ModulationSource = VelteNex.Data.Parameter.Modulation.None;
            this.m_sliderQ.Name = "m_sliderQ";
            this.m_sliderQ.ParameterName = null;
            this.m_sliderQ.ParameterNameTextColor = System.Drawing.Color.White;
            this.m_sliderQ.RandomValue = 0F;
            this.m_sliderQ.Size = new System.Drawing.Size(150, 40);
            this.m_sliderQ.SmallIncrementalValue = 0.1F;
            this.m_sliderQ.TabIndex = 4;
            this.m_sliderQ.ThumbDisableImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderQ.ThumbImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderQ.ThumbRandomDisableImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            this.m_sliderQ.Unit = "";
            this.m_sliderQ.ValueScale = VelteNex.Data.NumberParameter.Scale.Linear;
            // 
            // m_cmbFilter
            // 
            this.m_cmbFilter.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
            this.m_cmbFilter.ButtonHot = ((System.Drawing.Image)(resources.GetObject("m_cmbFilter.ButtonHot")));
            this.m_cmbFilter.ButtonNormal = ((System.Drawing.Image)(resources.GetObject("m_cmbFilter.ButtonNormal")));
            this.m_cmbFilter.ButtonPressed = ((System.Drawing.Image)(resources.GetObject("m_cmbFilter.ButtonPressed")));
            this.m_cmbFilter.DropDownHeight = 100;
            this.m_cmbFilter.Font = new System.Drawing.Font("Calibri", 9F);
            this.m_cmbFilter.ForeColor = System.Drawing.Color.White;
            this.m_cmbFilter.ItemHotBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(72)))), ((int)(((byte)(86)))), ((int)(((byte)(103)))));
            this.m_cmbFilter.ItemHotForeColor = System.Drawing.Color.White;
            this.m_cmbFilter.ItemNormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(186)))), ((int)(((byte)(186)))), ((int)(((byte)(186)))));
            this.m_cmbFilter.Location = new System.Drawing.Point(550, 326);
            this.m_cmbFilter.Name = "m_cmbFilter";
            this.m_cmbFilter.PopUpBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            this.m_cmbFilter.ScrollBarArrowHotColor = System.Drawing.Color.FromArgb(((int)(((byte)(161)))), ((int)(((byte)(171)))), ((int)(((byte)(183)))));
            this.m_cmbFilter.ScrollBarArrowNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbFilter.ScrollBarArrowPressedColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(221)))), ((int)(((byte)(226)))));
            this.m_cmbFilter.ScrollBarMinimumThumbHight = 10;
            this.m_cmbFilter.ScrollBarThumbMovingColor = System.Drawing.Color.FromArgb(((int)(((byte)(150)))), ((int)(((byte)(160)))), ((int)(((byte)(172)))));
            this.m_cmbFilter.ScrollBarThumbNormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(113)))), ((int)(((byte)(123)))), ((int)(((byte)(135)))));
            this.m_cmbFilter.ScrollBarTrackColor = System.Drawing.Color.FromArgb(((int)(((byte)(58)))), ((int)(((byte)(73)))), ((int)(((byte)(90)))));
            this.m_cmbFilter.SelectedIndex = -1;
            this.m_cmbFilter.Size = new System.Drawing.Size(95, 21);
            this.m_cmbFilter.TabIndex = 5;
            this.m_cmbFilter.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.m_cmbFilter.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
            // 
            // m_picFilter
            // 
            this.m_picFilter.Location = new System.Drawing.Point(651, 326);
            this.m_picFilter.Name = "m_picFilter";
            this.m_picFilter.Size = new System.Drawing.Size(27, 21);
            this.m_picFilter.TabIndex = 16;
            this.m_picFilter.TabStop = false;
            // 
            // m_btnClose
            // 
            this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.VelteNex_Close;
            this.m_btnClose.Location = new System.Drawing.Point(605, 371);
            this.m_btnClose.Margin = new System.Windows.Forms.Padding(3, 21, 3, 3);
            this.m_btnClose.MaximumSize = new System.Drawing.Size(73, 22);
            this.m_btnClose.MinimumSize = new System.Drawing.Size(73, 22);
            this.m_btnClose.Name = "m_btnClose";
            this.m_btnClose.Size = new System.Drawing.Size(73, 22);
            this.m_btnClose.TabIndex = 6;
            this.m_btnClose.Text = "altoButton1";
            this.m_btnClose.UseVisualStyleBackColor = true;
            // 
            // VelteNexEq5BandsEditForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.CancelButton = this.m_btnClose;
            this.ClientSize = new System.Drawing.Size(687, 402);
            this.Controls.Add(this.m_btnClose);
            this.Controls.Add(this.m_picFilter);
            this.Controls.Add(this.m_cmbFilter);
            this.Controls.Add(this.m_sliderQ);
            this.Controls.Add(this.m_sliderGain);
            this.Controls.Add(this.m_sliderFrequency);
            this.Controls.Add(this.m_picNumber);
            this.Controls.Add(this.m_pnlCheckBox);
            this.Controls.Add(this.m_pnlCurve);
            this.DoubleBuffered = true;
            this.DrawBorder = false;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "VelteNexEq5BandsEditForm";
            this.Padding = new System.Windows.Forms.Padding(6);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "VelteNexEq5BandsEditForm";
            ((System.ComponentModel.ISupportInitialize)(this.m_picNumber)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_picFilter)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
