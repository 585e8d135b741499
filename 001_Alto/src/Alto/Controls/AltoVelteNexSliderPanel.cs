/*
 * Wraps a random-range slider with a name label, a value label and a numeric text box that is
 * swapped in for editing, and lets a modulation source be chosen by drag-and-drop or context menu.
 * Most value and range properties forward straight to the inner slider. Slider changes flow back
 * through private handlers that reformat the value label and raise this panel's events. The text
 * box and context menu items are built only in OnLoad, so editing through the label needs the
 * control to have been loaded first. Choosing a modulation source recolours the name label and
 * slider, then notifies listeners and repaints.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using VelteNex.Data;
using static VelteNex.Data.Parameter;

using Alto.Controls.VelteNexControls;
using Alto.Properties;
namespace Alto.Controls
{
	public class AltoVelteNexSliderPanel : UserControl
	{
		// Inner value in internal scale range.
		public float InnerValue
		{
			get { return m_slider.InnerValue; }
			set { m_slider.InnerValue = value; }
		}

		// Random value is gnerated from own ramge in intenal scale range.
		public float RandomValue
		{
			get { return m_slider.RandomValue; }
			set { m_slider.RandomValue = value; }
		}

		// Maximum width of random range.
		public float MaximumRandomValue
		{
			get { return m_slider.MaximumRandomValue; }
			set { m_slider.MaximumRandomValue = value; }
		}

		// Minimum value of random range
		public float RandomValueMinimum
		{
			get { return m_slider.RandomValueMinimum; }
		}

		// Maximum value of random range.
		public float RandomValueMaximum
		{
			get { return m_slider.RandomValueMaximum; }
		}

		public float SmallIncrementalValue
		{
			get { return m_slider.SmallIncrementalValue; }
			set { m_slider.SmallIncrementalValue = value; }
		}

		public float LargeIncrementalValue
		{
			get { return m_slider.LargeIncrementalValue; }
			set { m_slider.LargeIncrementalValue = value; }
		}

		public float IncrementalValueForRandom
		{
			get { return m_slider.IncremenatalValueForRandom; }
			set { m_slider.IncremenatalValueForRandom = value; }
		}

		// Parameter name text color.
		public Color ParameterNameTextColor
		{
			get { return m_lblParameterName.ForeColor; }
			set { m_lblParameterName.ForeColor = value; }
		}

		// Internal parameter name.
		public string ParameterName { get; set; }

		// Parameter name for displaying.
		public string DisplayingParameterName
		{
			get { return m_lblParameterName.Text; }
			set { m_lblParameterName.Text = value; }
		}

		// Unit of value text.(default = String.Empty)
		private string m_unit = String.Empty;
		public string Unit
		{
			get { return m_unit; }
			set { m_unit = value; }
		}

		// Flag of whether value is integer or decimal.
		private bool m_bIsInterger = false;
		public bool IsInteger
		{
			get { return m_bIsInterger; }
			set
			{
				m_bIsInterger = value;
				// Decimal values use "N2" and integers use "0", and the unit follows a space. For
				// example, 3.456 with "dB" shows "3.46 dB" or "3 dB". Integers are truncated as in
				// GetValue, so 2.7 shows as "2".
				if (!m_bIsInterger)
				{
					m_lblValue.Text = m_slider.GetValue().ToString("N2");
				}
				else
				{
					m_lblValue.Text = ((int)m_slider.GetValue()).ToString("0");
				}
				m_lblValue.Text += " " + m_unit;
			}
		}

		// Display scale.
		public NumberParameter.Scale ValueScale
		{
			get { return m_slider.DisplayValueScale; }
			set { m_slider.DisplayValueScale = value; }
		}

		// Modulation source. (default = None)
		public Modulation ModulationSource
		{
			get { return m_modulationSource; }
			set
			{
				// The steps run in a fixed order: colours and thumb are applied first, then
				// listeners are told, then the slider is redrawn. A handler of
				// ModulationSourceChanged therefore already sees the new colours. Choosing None
				// also zeroes the random range, but it leaves the current thumb image in place.
				m_modulationSource = value;
				if (m_modulationSource == Modulation.None)
				{
					m_lblParameterName.ForeColor = Color.White;
					m_slider.ColorOfRandomArea = AltoRandomRangeSlider.COLOR_OF_RANDOM_AREA;
					DisabledRandomRange();
				}
				else
				{
					m_lblParameterName.ForeColor = m_modulationSource.GetColor();
					m_slider.ThumbImage = m_modulationSource.GetThumbImage();
					m_slider.ColorOfRandomArea = m_modulationSource.GetColor();
				}

				if (ModulationSourceChanged != null)
				{
					ModulationSourceChanged(this);
				}

				// A focused slider draws itself live, so only an unfocused one needs its cached
				// image rebuilt before Refresh paints it.
				if (!m_slider.Focused)
				{
					m_slider.UpdateSliderCacheImage();
				}
				this.Refresh();
			}
		}
		private Modulation m_modulationSource;

        // Thumb image.
        public Image ThumbImage
        {
            get { return m_slider.ThumbImage; }
            set { m_slider.ThumbImage = value; }
        }

        // Thumb image which is disable when random value is zero.
        public Image ThumbRandomDisableImage
        {
            get { return m_slider.ThumbRandomDisableImage; }
            set { m_slider.ThumbRandomDisableImage = value; }
        }

        // Thumb image.
        public Image ThumbDisableImage
        {
            get { return m_slider.ThumbDisableImage; }
            set { m_slider.ThumbDisableImage = value; }
        }

        private static Random m_s_random = new Random();

        // Event handling.
        public event AltoVelteNexSliderPanelValueChangeEventHandler ValueChanged;
		/// <summary>
		/// The bool is false when the main value moved and true when only the random range moved.
		/// </summary>
		public event AltoVelteNexSliderPanelValueWithFlagEventHandler ValueChangedWithFlag;

		public event AltoVelteNexSliderPanelEventHandler ModulationSourceChanged;

		/// <summary>
		/// When subscribed, the returned string replaces the built-in formatting entirely,
		/// including the unit and the "-∞" case.
		/// </summary>
		public event AltoVelteNexSliderPanelGetDisplayValueTextEventHanlder GetDisplayValue;
		public event AltoVelteNexSliderPanelSliderExtraPaintEventHandler DisableThumbPaint;
		public event AltoVelteNexSliderPanelSliderExtraPaintEventHandler DisableValueAreaPaint;

		public delegate void AltoVelteNexSliderPanelEventHandler(AltoVelteNexSliderPanel sender);
		public delegate void AltoVelteNexSliderPanelValueChangeEventHandler(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax);
		public delegate void AltoVelteNexSliderPanelValueWithFlagEventHandler(AltoVelteNexSliderPanel sender, float value, bool randomRangeChanged);
		public delegate string AltoVelteNexSliderPanelGetDisplayValueTextEventHanlder(AltoVelteNexSliderPanel sender, float value);
        public delegate void AltoVelteNexSliderPanelSliderExtraPaintEventHandler(AltoVelteNexSliderPanel sender, AltoRandomRangeSlider slider, Graphics g, RectangleF clipRectangle);

        // Constructor.
        public AltoVelteNexSliderPanel()
		{
			InitializeComponent();

            SetupSlider();

			// Enables the drop handling below, which accepts only Modulation data.
			AllowDrop = true;
		}

		// Called when this constrol is loaded.
		protected override void OnLoad(EventArgs e)
		{
			// The numeric text box, label click wiring and menu items are created here rather than
			// in the constructor, so m_ntxtValue is null until the control loads.
			SetupNumericTextBox();
			SetupLabel();
			SetupContextMenuStrip();
            Disposed += AltoVelteNexSliderPanel_Disposed;
			
			base.OnLoad(e);
		}

		// Called when drag entered.
		protected override void OnDragEnter(DragEventArgs e)
		{
			if (e.Data.GetDataPresent(typeof(Modulation)))
			{
				e.Effect = e.AllowedEffect;
			}

			base.OnDragEnter(e);
		}

		protected override void OnDragDrop(DragEventArgs e)
		{
			// The Effect check relies on OnDragEnter having set it to AllowedEffect; data of any
			// other type leaves the effect unset and is ignored here.
			if (e.Data.GetDataPresent(typeof(Modulation)) &&
				e.Effect == e.AllowedEffect)
			{
				ModulationSource = (Modulation)e.Data.GetData(typeof(Modulation));
			}

			base.OnDragDrop(e);
		}

		// Set the new value by real value.
		public void SetRealValue(float value)
		{
			m_slider.DisplayValue = value;
		}

		// Set the new range by real value. (min = left)
		public void SetRealValueRange(float mi, float max)
		{
			m_slider.SetRange(mi, max);
		}

		// Set the new displayable range by real value.
		public void SetRealRange(float min, float max)
        {
            m_slider.SetRange(min, max);
            // Half the span goes to each side of the random range; for min 0 and max 10 the random
            // range becomes 5 and 5.
            float harfRange = (max - min) / 2.0f;
			m_slider.SetRandomRange(harfRange, harfRange);
        }

        public void DisabledRandomRange()
        {
            m_slider.SetRandomRange(0, 0);
        }

        public void ProhibitChangeModulationSource()
		{
			// Besides blocking drops, disabling the strip makes its Opening handler cancel, so the
			// menu never appears.
			AllowDrop = false;
			m_contextMenuStrip.Enabled = false;
		}

		// Get the actual value.
		public float GetValue()
		{
			var value = m_slider.DisplayValue;
			// Integer mode truncates toward zero, so 2.7 returns 2 and -2.7 returns -2.
			return m_bIsInterger ? (int)value : value;
		}

		// Set the new value from Parameter instance.
		public void SetValueFormParameter(NumberParameter param)
		{
			SetRealValue((float)param.Value);
			// The parameter's value goes through the real-value path, while its random range is
			// assigned to the slider's internal-scale RandomValue.
			m_slider.RandomValue = param.RandomRange;
		}

		// Set the new display text to value label.
		public void SetCustomValueText(string text)
		{
			m_lblValue.Text = text;
		}

		// Raise the event of "a value is changed.".
		public void RaiseValueChanged()
		{
			m_slider.RaiseValueChanged();
		}

		/// <summary>
		/// Uses the same focus rule as the ModulationSource setter: a focused slider repaints
		/// directly, while an unfocused one only rebuilds its cache.
		/// </summary>
		public void SliderRefreshOrUpdateCachImage()
		{
			if (m_slider.Focused)
			{
				m_slider.Refresh();
			}
			else
			{
				m_slider.UpdateSliderCacheImage();
			}			
		}

		public void HandlingSliderDisableValueAreaPaintEvent()
		{
			// Value-area paint forwarding is off by default; DisableValueAreaPaint reaches
			// subscribers only after this call.
			m_slider.DisableValueAreaPaint += m_slider_DisableValueAreaPaint;
		}

		public void ChangeValueLabelVisible(bool visible)
		{
			m_lblValue.Visible = visible;
		}

		private void SetupSlider()
		{
            // Replaces the designer's thumb images with the random-disabled resource, and sizes
            // the thumb from that bitmap.
            m_slider.ThumbImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            m_slider.ThumbRandomDisableImage = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            m_slider.ThumbWidth = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled.Width;
            m_slider.ThumbHeight = global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled.Height;
            m_slider.ValueChanged += new AltoRandomRangeSlider.AltoRandomRangeSliderValueChangeEventHandler(m_slider_ValueChanged);
			m_slider.RandomRangeChanged += new AltoRandomRangeSlider.AltoRandomRangeSliderValueChangeEventHandler(m_slider_RandomRangeChanged);
			m_slider.KeyDown += new KeyEventHandler(m_slider_KeyDown);
			m_slider.DisableThumbPaint += m_slider_DisableThumbPaint;
			m_slider.IsVelteNex += m_slider_IsVelteNex;
            // Runs after the handlers above are attached, so the starting value goes through the
            // same handlers as later changes.
            m_slider.SetValue(0.0f);
		}

		// Run this procedure when this control is loaded.
		// Configure m_ntxtValue.
		private void SetupNumericTextBox()
		{
			m_ntxtValue = new AltoNumericTextBox();

			// basic settings for inner AltoNumericTextBox.
			m_ntxtValue.Location = m_lblValue.Location;
			m_ntxtValue.BorderStyle = BorderStyle.None;
			m_ntxtValue.Font = m_lblValue.Font;
			m_ntxtValue.ForeColor = m_lblValue.ForeColor;

			// lower and upper bound of displayed value.
			m_ntxtValue.Minimum = m_slider.GetRange().Minimum;
			m_ntxtValue.Maximum = m_slider.GetRange().Maximum;
			m_ntxtValue.Value = m_slider.GetValue();
			m_ntxtValue.Increment = SmallIncrementalValue;
			m_ntxtValue.IsInterger = m_bIsInterger;
			m_ntxtValue.TextAlign = HorizontalAlignment.Right;
			m_ntxtValue.Multiline = false;
			m_ntxtValue.TabIndex = 5;

			// Integer mode always steps by 1, whatever SmallIncrementalValue holds.
			if (m_bIsInterger)
			{
				m_ntxtValue.Increment = 1;
			}

			// make a difference of BackColor between this AltoNumericTextBox and what placed over this control as a parent.
			var r = m_lblValue.BackColor.R * 0.9f;
			var g = m_lblValue.BackColor.G * 0.9f;
			var b = m_lblValue.BackColor.B * 0.9f;
			m_ntxtValue.BackColor = Color.FromArgb(m_lblValue.BackColor.A, (int)r, (int)g, (int)b);

			SetNumericTextBoxSize();

			// Typed values go back through SetRealValue into the slider. The slider's ValueChanged
			// handler then redraws the label and raises this panel's events.
			m_ntxtValue.ValueChanged += m_ntxtValue_ValueChanged;
			m_ntxtValue.EndOfKeyInput += m_ntxtValue_EndOfKeyInput;
		}

		// Set up labels
		private void SetupLabel()
		{
			m_lblValue.Click += m_lblValue_Click;
			// The click handler is attached before the shared label setup runs over all child
			// controls.
			GUIUtils.SetupLabels(Controls, null);
		}

		// Set up context memu strip.
		private void SetupContextMenuStrip()
		{
			m_contextMenuStrip.ForeColor = ForeColor;
			m_contextMenuStrip.Renderer = new VelteNexToolStripRenderer();
			m_contextMenuStrip.Opening += m_contextMenuStrip_Opening;
			List<ToolStripMenuItem> cmsItems = new List<ToolStripMenuItem>();
			// Adds one item per Modulation value, captioned with its enum name and tagged with the
			// value so the click handler can read it back.
			foreach (Modulation modulationSource in Enum.GetValues(typeof(Modulation)))
			{
				var item = new ToolStripMenuItem(Enum.GetName(typeof(Modulation), modulationSource));
				item.Tag = modulationSource;
				item.Click += cmsItemModulation_Click;
				cmsItems.Add(item);
			}
			m_contextMenuStrip.Items.AddRange(cmsItems.ToArray());
		}

		// Convert given value into actual value.
		private float GetLogScaleValue(float value)
		{
			return m_slider.DisplayValue;
		}

		// Set size of m_ntxtValue.
		private void SetNumericTextBoxSize()
		{
			// The null check covers calls made before OnLoad has created the text box.
			if (m_ntxtValue != null)
			{
				m_ntxtValue.Size = m_lblValue.Size;
				// With a unit, the box is narrowed by the unit's text width. Because the label
				// under it is right-aligned, the unit it shows stays uncovered beside the box.
				if (m_unit != string.Empty)
				{
					m_ntxtValue.Width -= TextRenderer.MeasureText(m_unit, m_ntxtValue.Font).Width;
				}
				else
				{
					m_ntxtValue.Width -= 2; // 2pix for border
				}
			}
		}

        // Discard resources.
        private void AltoVelteNexSliderPanel_Disposed(object sender, EventArgs e)
        {
            // The text box is removed from Controls once editing ends, so it may not be disposed
            // with the child controls; this handler disposes it explicitly.
            if (m_ntxtValue != null)
            {
                m_ntxtValue.Dispose();
                m_ntxtValue = null;
            }
        }

        // Called when value of m_slider is changed.
        private void m_slider_ValueChanged(AltoRandomRangeSlider sender, float value, float randomMin, float randomMax)
        {
            if (GetDisplayValue != null)
            {
                m_lblValue.Text = GetDisplayValue(this, value);
            }
            else if (sender.DisplayValueScale == NumberParameter.Scale.LogDB && value <= -96)
            {
                m_lblValue.Text = "-∞ " + m_unit; // "-∞ dB"
            }
            else
            {
                m_lblValue.Text = !m_bIsInterger ? value.ToString("N2") + " " + m_unit : ((int)value).ToString("0") + " " + m_unit;
            }

			// A main-value change is reported on both events, and the flagged event carries false.
			ValueChanged?.Invoke(this, value, randomMin, randomMax);
            ValueChangedWithFlag?.Invoke(this, value, false);    
        }

		// Called when random range of m_slider is changed.
		private void m_slider_RandomRangeChanged(AltoRandomRangeSlider sender, float value, float randomMin, float randomMax)
		{
			// Only the events fire here; the value label is not reformatted, because only the
			// random range moved.
			ValueChanged?.Invoke(this, value, randomMin, randomMax);
			ValueChangedWithFlag?.Invoke(this, value, true);
		}

        // Called when m_slider receive key input event.
        private void m_slider_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter || e.KeyCode == Keys.Return)
            {
                // The modifier test is exact, so Shift+Enter opens the random range form but
                // Ctrl+Shift+Enter does nothing. The form opens only when a random range exists.
                if (e.Modifiers == Keys.Shift)
                {
                    if (m_slider.HasRandomRange)
                    {
                        m_slider.ShowMorePreciselyRandomRangeSettingForm();
                    }
                }
                else
                {
                    // Plain Enter opens the text box as if the label had been clicked. The flag
                    // set next makes the end of input hand focus back to the slider.
                    m_lblValue_Click(null, EventArgs.Empty);
                    m_bTextBoxFromSlider = true;
                }
            }
        }

        private void m_slider_DisableThumbPaint(AltoRandomRangeSlider sender, Graphics g, RectangleF clipRectangle)
		{
			if (DisableThumbPaint != null)
			{
				DisableThumbPaint(this, sender, g, clipRectangle);
			}
			else
			{
				// With no subscriber, the thumb image is drawn and the disabled overlay is painted
				// over it in the same rectangle.
				g.DrawImage(sender.ThumbImage, clipRectangle);
				g.DrawImage(global::Alto.Properties.Resources.VelteNex_ARRS_Thumb_Disable_Extra, clipRectangle);
			}
		}

		private void m_slider_DisableValueAreaPaint(AltoRandomRangeSlider sender, Graphics g, RectangleF clipRectangle)
		{
			DisableValueAreaPaint?.Invoke(this, sender, g, clipRectangle);
		}

		private bool m_slider_IsVelteNex(AltoRandomRangeSlider sender)
		{
            // Answers true for every query from the slider.
            return true;
		}

        // Called when m_ntxtValue get the new value.
        private void m_ntxtValue_ValueChanged(AltoNumericTextBox sender)
        {
            SetRealValue((float)sender.Value);
        }

        // Called when m_ntxtValue receive the "Escape" or "Enter" key.
        private void m_ntxtValue_EndOfKeyInput(AltoNumericTextBox sender)
        {
            // remove the instance of m_ntxtValue from Controls
            Controls.Remove(m_ntxtValue);
			m_lblValue.Visible = true;

			// Focus goes back to the slider only when editing began from the slider's Enter key,
			// not from a mouse click on the label.
			if (m_bTextBoxFromSlider)
			{
				m_slider.Focus();
				m_bTextBoxFromSlider = false;
			}
		}

        // Called when m_lblValue was clicked.
        private void m_lblValue_Click(object sender, EventArgs e)
        {
            // A second click while the box is already shown does nothing, so a value being typed
            // is not reset.
            if (Controls.Contains(m_ntxtValue))
            {
                return;
            }

            // The slider's current value is loaded into the box, truncated to an integer in
            // integer mode, before the box is shown.
            m_ntxtValue.Value = IsInteger ? (int)m_slider.DisplayValue : m_slider.DisplayValue; // stores current value into m_ntxtValue.Value
            m_ntxtValue.Location = m_lblValue.Location; // stay in the position of m_lblValue

            SetNumericTextBoxSize();

            Controls.Add(m_ntxtValue); // add to Controls

            m_ntxtValue.Focus(); // make focused

            m_ntxtValue.BringToFront(); // make this visible

		}

		// Called when ContextMenuStrip is opening.
		private void m_contextMenuStrip_Opening(object sender, CancelEventArgs e)
		{
			// The strip is disabled only by ProhibitChangeModulationSource, and then the menu is
			// stopped before it opens.
			if (!m_contextMenuStrip.Enabled)
			{
				e.Cancel = true;
				return;
			}

			// Every item is first re-enabled, then the current source is disabled, so it cannot be
			// chosen again.
			foreach (ToolStripMenuItem item in m_contextMenuStrip.Items)
			{
				item.Enabled = true;

				if ((Modulation)item.Tag == ModulationSource)
				{
					item.Enabled = false;
				}
			}
		}

		// Called when a menu of ContextMenuStrip was selected.
		private void cmsItemModulation_Click(object sender, EventArgs e)
		{
			// The source is read from the item's Tag, which SetupContextMenuStrip set to a
			// Modulation value.
			var item = sender as ToolStripMenuItem;
			if (item != null)
			{
				ModulationSource = (Modulation)item.Tag;
			}
		}

        // Called when this control is disposed.
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

		/// <summary>
		/// Created in OnLoad; it sits in Controls only while a value is being typed.
		/// </summary>
		private AltoNumericTextBox m_ntxtValue;
		/// <summary>
		/// Set when editing started from the slider's Enter key and cleared when that editing ends.
		/// </summary>
		private bool m_bTextBoxFromSlider;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label m_lblParameterName;
		private System.Windows.Forms.Label m_lblValue;
		private AltoRandomRangeSlider m_slider;
		private System.Windows.Forms.ContextMenuStrip m_contextMenuStrip;

		/// <summary>
		/// Lays out the fixed-height panel: the name label and value label share the top row at
		/// height 14, and the slider sits below at y 17. The panel is 40 pixels tall and at least
		/// 166 wide.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AltoVelteNexSliderPanel));
			this.m_contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.m_slider = new Alto.Controls.AltoRandomRangeSlider();
			this.m_lblValue = new System.Windows.Forms.Label();
			this.m_lblParameterName = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// m_contextMenuStrip
			// 
			this.m_contextMenuStrip.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
			this.m_contextMenuStrip.Font = new System.Drawing.Font("Calibri", 9F);
			this.m_contextMenuStrip.Name = "contextMenuStrip1";
			this.m_contextMenuStrip.ShowImageMargin = false;
			this.m_contextMenuStrip.ShowItemToolTips = false;
			this.m_contextMenuStrip.Size = new System.Drawing.Size(36, 4);
			// 
			// m_slider
			// 
			this.m_slider.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_slider.ColorOfRandomArea = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(246)))), ((int)(((byte)(0)))));
			this.m_slider.ColorOfSlideArea = System.Drawing.Color.FromArgb(((int)(((byte)(14)))), ((int)(((byte)(14)))), ((int)(((byte)(27)))));
			this.m_slider.ColorOfValueArea = System.Drawing.Color.FromArgb(((int)(((byte)(87)))), ((int)(((byte)(87)))), ((int)(((byte)(96)))));
			this.m_slider.DisplayValue = 0F;
			this.m_slider.DisplayValueScale = VelteNex.Data.NumberParameter.Scale.Linear;
			this.m_slider.IncremenatalValueForRandom = 0.1F;
			this.m_slider.InnerValue = 0F;
			this.m_slider.LargeIncrementalValue = 0.5F;
			this.m_slider.Location = new System.Drawing.Point(0, 17);
			this.m_slider.Margin = new System.Windows.Forms.Padding(0, 3, 1, 0);
			this.m_slider.MaximumRandomValue = 1F;
			this.m_slider.Name = "m_slider";
			this.m_slider.RandomValue = 0F;
			this.m_slider.Size = new System.Drawing.Size(166, 22);
			this.m_slider.SlidableAreaHeight = 6;
			this.m_slider.SmallIncrementalValue = 0.1F;
			this.m_slider.TabIndex = 3;
			this.m_slider.ThumbColor = System.Drawing.Color.Black;
			this.m_slider.ThumbDisableImage = ((System.Drawing.Image)(resources.GetObject("m_slider.ThumbDisableImage")));
			this.m_slider.ThumbHeight = 22;
			this.m_slider.ThumbImage = ((System.Drawing.Image)(resources.GetObject("m_slider.ThumbImage")));
			this.m_slider.ThumbRandomDisableImage = ((System.Drawing.Image)(resources.GetObject("m_slider.ThumbRandomDisableImage")));
			this.m_slider.ThumbWidth = 22;
			// 
			// m_lblValue
			// 
			this.m_lblValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblValue.ForeColor = System.Drawing.Color.White;
			this.m_lblValue.Location = new System.Drawing.Point(66, 0);
			this.m_lblValue.Margin = new System.Windows.Forms.Padding(0, 0, 0, 1);
			this.m_lblValue.Name = "m_lblValue";
			this.m_lblValue.Size = new System.Drawing.Size(100, 14);
			this.m_lblValue.TabIndex = 1;
			this.m_lblValue.Text = "Label1";
			this.m_lblValue.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_lblParameterName
			// 
			this.m_lblParameterName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.m_lblParameterName.ForeColor = System.Drawing.Color.White;
			this.m_lblParameterName.Location = new System.Drawing.Point(0, 0);
			this.m_lblParameterName.Margin = new System.Windows.Forms.Padding(0, 0, 2, 0);
			this.m_lblParameterName.Name = "m_lblParameterName";
			this.m_lblParameterName.Size = new System.Drawing.Size(64, 14);
			this.m_lblParameterName.TabIndex = 0;
			this.m_lblParameterName.Text = "Label1";
			this.m_lblParameterName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// AltoVelteNexSliderPanel
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(48)))), ((int)(((byte)(55)))), ((int)(((byte)(64)))));
			this.ContextMenuStrip = this.m_contextMenuStrip;
			this.Controls.Add(this.m_slider);
			this.Controls.Add(this.m_lblValue);
			this.Controls.Add(this.m_lblParameterName);
			this.DoubleBuffered = true;
			this.Font = new System.Drawing.Font("Calibri", 9F);
			this.ForeColor = System.Drawing.Color.White;
			this.MaximumSize = new System.Drawing.Size(1000, 40);
			this.MinimumSize = new System.Drawing.Size(166, 40);
			this.Name = "AltoVelteNexSliderPanel";
			this.Size = new System.Drawing.Size(166, 40);
			this.ResumeLayout(false);

		}
	}
}
