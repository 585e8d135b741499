/*
 * A WinForms slider that holds a value normalized to 0..1 and a random spread around it, drawn as
 * a band on both sides of the thumb. Horizontal left-drag sets the value. Dragging above or below
 * the control changes the spread. Keys step either one, and a double-click on the thumb opens a
 * dialog for a precise spread. Every change goes through the InnerValue or RandomValue setters,
 * which clamp the number, map it to display units with AudioUtils, raise the events and repaint.
 * While the control lacks focus, paints reuse a cached bitmap; while it has focus, each paint
 * draws live.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using VelteNex.Data;
using System.Drawing.Drawing2D;

namespace Alto.Controls
{
    public partial class AltoRandomRangeSlider : UserControl
    {
        /// <summary>
        /// 랜덤범위 설정 관련 UI
        /// </summary>
        #region Fields
        public  event AltoRandomRangeSliderValueChangeEventHandler      ValueChanged;
        /// <summary>
        /// Raised only from the RandomValue setter. It passes the display value and the spread's
        /// ends in display units, each end limited by the random range set with SetRandomRange.
        /// </summary>
        public  event AltoRandomRangeSliderValueChangeEventHandler      RandomRangeChanged;

        /// <summary>
        /// When the control is disabled and a handler is attached, the handler draws the thumb in
        /// place of ThumbDisableImage.
        /// </summary>
        public event AltoRandomRangeSliderExtraPaintngEventHandler      DisableThumbPaint;              // 어떤 image로 그려야 할지가 명확히 정의되어 있지 않아 event로 대체
        /// <summary>
        /// When the control is disabled and a handler is attached, the handler draws the filled
        /// value part of the track in place of the dark default brush.
        /// </summary>
        public event AltoRandomRangeSliderExtraPaintngEventHandler      DisableValueAreaPaint;          // 어떤 image로 그려야 할지가 명확히 정의되어 있지 않아 event로 대체

        /// <summary>
        /// Asked only when the detail dialog opens; a true answer switches the dialog's colors.
        /// </summary>
        public  event AltoRandomRangeSliderBooleanEventHanlder          IsVelteNex;

        #region Constants
        /// <summary>
        /// Starting thumb size; the constructor then replaces it with the size of the default thumb
        /// image.
        /// </summary>
        private const int                                               INITIAL_THUMB_WIDTH                 = 20;
        private const int                                               INITIAL_THUMB_HEIGHT                = 20;
        private const int                                               INITIAL_SLIDE_AREA_HEIGHT           = 6;
        /// <summary>
        /// Pixels of vertical drag outside the control per 1.0 of random value. With 150, dragging
        /// 75 px above the top edge adds 0.5 to the starting random value.
        /// </summary>
        private const float                                             RANDOM_VALUE_CHANGEABLE_AREA        = 150f;
        #endregion

        #region Members
        /// <summary>
        /// These brushes and pens are static, so every slider instance shares them. Setting
        /// ColorOfSlideArea or ColorOfValueArea on one slider recolors those brushes for all
        /// sliders.
        /// </summary>
        private static SolidBrush                                       m_s_slidableAreaColorBrush          = null;
        private static SolidBrush                                       m_s_valueAreaColorBrush             = null;
        private static SolidBrush                                       m_s_valueAreaDisabledColorBrush     = null;
        private static SolidBrush                                       m_s_randomAreaColorBrush            = null;

        private static Pen                                              m_s_slidableAreaColorPen            = null;
        private static Pen                                              m_s_valueAreaColorPen               = null;

        /// <summary>
        /// The track. It is inset by half a thumb on each side, so the thumb's center can reach
        /// both ends of the track.
        /// </summary>
        private Rectangle                                               m_slidableArea                      = Rectangle.Empty;
        private Color                                                   m_slidableAreaColor                 = Color.FromArgb(14, 14, 27);
        private Color                                                   m_valueAreaColor                    = Color.FromArgb(87, 87, 96);
        public static readonly Color                                    COLOR_OF_RANDOM_AREA                = Color.FromArgb(255, 246, 0);
        private Color                                                   m_randomAreaColor                   = COLOR_OF_RANDOM_AREA;

        /// <summary>
        /// The position, clamped to 0..1. Drawing and hit testing use this value, not the display
        /// value.
        /// </summary>
        private float                                                   m_innerValue    = 0;
        /// <summary>
        /// The half-width of the spread in inner units, clamped to 0..m_maximumRandomValue. The
        /// band runs from value minus this to value plus this, clipped to 0..1.
        /// </summary>
        private float                                                   m_innerRnadomValue      = 0;
        /// <summary>
        /// Starting point for a vertical drag and the preview value while the detail dialog is
        /// open. When no left button is down, it is reset to the current random value.
        /// </summary>
        private float                                                   m_tempRandomValue = 0;

        /// <summary>
        /// The thumb's travel. X is 0 and the width equals the track width, so the thumb's left
        /// edge sits at Width times the value.
        /// </summary>
        private Rectangle                                               m_thumbArea                         = Rectangle.Empty;
        private float                                                   m_displayValue                      = 0;
        private NumberParameter.Scale                                   m_displayValueScale;
        private int                                                     m_thumbHeight;
        private int                                                     m_thumbWidth;
        private Color                                                   m_thumbColor                        = Color.Black;
        private int                                                     m_slideAreaHeight;
        /// <summary>
        /// The image DrawThumb uses while enabled. SetRandomRange switches it between ThumbImage
        /// and ThumbRandomDisableImage.
        /// </summary>
        private Image                                                   m_thumbImageDrawTarget              = null;

        private float                                                   m_maximumRandomValue                = 1f;

        /// <summary>
        /// Set once a left-drag leaves the control vertically. It stays set until the button is
        /// released, so the rest of the drag edits the spread and not the value.
        /// </summary>
        private bool                                                    m_bIsRandomValueChange              = false;
        /// <summary>
        /// While true, OnPaint skips the cache and DrawRandomValueArea also draws the dialog's
        /// preview band.
        /// </summary>
        private bool                                                    m_bShowVirtualRandomRange           = false;

        /// <summary>
        /// Step sizes for arrow, page and up/down keys, in inner units clamped to 0..1.
        /// </summary>
        private float                                                   m_smallIncrementalValue             = 0.1f;
        private float                                                   m_largeIncrementalValue             = 0.5f;
        private float                                                   m_randomIncrementalValue            = 0.1f;

        /// <summary>
        /// Display units that the inner 0..1 maps onto through AudioUtils, 0..100 by default.
        /// </summary>
        private ValueRange                                              m_displayValueRange                 = new ValueRange(0, 100);
        /// <summary>
        /// Both limits start at 50. The random band and this control's random features need both
        /// limits to be nonzero.
        /// </summary>
        private ValueRange                                              m_randomRange                       = new ValueRange(50);

        /// <summary>
        /// Snapshot of the unfocused look, without the focus rectangle. OnPaint draws it instead of
        /// repainting each part.
        /// </summary>
        private Bitmap                                                  m_bmpSliderCache                    = null;
        #endregion
        #endregion

        #region Properties
        /// <summary>
        /// The main way to set the position. Mouse and keys write here, so out-of-range input such
        /// as 1.3 from a Right key press is clamped to 1 before the display value is derived.
        /// </summary>
        public float InnerValue
        {
            get     { return m_innerValue; }
            set
            {
                m_innerValue = value;
                CheckValueLimit(ref m_innerValue);
                m_displayValue = AudioUtils.InnerValueToDisplayValue(m_innerValue, m_displayValueScale, m_displayValueRange.Minimum, m_displayValueRange.Maximum);
                // ValueChanged fires on every set, even when clamping left the value unchanged.
                CallValueChanged();
                // An unfocused control draws from the cache, so the cache must be rebuilt. A
                // focused one draws live and only needs a Refresh.
                if (!this.Focused)
                    UpdateSliderCacheImage();
                else
                    this.Refresh();
            }
        }

        /// <summary>
        /// Sets the position in display units. Unlike InnerValue, the display value is stored as
        /// given and not clamped to the display range. The inner value is derived from it.
        /// </summary>
        public float DisplayValue
        {
            get     { return m_displayValue; }
            set
            {
                m_displayValue = value;
                m_innerValue = AudioUtils.DisplayValueToInnerValue(value, m_displayValueScale, m_displayValueRange.Minimum, m_displayValueRange.Maximum);
                CallValueChanged();
                if (!this.Focused)
                    UpdateSliderCacheImage();
                else
                    this.Refresh();
            }
        }

        /// <summary>
        /// Changing the scale keeps the inner value and recomputes the display value. Listeners
        /// then see the new number for the same thumb position.
        /// </summary>
        public NumberParameter.Scale DisplayValueScale
        {
            get     { return m_displayValueScale; }
            set
            {
                m_displayValueScale = value;
                m_displayValue = AudioUtils.InnerValueToDisplayValue(m_innerValue, m_displayValueScale, m_displayValueRange.Minimum, m_displayValueRange.Maximum);
                CallValueChanged();
                this.Refresh();
            }
        }

        /// <summary>
        /// Changing the thumb width changes the inset of the track and the thumb's travel, so both
        /// are recalculated.
        /// </summary>
        public int ThumbWidth
        {
            get     { return m_thumbWidth; }
            set
            {
                m_thumbWidth = value;
                UpdateSlideArea();
            }
        }

        /// <summary>
        /// Height follows the taller of the thumb and the track; SetHeight resizes the control and
        /// relayouts.
        /// </summary>
        public int ThumbHeight
        {
            get { return m_thumbHeight; }
            set
            {
                m_thumbHeight = value;
                SetHeight();
            }
        }

        public int SlidableAreaHeight
        {
            get { return m_slideAreaHeight; }
            set
            {
                m_slideAreaHeight = value;
                SetHeight();
            }
        }

        // image가 넘어오면 image로 그리도록 하자.
        public Image ThumbImage                     { get; set; }
        /// <summary>
        /// Drawn instead of ThumbImage when SetRandomRange is given 0 and 0.
        /// </summary>
        public Image ThumbRandomDisableImage        { get; set; }
        /// <summary>
        /// Used for a disabled control when no DisableThumbPaint handler is attached.
        /// </summary>
        public Image ThumbDisableImage              { get; set; }

        /// <summary>
        /// Used only when the thumb image to draw is null; DrawThumb then fills a plain rectangle
        /// in this color.
        /// </summary>
        public Color ThumbColor
        {
            get     { return m_thumbColor; }
            set     { m_thumbColor = value; }
        }

        /// <summary>
        /// Also recolors the shared static brush and pen, so the change shows on every slider
        /// instance.
        /// </summary>
        public Color ColorOfSlideArea
        {
            get     { return m_slidableAreaColor; }
            set
            {
                m_slidableAreaColor = value;
                if (null != m_s_slidableAreaColorBrush) m_s_slidableAreaColorBrush.Color = m_slidableAreaColor;
                if (null != m_s_slidableAreaColorPen) m_s_slidableAreaColorPen.Color = m_slidableAreaColor;
            }
        }

        /// <summary>
        /// Recolors the shared value-area brush and pen, which affects every slider instance.
        /// </summary>
        public Color ColorOfValueArea
        {
            get     { return m_valueAreaColor; }
            set
            {
                m_valueAreaColor = value;
                if (null != m_s_valueAreaColorBrush) m_s_valueAreaColorBrush.Color = m_valueAreaColor;
                if (null != m_s_valueAreaColorPen) m_s_valueAreaColorPen.Color = m_valueAreaColor;
            }
        }

        /// <summary>
        /// Copied into the shared random-area brush at each paint, so each instance still draws its
        /// own color.
        /// </summary>
        public Color ColorOfRandomArea
        {
            get     { return m_randomAreaColor; }
            set     { m_randomAreaColor = value; }
        }

        /// <summary>
        /// Sets the spread's half-width in inner units. It is clamped first to
        /// 0..MaximumRandomValue, then reduced if the band already covers the whole 0..1.
        /// </summary>
        public float RandomValue
        {
            get     { return m_innerRnadomValue; }
            set
            {
                m_innerRnadomValue = value;
                CheckValueLimit(ref m_innerRnadomValue, m_maximumRandomValue);
                // When the band spans all of 0..1, the random value shrinks to the smallest
                // half-width that still does. With a value of 0.3 and a random value of 0.9, it
                // becomes max(0.3, 0.7) = 0.7. This stops extra drag or key steps from adding
                // hidden width. With no random range both bounds return 0, so this never applies
                // then.
                if (0 == RandomValueMinimum && 1 == RandomValueMaximum)
                {
                    m_innerRnadomValue = Math.Max(m_innerValue, RandomValueMaximum - m_innerValue);
                    CheckValueLimit(ref m_innerRnadomValue, m_maximumRandomValue);
                }
                if (null != RandomRangeChanged)
                {
                    // Same computation as CallValueChanged. The end is clipped to 0 in inner
                    // units, converted to display units, then kept no farther from the display
                    // value than the random range allows.
                    float currentRandomMin = m_innerValue - m_innerRnadomValue;
                    if (0 > currentRandomMin) currentRandomMin = 0;
                    currentRandomMin = GetDisplayRandomRangeValue(currentRandomMin);
                    if (currentRandomMin < GetValue() - m_randomRange.Minimum) currentRandomMin = GetValue() - m_randomRange.Minimum;

                    float currentRandomMax = m_innerValue + m_innerRnadomValue;
                    if (1 < currentRandomMax) currentRandomMax = 1;
                    currentRandomMax = GetDisplayRandomRangeValue(currentRandomMax);
                    if (currentRandomMax > GetValue() + m_randomRange.Maximum) currentRandomMax = GetValue() + m_randomRange.Maximum;

                    float displayValue = GetValue();
                    RandomRangeChanged(this, displayValue, currentRandomMin, currentRandomMax);
                }
                // Same cache-or-refresh choice as InnerValue.
                if (!this.Focused)
                    UpdateSliderCacheImage();
                else
                    this.Refresh();
            }
        }

        /// <summary>
        /// The upper limit for RandomValue, itself clamped to 0..1. Lowering it does not reclamp
        /// the current random value until the next time RandomValue is set.
        /// </summary>
        public float MaximumRandomValue
        {
            get { return m_maximumRandomValue; }
            set
            {
                m_maximumRandomValue = value;
                CheckValueLimit(ref m_maximumRandomValue);
            }
        }

        /// <summary>
        /// Band ends in inner units, clipped to 0..1. Both are 0 when HasRandomRange is false.
        /// </summary>
        public float RandomValueMinimum     { get { return GetRandomValueMinimum(m_innerRnadomValue);   } }
        public float RandomValueMaximum     { get { return GetRandomValueMaximum(m_innerRnadomValue);  } }

        /// <summary>
        /// Step for Left/Right; PageUp/PageDown use LargeIncrementalValue.
        /// </summary>
        public float SmallIncrementalValue
        {
            get { return m_smallIncrementalValue; }
            set
            {
                m_smallIncrementalValue = value;
                CheckValueLimit(ref m_smallIncrementalValue);
            }
        }

        public float LargeIncrementalValue
        {
            get { return m_largeIncrementalValue; }
            set
            {
                m_largeIncrementalValue = value;
                CheckValueLimit(ref m_largeIncrementalValue);
            }
        }

        /// <summary>
        /// Step for Up/Down, applied to RandomValue.
        /// </summary>
        public float IncremenatalValueForRandom
        {
            get { return m_randomIncrementalValue; }
            set
            {
                m_randomIncrementalValue = value;
                CheckValueLimit(ref m_randomIncrementalValue);
            }
        }

        /// <summary>
        /// True only when both random limits are nonzero. This is stricter than SetRandomRange's
        /// test, which picks the disabled thumb only when both are zero.
        /// </summary>
        public bool HasRandomRange { get { return 0 != m_randomRange.Minimum && 0 != m_randomRange.Maximum; } }
        #endregion

        #region Constructor
        /// <summary>
        /// Builds the shared brushes and pens once for all instances, with the same colors as the
        /// per-instance defaults.
        /// </summary>
        static AltoRandomRangeSlider()
        {
            m_s_slidableAreaColorBrush      = new SolidBrush(Color.FromArgb(14, 14, 27));
            m_s_valueAreaColorBrush         = new SolidBrush(Color.FromArgb(87, 87, 96));
            m_s_valueAreaDisabledColorBrush = new SolidBrush(Color.FromArgb(43, 43, 48));
            m_s_randomAreaColorBrush        = new SolidBrush(COLOR_OF_RANDOM_AREA);

            m_s_slidableAreaColorPen        = new Pen(Color.FromArgb(14, 14, 27));
            m_s_valueAreaColorPen           = new Pen(Color.FromArgb(87, 87, 96));
        }

        /// <summary>
        /// The sizes are set twice. The first set gives layout a nonzero thumb before the images
        /// exist; the second set adopts the default image's own size.
        /// </summary>
        public AltoRandomRangeSlider()
        {
            InitializeComponent();

            ThumbWidth                  = INITIAL_THUMB_WIDTH;
            ThumbHeight                 = INITIAL_THUMB_HEIGHT;
            SlidableAreaHeight          = INITIAL_SLIDE_AREA_HEIGHT;

            ThumbImage                  = Alto.Properties.Resources.ARRS_Thumb;                                 // default image
            ThumbRandomDisableImage     = Alto.Properties.Resources.ARRS_Thumb_Random_Disabled;
            ThumbDisableImage           = Alto.Properties.Resources.ARRS_Thumb_Random_Disabled;

            // 여기서 미리 초기화
            ThumbWidth                  = ThumbImage.Width;
            ThumbHeight                 = ThumbImage.Height;

            m_thumbImageDrawTarget      = ThumbImage;
        }
        #endregion

        #region Overridden
        protected override void        OnLoad               (EventArgs e)
        { 
            // Builds the initial cache so the first paint of an unfocused slider can draw from it.
            OnLostFocus(EventArgs.Empty);
            base.OnLoad(e); 
        }

        protected override void        OnPaint              (PaintEventArgs e)
        {
            // The cache is skipped during the dialog preview, because the cached bitmap lacks the
            // preview band.
            if (!this.Focused && m_bmpSliderCache != null && !m_bShowVirtualRandomRange)
            {
                e.Graphics.DrawImage(m_bmpSliderCache, ClientRectangle);
                return;
            }

            base.OnPaint(e);

            // The drawing order matters: later parts draw over earlier ones. The frame outlines
            // the value and random bands, and the thumb sits above them all.
            e.Graphics.SmoothingMode = SmoothingMode.HighQuality;

            // slidable area
            DrawSlidableArea(e.Graphics);

            // value area
            DrawValueArea(e.Graphics);

            // random value area
            DrawRandomValueArea(e.Graphics);

            // frame of slidable area
            DrawSlidableAreaFrame(e.Graphics);

            // draw thumb
            DrawThumb(e.Graphics);

            // draw focused rectangle (when focused)
            DrawFocusedDotRectangle(e.Graphics);
        }
        
        protected override void        OnSizeChanged        (EventArgs e)
        {
            // Resizing cannot change the height; it is forced back to the taller of the thumb and
            // the track.
            this.Height = Math.Max(m_thumbHeight, m_slideAreaHeight);
            UpdateSlideArea();
            // When unfocused, this rebuilds the cache at the new size. UpdateSliderCacheImage
            // recreates the bitmap when the dimensions differ.
            if (this.Focused) this.Refresh();
            else UpdateSliderCacheImage();
            
            base.OnSizeChanged(e);
        }

        protected override void        OnMouseMove          (MouseEventArgs e)
        { 
            base.OnMouseMove(e);
            // Move events also arrive with no button down. ValueChange uses those to end random
            // editing and reset its starting point.
            ValueChange(e.Button, e.Location);
        }

        protected override void        OnMouseClick         (MouseEventArgs e) 
        {
            base.OnMouseClick(e);
            ValueChange(e.Button, e.Location);
        }

        /// <summary>
        /// Opens the detail dialog only when the double-click lands within 3 px of the thumb's
        /// center and both random limits are nonzero. With a travel width of 200, a value of 0.5
        /// and a thumb 20 wide, the center is 110, so X from 107 to 113 hits.
        /// </summary>
        protected override void        OnMouseDoubleClick   (MouseEventArgs e)
        {
            if (0 != m_randomRange.Minimum && 0 != m_randomRange.Maximum)
            {
                float x = m_thumbArea.Width * m_innerValue;
                x += m_thumbWidth / 2f;
                if (e.X >= x - 3 && e.X <= x + 3)
                {
                    ShowMorePreciselyRandomRangeSettingForm();
                }
            }

            base.OnMouseDoubleClick(e);
        }

        protected override void        OnGotFocus           (EventArgs e)
        {
            this.Refresh();
            base.OnGotFocus(e); 
        }

        protected override void        OnLostFocus          (EventArgs e)
        {
            UpdateSliderCacheImage();
            base.OnLostFocus(e);
        }

        protected override void        OnPreviewKeyDown     (PreviewKeyDownEventArgs e)
        {
            // Marking the key as input keeps arrows, Home/End and page keys from moving focus.
            // Other keys are handed back to normal processing by the default case.
            e.IsInputKey = true;
            switch (e.KeyCode)
            {
                case Keys.Left          : InnerValue -= m_smallIncrementalValue; break;
                case Keys.Right         : InnerValue += m_smallIncrementalValue; break;
                case Keys.Up            : RandomValue += m_randomIncrementalValue; break;
                case Keys.Down          : RandomValue -= m_randomIncrementalValue; break;
                case Keys.Home          :
                                        // Ctrl+Home and Ctrl+End act on the spread instead of the
                                        // value. RandomValue = 1 is clamped to MaximumRandomValue.
                                        if (false == e.Control) InnerValue = 0;
                                        else                    RandomValue = 0;
                                        break;
                case Keys.End           :
                                        if (false == e.Control) InnerValue = 1;
                                        else                    RandomValue = 1;
                                        break;
                case Keys.PageUp        : InnerValue += m_largeIncrementalValue; break;
                case Keys.PageDown      : InnerValue -= m_largeIncrementalValue; break;
                default                 : e.IsInputKey = false; break;
            }
            base.OnPreviewKeyDown(e);
        }

        protected override void        OnEnabledChanged     (EventArgs e)
        { 
            // The enabled state changes the thumb and band drawing, so the cache is rebuilt.
            UpdateSliderCacheImage();
            base.OnEnabledChanged(e); 
        }
        #endregion

        #region Public Method
        /// <summary>
        /// Only the limits and the stored display value change. No event is raised and nothing is
        /// redrawn, so call RaiseValueChanged or set a value to publish the new number.
        /// </summary>
        public void SetRange            (float min, float max)
        {
            m_displayValueRange.Minimum = min;
            m_displayValueRange.Maximum = max;
            m_displayValue = AudioUtils.InnerValueToDisplayValue(m_innerValue, m_displayValueScale, min, max);
        }

        /// <summary>
        /// Returns the control's own instance, so changing its limits changes this slider's mapping
        /// without recomputing the display value.
        /// </summary>
        public ValueRange GetRange      ()
        {
            return m_displayValueRange;
        }

        /// <summary>
        /// Limits in display units that cap how far the reported random ends may lie from the
        /// display value. Both zero switches the thumb to the disabled-random image; the new image
        /// shows on the next paint.
        /// </summary>
        public void SetRandomRange      (float min, float max)
        {
            m_randomRange.Minimum = min;
            m_randomRange.Maximum = max;
            if (0 == m_randomRange.Minimum && 0 == m_randomRange.Maximum)
            {
                m_thumbImageDrawTarget = ThumbRandomDisableImage;
            }
            else
            {
                m_thumbImageDrawTarget = ThumbImage;
            }
        }

        /// <summary>
        /// Also returns the live instance, not a copy.
        /// </summary>
        public ValueRange GetRandomRange()
        {
            return m_randomRange;
        }
        
        /// <summary>
        /// Stores the display value only. The inner value, the thumb position and listeners stay as
        /// they are.
        /// </summary>
        public void SetValue            (float value)
        {
            m_displayValue = value;
        }

        public float GetValue           ()
        {
            return m_displayValue;
        }

        public void RaiseValueChanged    ()
        {
            CallValueChanged();
        }

        /// <summary>
        /// Shows a modal dialog seeded with the current random value. While it is open, the flag
        /// makes OnPaint draw live with a preview band at m_tempRandomValue. That band follows the
        /// dialog through form_ValueChanged. Only an OK result writes RandomValue. The flag is
        /// cleared afterwards and the control repainted, whatever the result.
        /// </summary>
        public void ShowMorePreciselyRandomRangeSettingForm()
        {
            using (RandomRangeDetailSettingForm form = new RandomRangeDetailSettingForm(m_innerRnadomValue))
            {
                // VelteNex
                if (null != IsVelteNex)
                {
                    // A true answer switches the dialog to its VelteNex colors.
                    if (IsVelteNex(this))
                    {
                        form.SetVelteNexColor();
                    }
                }
                // The handler is tied to this form, and the using block disposes the form.
                form.ValueChanged += new RandomRangeDetailSettingForm.RandomRangeDetailSettingFormEventHandler(form_ValueChanged);
                // Seeded from the form, so the preview starts where the dialog starts.
                m_tempRandomValue = form.Value;
                m_bShowVirtualRandomRange = true;
                Refresh();
                if (DialogResult.OK == form.ShowDialog(this)) RandomValue = form.Value;
                m_bShowVirtualRandomRange = false;
                Refresh();
            }
        }

        /// <summary>
        /// Renders every part except the focus rectangle into the bitmap, then refreshes. When the
        /// control is unfocused and not previewing, OnPaint simply copies that bitmap. A zero Width
        /// or Height makes the Bitmap constructor throw.
        /// </summary>
        public void UpdateSliderCacheImage()
        {
            // caching the default state of slider
            if (null == m_bmpSliderCache) m_bmpSliderCache = new Bitmap(Width, Height);

            // fitting image size
            if (m_bmpSliderCache.Width != Width || m_bmpSliderCache.Height != Height)
            {
                // A size change needs a new bitmap; the old one is disposed first so its GDI
                // memory is released.
                m_bmpSliderCache.Dispose();
                m_bmpSliderCache = null;
                m_bmpSliderCache = new Bitmap(Width, Height);
            }

            // caching state
            using (Graphics g = Graphics.FromImage(m_bmpSliderCache))
            {
                // Clearing to transparent keeps earlier states from showing through, and lets the
                // parent's background show where nothing is drawn.
                g.Clear(Color.Transparent);
                DrawSlidableArea(g);
                DrawValueArea(g);
                DrawRandomValueArea(g);
                DrawSlidableAreaFrame(g);
                DrawThumb(g);
            }

            // redraw
            Refresh();
        }

        /// <summary>
        /// A pair of limits whose Range is recomputed as Maximum minus Minimum on every set.
        /// Setting Minimum first and Maximum second leaves Range correct after both sets.
        /// </summary>
        public class ValueRange
        {
            #region Members
            private float m_minimum;
            private float m_maximum;
            private float m_range;
            #endregion

            #region Properties
            public float  Minimum  {
                get { return m_minimum; }
                set
                {
                    m_minimum = value;
                    m_range = m_maximum - m_minimum;
                }
            }

            public float Maximum {
                get { return m_maximum; }
                set
                {
                    m_maximum = value;
                    m_range = m_maximum - m_minimum;
                }
            }

            public float Range { get { return m_range; } }
            #endregion

            #region Constructor
            public ValueRange() { }

            public ValueRange(float min, float max)
            {
                Minimum = min;
                Maximum = max;
            }

            /// <summary>
            /// Sets both limits to the same number. The slider uses this form for its default
            /// random range of 50 on each side.
            /// </summary>
            public ValueRange(float randomRange)
            {
                Minimum = randomRange;
                Maximum = randomRange;
            }

            #endregion
        }
        #endregion

        #region Private Method
        private void SetHeight          ()
        {
            // Same height rule as OnSizeChanged. Assigning Height can raise OnSizeChanged, which
            // repeats the layout.
            this.Height             = Math.Max(m_thumbHeight, m_slideAreaHeight);
            UpdateSlideArea();
            this.Refresh();
        }

        /// <summary>
        /// Lays out the track and the thumb travel from the current size. For Width 220 and a 20 px
        /// thumb, the track starts at X 10 and is 200 wide. The thumb's left edge then ranges from
        /// 0 to 200, so its center runs from 10 to 210.
        /// </summary>
        private void UpdateSlideArea    ()
        {
            // slider
            m_slidableArea.Width        = this.Width - m_thumbWidth;
            m_slidableArea.Height       = m_slideAreaHeight;
            m_slidableArea.X            = m_thumbWidth / 2;

            // Centers the track vertically; integer halves can leave it one pixel above the true
            // center.
            if (this.Height == m_slideAreaHeight)   m_slidableArea.Y = 0;
            else                                    m_slidableArea.Y = this.Height / 2 - m_slideAreaHeight / 2;

            // thumb
            m_thumbArea.Width           = this.Width - m_thumbWidth;
            m_thumbArea.Height          = m_thumbHeight;
            m_thumbArea.X               = 0;

            if (this.Height == m_thumbHeight)   m_thumbArea.Y = 0;
            else                                m_thumbArea.Y = this.Height / 2 - m_thumbHeight / 2;

            this.Refresh();
        }

        /// <summary>
        /// Handles left-button drags. Inside the control's height, X sets the value: with the track
        /// at X 10 and width 200, a mouse at X 60 gives (60 - 10) / 200 = 0.25. Once the pointer
        /// leaves the top or bottom, the rest of the drag edits the spread instead. Any event
        /// without the left button ends that mode and resets the spread's starting point.
        /// </summary>
        private void ValueChange    (MouseButtons mouseButtons, Point mousePos)
        {
            if (MouseButtons.Left == mouseButtons)
            {
                CheckSwitchRandomValueChange(mousePos.Y);
                // Without a random range, vertical escapes are ignored and the drag keeps setting
                // the value.
                if (0 == m_randomRange.Minimum && 0 == m_randomRange.Maximum) m_bIsRandomValueChange = false;
                if (true != m_bIsRandomValueChange)
                {
                    // ignore
                    float x = m_thumbArea.Width * m_innerValue;
                    x += m_thumbWidth / 2;

                    // A pointer within half a pixel of the thumb center changes nothing. A click
                    // on the thumb therefore does not nudge the value.
                    if (mousePos.X > x - 0.5f && mousePos.X < x + 0.5f) return;
                }

                if (true == m_bIsRandomValueChange)     RandomValueChange(mousePos.Y);
                else                                    InnerValue = (float)(mousePos.X - m_slidableArea.X) / (float)m_slidableArea.Width;
            }
            else
            {
                m_bIsRandomValueChange = false;
                m_tempRandomValue = m_innerRnadomValue;
            }
        }
        
        /// <summary>
        /// Switches to spread editing only when the pointer is above the top edge or below the
        /// bottom edge. It never switches back during a drag.
        /// </summary>
        private void CheckSwitchRandomValueChange   (int mousePosY)
        {
            if (true != m_bIsRandomValueChange)
            {
                if (0 > mousePosY || mousePosY > Height)  m_bIsRandomValueChange = true;
            }
        }

        /// <summary>
        /// Measured from m_tempRandomValue, not from the current value, so the result depends only
        /// on how far the pointer sits outside the control. With Height 20, a pointer at Y 50 gives
        /// the starting value minus 30 / 150 = 0.2. A pointer back inside restores the starting
        /// value.
        /// </summary>
        private void RandomValueChange              (int mousePosY)
        {
            float tempRandomValue = 0;
            if (0 > mousePosY) tempRandomValue = m_tempRandomValue + (float)(Math.Abs(mousePosY) / RANDOM_VALUE_CHANGEABLE_AREA);
            else if (mousePosY <= Height) tempRandomValue = m_tempRandomValue;
            else tempRandomValue = m_tempRandomValue - (float)((mousePosY - Height) / RANDOM_VALUE_CHANGEABLE_AREA);

            RandomValue = tempRandomValue;
        }

        /// <summary>
        /// Clamps to 0..maximum in place. Below 0 always becomes 0, even when maximum is negative.
        /// </summary>
        private void CheckValueLimit    (ref float value, float maximum = 1)
        {
            if (0       > value)        value = 0;
            if (maximum < value)        value = maximum;
        }

        /// <summary>
        /// Maps a band end from inner units to display units, with the same scale and range as the
        /// value.
        /// </summary>
        private float GetDisplayRandomRangeValue        (float innerRandomRangeValue)
        {
            return AudioUtils.InnerValueToDisplayValue(innerRandomRangeValue, m_displayValueScale, m_displayValueRange.Minimum, m_displayValueRange.Maximum);
        }

        private float GetZeroToOneRandomRangeValue      (float displayRandomRangeValue)
        {
            return AudioUtils.DisplayValueToInnerValue(displayRandomRangeValue, m_displayValueScale, m_displayValueRange.Minimum, m_displayValueRange.Maximum);
        }

        /// <summary>
        /// The band's lower end for a given half-width. The drawing also uses it with
        /// m_tempRandomValue to place the preview band.
        /// </summary>
        private float GetRandomValueMinimum(float randomValue)
        {
            if (false == HasRandomRange) return 0;
            return MathUtils.Clamp(m_innerValue - randomValue, 0, 1);
        }

        private float GetRandomValueMaximum(float randomValue)
        {
            if (false == HasRandomRange) return 0;
            return MathUtils.Clamp(m_innerValue + randomValue, 0, 1);
        }

        private void DrawSlidableArea   (Graphics g)
        {
            g.FillRectangle(m_s_slidableAreaColorBrush, m_slidableArea);
        }

        /// <summary>
        /// Fills the track from its left end to the thumb's center. The pixel width is truncated,
        /// so 200 * 0.333 gives 66.
        /// </summary>
        private void DrawValueArea      (Graphics g)
        {
            Rectangle valueArea = new Rectangle(
                m_slidableArea.X,
                m_slidableArea.Y, 
                (int)(m_slidableArea.Width * m_innerValue), 
                m_slidableArea.Height
                );

            if (true == this.Enabled)
            {
                g.FillRectangle(m_s_valueAreaColorBrush, valueArea);
                g.DrawRectangle(m_s_valueAreaColorPen, valueArea);
            }
            else
            {
                if (null != DisableValueAreaPaint) DisableValueAreaPaint(this, g, valueArea);
                else
                {
                    g.FillRectangle(m_s_valueAreaDisabledColorBrush, valueArea);
                    using (Pen p = new Pen(m_s_valueAreaDisabledColorBrush, 1f))
                    {
                        g.DrawRectangle(p, valueArea);
                    }
                }
            }
        }

        private void DrawRandomValueArea(Graphics g)
        {
            // The band sits over the value area and under the frame, so draw order in OnPaint and
            // the cache must stay the same.
            GetRandomValueAreaRectangle(RandomValueMinimum, RandomValueMaximum);

            // Copies this instance's color into the shared brush before use, since another
            // instance may have left a different color there.
            if (null != m_s_randomAreaColorBrush) m_s_randomAreaColorBrush.Color = m_randomAreaColor;
            DrawRandomValueAreaHelper(g, m_s_randomAreaColorBrush, GetRandomValueAreaRectangle(RandomValueMinimum, RandomValueMaximum));

            if (true == m_bShowVirtualRandomRange)
            {
                // The preview band uses the random color at 60% brightness and half alpha. The
                // real band then shows through under it.
                int r = (int)(m_randomAreaColor.R * 0.6f);
                int gReen = (int)(m_randomAreaColor.G * 0.6f);
                int b = (int)(m_randomAreaColor.B * 0.6f);

                using (SolidBrush subBrush = new SolidBrush(Color.FromArgb(128, r, gReen, b)))
                {
                    float minTemp = GetRandomValueMinimum(m_tempRandomValue);
                    float maxTemp = GetRandomValueMaximum(m_tempRandomValue);

                    DrawRandomValueAreaHelper(g, subBrush, GetRandomValueAreaRectangle(minTemp, maxTemp));
                }
            }
        }

        /// <summary>
        /// Fills and outlines a band. A disabled control uses the random color at half brightness,
        /// whatever brush is passed in, so the preview band also loses its transparency then.
        /// </summary>
        private void DrawRandomValueAreaHelper(Graphics g, Brush brush, Rectangle rect)
        {
            if (true == this.Enabled)
            {
                g.FillRectangle(brush, rect);
                using (Pen pen = new Pen(brush, 1))
                {
                    g.DrawRectangle(pen, rect);
                }
            }
            else
            {
                int r = (int)(m_randomAreaColor.R * 0.5f);
                int gReen = (int)(m_randomAreaColor.G * 0.5f);
                int b = (int)(m_randomAreaColor.B * 0.5f);

                using (SolidBrush subBrush = new SolidBrush(Color.FromArgb(r, gReen, b)))
                {
                    g.FillRectangle(subBrush, rect);
                    using (Pen pen = new Pen(subBrush, 1))
                    {
                        g.DrawRectangle(pen, rect);
                    }
                }
            }
        }

        /// <summary>
        /// Converts band ends to pixels on the track. With the track at X 10 and 200 wide, ends 0.2
        /// and 0.6 give X 50 and width 80. With no random range both ends are 0, so the rectangle
        /// has zero width.
        /// </summary>
        private Rectangle GetRandomValueAreaRectangle(float minRandomValue, float maxRandomValue)
        {
            Rectangle randomValueArea = new Rectangle(0, m_slidableArea.Y, 0, m_slidableArea.Height);

            int minX = m_slidableArea.X + (int)(m_slidableArea.Width * minRandomValue);
            int maxX = m_slidableArea.X + (int)(m_slidableArea.Width * maxRandomValue);

            randomValueArea.X = minX;
            randomValueArea.Width = maxX - minX;

            return randomValueArea;
        }

        private void DrawSlidableAreaFrame  (Graphics g)
        {
            g.DrawRectangle(m_s_slidableAreaColorPen, m_slidableArea);
        }

        /// <summary>
        /// The thumb's left edge is the travel width times the value, so its center lines up with
        /// the value area's right end.
        /// </summary>
        private void DrawThumb              (Graphics g)
        {
            float targetThumbXpos = m_thumbArea.Width * m_innerValue;
            if (null != m_thumbImageDrawTarget)
            {
                if (true == this.Enabled)
                {
                    g.DrawImage(
                        m_thumbImageDrawTarget,
                        targetThumbXpos,
                        m_thumbArea.Y,
                        m_thumbWidth,
                        m_thumbHeight);
                }
                else
                {
                    // A disabled control prefers the handler, then ThumbDisableImage, and draws
                    // nothing when both are missing.
                    if (null != DisableThumbPaint) DisableThumbPaint(this, g, new RectangleF(targetThumbXpos, m_thumbArea.Y, m_thumbWidth, m_thumbHeight));
                    else
                    {
                        if (null != ThumbDisableImage)
                        {
                            g.DrawImage(
                                ThumbDisableImage,
                                targetThumbXpos,
                                m_thumbArea.Y,
                                m_thumbWidth,
                                m_thumbHeight);
                        }
                    }
                }
            }
            else
            {
                // Without an image to draw, the thumb is a solid rectangle in ThumbColor, with the
                // enabled state ignored.
                using (SolidBrush sb = new SolidBrush(m_thumbColor))
                {
                    g.FillRectangle(sb, targetThumbXpos, m_thumbArea.Y, m_thumbWidth, m_thumbHeight);
                    using (Pen pen = new Pen(sb, 1))
                    {
                        g.DrawRectangle(pen, targetThumbXpos, m_thumbArea.Y, m_thumbWidth, m_thumbHeight);
                    }
                }
            }
            
        }

        private void DrawFocusedDotRectangle(Graphics g)
        {
            // Resets smoothing so the dotted focus frame is not antialiased. This draws after
            // everything else, so no other part is affected.
            g.SmoothingMode = SmoothingMode.Default;

            if (true == this.Focused)
            {
                using (Pen p = new Pen(Color.White))
                {
                    p.DashStyle = DashStyle.Dot;
                    // One pixel less on each side keeps the right and bottom edges inside the
                    // client area.
                    Rectangle rect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                    g.DrawRectangle(p, rect);
                }
            }
        }

        /// <summary>
        /// Reports the display value and the band's ends in display units. Each end is clipped to
        /// 0..1 in inner units and converted. Then it is limited by the random range: with a value
        /// of 40 and a range minimum of 10, the lower end is never below 30. With no handler
        /// attached, nothing is computed.
        /// </summary>
        private void CallValueChanged   ()
        {
            if (null != ValueChanged)
            {
                float value = GetValue();
                float currentRandomMin   = m_innerValue - m_innerRnadomValue;
                if (0 > currentRandomMin) currentRandomMin = 0;
                currentRandomMin = GetDisplayRandomRangeValue(currentRandomMin);
                if (currentRandomMin < value - m_randomRange.Minimum) currentRandomMin = value - m_randomRange.Minimum;

                float currentRandomMax   = m_innerValue + m_innerRnadomValue;
                if (1 < currentRandomMax) currentRandomMax = 1;
                currentRandomMax = GetDisplayRandomRangeValue(currentRandomMax);
                if (currentRandomMax > value + m_randomRange.Maximum) currentRandomMax = value + m_randomRange.Maximum;

                ValueChanged(this, value, currentRandomMin, currentRandomMax);
            }
        }

        // have a virtual value range for dynmanic drawing
        void form_ValueChanged(RandomRangeDetailSettingForm sender)
        {
            // Moves only the preview band; RandomValue stays unchanged until the dialog closes
            // with OK.
            m_tempRandomValue = sender.Value;
            Refresh();
        }
        #endregion

        #region Delegate
        /// <summary>
        /// Lets a host draw a disabled part; the rectangle is where that part would go.
        /// </summary>
        public delegate void AltoRandomRangeSliderExtraPaintngEventHandler(AltoRandomRangeSlider sender, Graphics g, RectangleF clipRectangle);
        /// <summary>
        /// Carries the display value and the random band's lower and upper ends in display units.
        /// </summary>
        public delegate void AltoRandomRangeSliderValueChangeEventHandler(AltoRandomRangeSlider sender, float value, float randomMin, float randomMax);
        /// <summary>
        /// Returns whether the detail dialog should use its alternate colors.
        /// </summary>
        public delegate bool AltoRandomRangeSliderBooleanEventHanlder(AltoRandomRangeSlider sender);
        #endregion
    }
}
