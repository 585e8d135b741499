/*
 * Builds the panel for one effect in a rack. The panel has a power toggle and an icon-and-title
 * header, remove and collapse/expand glyphs painted onto a gradient background, and
 * effect-specific controls supplied by subclasses. The constructor that takes a RackInstance sets
 * up the title, power button and icon, then calls the virtual GetIcon and
 * GetSpecificContentControls hooks, so overrides run before the derived constructor's body. Helper
 * factories build sliders, check boxes and combo panels bound by name to
 * RackInstance.Rack.Parameters; their handlers write values back, set VelteNex.IsModified and call
 * protected virtual hooks. Mouse moves and clicks drive two small glyph state machines, and the
 * panel raises its own events for removal, bypass, file path changes and playback-stop requests.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using VelteNex.Data;
using System.Drawing;
using System.Reflection;
using System.Drawing.Drawing2D;

namespace Alto.Controls.VelteNexControls
{
    /// <summary>
    /// Derived panels supply content through GetIcon and GetSpecificContentControls. They can also
    /// place controls directly into m_pnlInnerContents, which is protected for that reason.
    /// </summary>
    public class VelteNexEffectPanelBase : UserControl
    {
        /// <summary>
        /// Shared width, 200 px, for random range sliders and the noise bands panel, so they line
        /// up in a column.
        /// </summary>
        protected const int WIDTH_OF_RANDOM_RANGE_SLIDER = 200;
        /// <summary>
        /// An alpha of 32 out of 255 is roughly 12.5 % opacity.
        /// </summary>
        public const int ALPHA_VALUE_OF_CURVE = 32;

        /// <summary>
        /// Hover state of the remove glyph. RefreshRemoveButtonDuringMouseMove switches it between
        /// Normal and Hot, and DrawRemoveButton picks the bitmap from it.
        /// </summary>
        private RemoveButtonStates m_stateRemoveButton;
        /// <summary>
        /// Encodes two things at once: which glyph family is shown (collapse or expand) and its
        /// hover state. A click flips CollapseHot and ExpandHot, and mouse movement flips Normal
        /// and Hot within the current family.
        /// </summary>
        private CollapseExpandButtonStates m_stateCollapseExpand;
        /// <summary>
        /// Icon and title rendered into one bitmap in OnLoad and painted by
        /// m_pnlInnerContents_Paint. The panel's Disposed handler releases it, because it is not a
        /// child control.
        /// </summary>
        private Bitmap m_bmpTitle;

        /// <summary>
        /// Raised with this panel as sender from a click on the remove glyph or from Remove(), in
        /// both cases only while EnableRemoveButton is true.
        /// </summary>
        public event VelteNexEffectPanelEventHandler RemoveEffect;
        /// <summary>
        /// Raised last in the power-button handler, after RackInstance.Enabled and the content
        /// controls' Enabled flags have been updated.
        /// </summary>
        public event VelteNexEffectPanelEventHandler BypassStateChanged;
        /// <summary>
        /// Raised only through RaiseFilePathChanged, which derived panels call.
        /// </summary>
        public event VelteNexEffectPanelEventHandler FilePathChanged;
        /// <summary>
        /// Raised before a removal click, before a drag starts and on every power toggle, so a
        /// listener can stop audio before the rack changes.
        /// </summary>
        public event VelteNexEffectPanelEventHandler RequestStopPlayback;
        /// <summary>
        /// When false, the remove glyph is not drawn, clicks and drags do nothing, and the collapse
        /// glyph moves up into the remove glyph's rectangle. The parameterless constructor leaves
        /// it false; the RackInstance constructor sets it true.
        /// </summary>
        public bool EnableRemoveButton { get; set; }
        /// <summary>
        /// Set by the RackInstance constructor. The parameter helpers and change handlers look up
        /// parameters through RackInstance.Rack.Parameters.
        /// </summary>
        public VelteNex.Data.RackInstance RackInstance { get; set; }
        /// <summary>
        /// The setter is protected; with a VelteNexEffectPanelAttribute present, SetupTitleLabel
        /// writes the rack name here during construction.
        /// </summary>
        public string Title
        {
            get
            {
                return m_lblTitle.Text;
            }
            protected set
            {
                m_lblTitle.Text = value;
            }
        }
        /// <summary>
        /// Anchor for laying out content under the header: the icon's left edge, 6 px below the
        /// title label. With the designer values (icon left 34, label top 3 and height 25) it gives
        /// (34, 34).
        /// </summary>
        protected Point TitleLabelLeftBottom
        {
            get
            {
                return new Point(m_picIcon.Left, m_lblTitle.Bottom + 6);
            }
        }
        protected int ContentsPanelWidth { get { return m_pnlInnerContents.Width; } }

        public VelteNexPowerButton PowerButton { get { return m_chkPower; } }

        /// <summary>
        /// ControlStyles.FixedWidth keeps Width unchanged when auto-scaling rescales the control.
        /// Both glyph states start at their normal, non-hover values, so the collapse glyph is
        /// shown first.
        /// </summary>
        public VelteNexEffectPanelBase()
        {
            InitializeComponent();
            this.Width = 670;
            this.SetStyle(ControlStyles.FixedWidth, true);
            m_stateCollapseExpand = CollapseExpandButtonStates.CollapseNormal;
            m_stateRemoveButton = RemoveButtonStates.Normal;
        }

        /// <summary>
        /// The order matters. SetupSpecificContents reads m_chkPower.Checked, which
        /// SetupPowerButton sets, and may call the power handler. SetupIcon must run before OnLoad,
        /// because CreateTitlePicture does nothing without an icon.
        /// </summary>
        public VelteNexEffectPanelBase(VelteNex.Data.RackInstance rackInstance)
            : this()
        {
            EnableRemoveButton = true;
            RackInstance = rackInstance;
            SetupTitleLabel();
            SetupPowerButton();
            SetupIcon();
            SetupSpecificContents();
            Disposed += VelteNexEffectPanelBase_Disposed;
        }

        /// <summary>
        /// The title bitmap is built at load time, after construction has set the final label text,
        /// font and icon.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            CreateTitlePicture();
        }

        /// <summary>
        /// Top and Bottom are in the parent's client coordinates. For example, Top = 500 with a
        /// parent 400 px high, or Bottom = -10, skips painting entirely.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            // HACK: 表示領域外のパネルは描画しない(高速化のためにやむを得ず)
            // ScrollableControl, UserControl, OnPaint is called even if invisible outer of panel.
            if (Bottom < 0 || Top > Parent.Height)
            {
                return;
            }
            base.OnPaint(e);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            // HACK: 表示領域外のパネルは描画しない(高速化のためにやむを得ず)
            // ScrollableControl, UserControl, OnPaint is called even if invisible outer of panel.
            if (Bottom < 0 || Top > Parent.Height)
            {
                return;
            }
            base.OnPaintBackground(e);

            // Fill background
            var rectPanelArea = ClientRectangle;
            if (rectPanelArea.Width > 0 && rectPanelArea.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(
                    rectPanelArea, COLOR_OF_LABEL_TOP, COLOR_OF_LABEL_BOTTOM, LinearGradientMode.Vertical))
                {
                    // While the panel or any descendant holds focus, the top colour becomes pure
                    // red. This is why focus changes on children also invalidate this panel.
                    if (Focused || ContainsFocus)
                    {
                        brush.LinearColors = new[] { Color.Red, COLOR_OF_LABEL_BOTTOM };
                    }
                    e.Graphics.FillRectangle(brush, rectPanelArea);
                }
            }
            // The glyphs are drawn after the fill so they sit on top. Their rectangles lie in the
            // 21 px left padding strip, which the docked inner panel does not cover.
            DrawRemoveButton(e.Graphics);
            DrawCollapseExpandButton(e.Graphics);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            // Passing false repaints only this control's surface, which is enough to redraw the
            // gradient highlight.
            Invalidate(false);
            base.OnGotFocus(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            Invalidate(false);
            base.OnLostFocus(e);
        }

        /// <summary>
        /// Move events report points outside ClientRectangle only while the control holds mouse
        /// capture, that is, a button was pressed inside and dragged out. That case stops playback
        /// and starts a Move drag carrying this panel. The whole branch needs EnableRemoveButton.
        /// </summary>
        protected override void OnMouseMove(MouseEventArgs e)
        {
            if (EnableRemoveButton)
            {
                RefreshRemoveButtonDuringMouseMove(e.Location);
                if (!ClientRectangle.Contains(e.Location))
                {
                    InvokeRequestSoundStop();
                    DoDragDrop(this, DragDropEffects.Move);
                }
            }
            // Collapse glyph hover tracking runs whether or not removal is enabled.
            RefreshCollapseExpandButtonDuringMouseMove(e.Location);
            base.OnMouseMove(e);
        }
        protected override void OnMouseClick(MouseEventArgs e)
        {
            if (EnableRemoveButton)
            {
                // The remove hit test uses the fixed rectangle at (4, 3), size 11×12, in this
                // control's coordinates.
                if (RECTANGLE_REMOVE_BUTTON.Contains(e.Location))
                {
                    InvokeRequestSoundStop();
                    if (RemoveEffect != null)
                    {
                        RemoveEffect(this);
                    }
                }
            }
            // Checked on every click. It changes state only inside the collapse glyph's rectangle
            // and only from a Hot state.
            ChangeCollapseExpandState(e.Location);
            base.OnMouseClick(e);
        }

        protected override void OnPreviewKeyDown(PreviewKeyDownEventArgs e)
        {
            base.OnPreviewKeyDown(e);
        }

        /// <summary>
        /// Programmatic removal. Unlike a click on the glyph, it does not raise RequestStopPlayback
        /// first.
        /// </summary>
        public void Remove()
        {
            if (EnableRemoveButton && RemoveEffect != null)
            {
                RemoveEffect(this);
            }
        }

        /// <summary>
        /// Flipping Checked raises CheckedChanged, so m_chkPower_CheckedChanged does the real work.
        /// A hidden power button makes this a no-op.
        /// </summary>
        public void ChangeBypassState()
        {
            if (m_chkPower.Visible)
            {
                m_chkPower.Checked = !m_chkPower.Checked;
            }
        }

        public virtual Parameter GetWaveformReadParameter()
        {
            return null;
        }

        public virtual void ResetParameters()
        {
        }

        /// <summary>
        /// The grid image comes from VelteNexGridBackgroundManager for the panel's size and is
        /// drawn over the whole client rectangle.
        /// </summary>
        protected void DrawCurveGraphGrid(AltoDoubleBufferedPanel panel, PaintEventArgs e)
        {
            e.Graphics.DrawImage(
                VelteNexGridBackgroundManager.GetImage(panel.Size),
                panel.ClientRectangle);
        }

        protected void DrawCurveGraphBorder(AltoDoubleBufferedPanel panel, PaintEventArgs e)
        {
            // Default smoothing keeps the one-pixel border unantialiased.
            e.Graphics.SmoothingMode = SmoothingMode.Default;
            using (Pen penBorder = new Pen(BACKGROUND_LIGHT, 1.0F))
            {
                // A one-pixel pen draws a rectangle one pixel wider and taller than its size, so
                // Width - 1 keeps the right and bottom edges inside. For a 200×66 panel the border
                // covers pixels 0..199 and 0..65.
                e.Graphics.DrawRectangle(penBorder, 0, 0, panel.Width - 1, panel.Height - 1);
            }
        }

        protected void DrawCurveGraphDisabled(AltoDoubleBufferedPanel panel, PaintEventArgs e)
        {
            if (panel != null && panel.Enabled == false)
            {
                // Black at alpha 64 (about 25 %) darkens a disabled graph without hiding it.
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(64, Color.Black)))
                {
                    e.Graphics.FillRectangle(brush, 0, 0, panel.Width, panel.Height);
                }
            }
        }

        /// <summary>
        /// Restores the slider to the parameter's default value. Modulation is cleared only for
        /// parameters that report IsModulable. A null entry for the name leaves the slider
        /// untouched.
        /// </summary>
        protected void ResetSlider(AltoVelteNexSliderPanel slider)
        {
            Parameter p = RackInstance.Rack.Parameters[slider.ParameterName];
            if (p != null)
            {
                slider.SetRealValue((float)p.DefaultValue);
                if (p.IsModulable())
                {
                    slider.ModulationSource = Parameter.Modulation.None;
                }
            }
        }

        /// <summary>
        /// Restores the check box to the parameter's default; a null entry does nothing.
        /// </summary>
        protected void ResetCheckBox(VelteNexCheckBox checkBox)
        {
            Parameter p = RackInstance.Rack.Parameters[checkBox.ParameterName];
            if (p != null)
            {
                checkBox.Checked = (bool)p.DefaultValue;
            }
        }

        /// <summary>
        /// Called from the RackInstance constructor; returning null keeps the picture box empty,
        /// which also makes CreateTitlePicture skip the bitmap.
        /// </summary>
        protected virtual Image GetIcon()
        {
            return null;
        }

        /// <summary>
        /// Called once from the RackInstance constructor; null means no extra content. Returned
        /// controls get focus hooks and are added to m_pnlInnerContents.
        /// </summary>
        protected virtual Control[] GetSpecificContentControls()
        {
            return null;
        }

        protected VelteNexNoiseBandsPanel GetNoiseBandsPanel(string parameterName)
        {
            // The panel is bound to the rack's "Resonances" entry and sized 200×66, so it shares
            // the random range sliders' width.
            var parameter = (NoiseBandsParameter)(this.RackInstance.Rack.Parameters["Resonances"]);

            VelteNexNoiseBandsPanel noiseBandsPanel = new VelteNexNoiseBandsPanel("Resonances", parameter);
            noiseBandsPanel.Size = new Size(WIDTH_OF_RANDOM_RANGE_SLIDER, 66);
            return noiseBandsPanel;
        }

        /// <summary>
        /// The parameter must be a NumberParameter, otherwise the cast throws InvalidCastException.
        /// Type, scale, unit and range are copied from it onto the slider, and the slider's changes
        /// flow back through slider_ValueChanged and slider_ModulationSourceChanged.
        /// </summary>
        protected AltoVelteNexSliderPanel GetRandomRangeSlider(string parameterName)
        {
            Parameter param = this.RackInstance.Rack.Parameters[parameterName];
            NumberParameter parameter = (NumberParameter)param;

            AltoVelteNexSliderPanel slider = new AltoVelteNexSliderPanel()
            {
                Width = WIDTH_OF_RANDOM_RANGE_SLIDER,
                ParameterName = parameterName,
                DisplayingParameterName = parameter.Name,
                IsInteger = parameter.m_type == NumberParameter.NumberType.Integer,
                ValueScale = parameter.m_scale,
                Unit = parameter.m_unit,
            };
            slider.SetRealRange(parameter.m_minValue, parameter.m_maxValue); // こっちを先に設定
            slider.SetRealValue((float)parameter.Value);

            // The same image is used for the normal thumb and the random-disabled thumb. Modulable
            // parameters get the empty random thumb; the others get the disabled one.
            Bitmap thumbImage = param.IsModulable()
                ? Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Empty
                : Alto.Properties.Resources.VelteNex_ARRS_Thumb_Random_Disabled;
            slider.ThumbImage = thumbImage;
            slider.ThumbRandomDisableImage = thumbImage;

            slider.ValueChanged += slider_ValueChanged;
            slider.ModulationSourceChanged += slider_ModulationSourceChanged;
            var randomRange = parameter.ModulationAmount;
            slider.ModulationSource = parameter.ModulationSource;
            slider.RandomValue = randomRange;
            // A non-modulable parameter gets a slider whose random range and modulation source
            // cannot be changed by the user.
            if (!parameter.IsModulable())
            {
                slider.DisabledRandomRange();
                slider.ProhibitChangeModulationSource();
            }
            return slider;
        }

        /// <summary>
        /// The parameter must be a BooleanParameter. The check box is 16 px high, with the
        /// parameter's display name as its text. EnabledChanged is hooked so the text dims when the
        /// power toggle disables content.
        /// </summary>
        protected VelteNexCheckBox GetCheckBox(string parameterName, int width)
        {
            VelteNex.Data.BooleanParameter param = (VelteNex.Data.BooleanParameter)RackInstance.Rack.Parameters[parameterName];
            VelteNexCheckBox chk = new VelteNexCheckBox()
            {
                ParameterName = parameterName,
                Text = param.Name,
                Checked = (bool)param.Value,
                Width = width,
                Height = 16,
                CheckedImage = Alto.Properties.Resources.VelteNex_CHK_Red_Checked
            };
            chk.CheckedChanged += chkBoolParameter_CheckedChanged;
            chk.EnabledChanged += chkBoolParameter_EnabledChanged;
            return chk;
        }

        /// <summary>
        /// The parameter must be an EnumParameter. Its value names become the items, and its
        /// current value is unboxed to short as the selected index.
        /// </summary>
        protected VelteNexComboBoxPanel GetComboBoxPanel(string parameterName, int width)
        {
            VelteNex.Data.EnumParameter param =
                (VelteNex.Data.EnumParameter)RackInstance.Rack.Parameters[parameterName];

            VelteNexComboBoxPanel pnl = new VelteNexComboBoxPanel
            {
                Width=width,
                ParameterName = parameterName,
                Title = param.Name,
                Items = param.m_valueNames,
                SelectedIndex = (short)param.Value,
            };
            pnl.IndexChanged += pnl_IndexChanged;
            return pnl;
        }

        protected void HidePowerButton()
        {
            // Hiding the power button also turns ChangeBypassState into a no-op.
            m_chkPower.Visible = false;
        }

        protected void RaiseFilePathChanged()
        {
            if (FilePathChanged != null)
            {
                FilePathChanged(this);
            }
        }

        protected virtual void SliderValueChanged(VelteNex.Data.NumberParameter parameter)
        {
        }

        protected virtual void ComboBoxSelectedIndexChanged(VelteNex.Data.EnumParameter parameter)
        {
        }

        protected void InvokeRequestSoundStop()
        {
            if (RequestStopPlayback != null)
            {
                RequestStopPlayback(this);
            }
        }

        /// <summary>
        ///  表示文字列とポップアップ表示を柔軟に入れ替える処理
        /// </summary>
        /// <remarks>表示文字列を短くするよりも、横幅まで書ける場合はなるべくそのまま使いたい</remarks>
        protected string GetCompactPathText(string source, Label label)
        {
            //実質的なラベルのサイズを取得
            Size size = label.ClientRectangle.Size;
            // Usable text area is the client size minus padding. For example, a 300 px label with
            // 3 px padding each side leaves 294 px.
            size.Width = size.Width - label.Padding.Horizontal;
            size.Height = size.Height - label.Padding.Vertical;

            // MeasureText with ModifyString writes the shortened text into the string it is given,
            // so a separate copy keeps the caller's string unchanged.
            string drawText = string.Copy(source);      //描画する文字列
            TextFormatFlags flag = TextFormatFlags.ModifyString | TextFormatFlags.NoClipping | TextFormatFlags.PathEllipsis;       //サイズに収まらなかったら省略記号を使う

            //横幅調整
            Size textSize = TextRenderer.MeasureText(drawText, label.Font, size, flag);
            // The modified buffer keeps its original length, so the text after the first '\0' is
            // leftover from the source.
            drawText = drawText.Split('\0')[0]; //終端文字以降を切り捨てる

            // Trimming runs only when the ellipsis result still reaches the usable width.
            if (textSize.Width >= size.Width)
            {
                if (drawText.Contains("..."))
                {
                    //「...」が含まれている場合、左詰めに変更する
                    int startIndex = drawText.IndexOf("...") + 3;
                    //左側を削っていく
                    do
                    {
                        // startIndex stays just after "...", so each pass removes the first
                        // character following the ellipsis. For example, "C:\...\Sounds\kick.wav"
                        // loses "\", then "S", and so on, until the width drops below size.Width -
                        // 1.
                        drawText = drawText.Remove(startIndex, 1);  //先頭の文字を削除する
                        // This measure uses no flags and no proposed size, so it returns the plain
                        // width of the current text.
                        textSize = TextRenderer.MeasureText(drawText, label.Font);   //描画領域のサイズを計測
                    } while (textSize.Width >= size.Width - 1);
                }
                else
                {
                    //「…」が含まれていない場合、右側を削っていく
                    Size drawSize = new Size(size.Width, size.Height);
                    do
                    {
                        // Each pass narrows the proposed width by 1 px. The ellipsis is recomputed
                        // from the current drawText, and the loop continues until the measured
                        // width is below size.Width - 1.
                        drawSize = new Size(drawSize.Width - 1, drawSize.Height);  //描画幅を1pt引く
                        textSize = TextRenderer.MeasureText(drawText, label.Font, drawSize, flag);   //描画領域のサイズを計測
                        drawText = drawText.Split('\0')[0];  //文字列分割処理が削ってくれないので削る
                    } while (textSize.Width >= size.Width - 1);
                }
            }

            // When the first measure already fits, the source text comes back unchanged, without
            // ellipsis.
            return drawText;
        }


        /// <summary>
        /// The title comes from the rack type named in VelteNexEffectPanelAttribute on the concrete
        /// panel class. That type must derive from Rack and have a public parameterless
        /// constructor. Without the attribute, the designer text stays.
        /// </summary>
        private void SetupTitleLabel()
        {
            // The title font is 11 pt Didact Gothic from the application's private font
            // collection.
            m_lblTitle.Font = new Font(GUIUtils.FONT_FAMILIES[GUIUtils.PrivateFontNames.DidactGothic_Regular], 11);
            // Passing true also searches base classes. Only the first VelteNexEffectPanelAttribute
            // found is used, because the loop returns after it.
            var customAttributes = GetType().GetCustomAttributes(true);
            foreach (var attr in customAttributes)
            {
                var effectAttr = attr as VelteNexEffectPanelAttribute;
                if (effectAttr != null)
                {
                    // A throwaway Rack of the named type is created only to read its Name, which
                    // is shown in upper case.
                    var r = (Rack)Activator.CreateInstance(effectAttr.EffectType);
                    m_lblTitle.Text = r.Name.ToUpper();
                    return;
                }
            }
        }

        private void SetupPowerButton()
        {
            // Checked is assigned before the handler is attached, so no CheckedChanged work runs
            // here.
            m_chkPower.BackColor = BackColor;
            m_chkPower.Checked = RackInstance.Enabled;
            m_chkPower.CheckedChanged += m_chkPower_CheckedChanged;

            // Focus changes on the power button repaint the panel so the red focus highlight
            // follows it.
            m_chkPower.GotFocus += (sender,e)=> { Invalidate(false); };
            m_chkPower.LostFocus += (sender, e) => { Invalidate(false); };
        }

        private void SetupIcon()
        {
            Image icon = GetIcon();
            if (icon != null)
            {
                // With a null icon the picture box stays empty, and the live label and picture box
                // remain in place of the title bitmap.
                m_picIcon.Image = icon;
            }
        }

        private void SetupSpecificContents()
        {
            Control[] contents = GetSpecificContentControls();
            if (contents != null)
            {
                foreach (var control in contents)
                {
                    // Focus hooks are attached recursively before the controls join the panel, so
                    // focus on any nested control refreshes the header highlight.
                    AddFocusEventToControl(control);
                }
                // Suspending layout lets the whole AddRange be laid out once, in PerformLayout,
                // instead of once per control.
                m_pnlInnerContents.SuspendLayout();
                m_pnlInnerContents.Controls.AddRange(contents);
                m_pnlInnerContents.ResumeLayout();
                m_pnlInnerContents.PerformLayout();
            }
            if (!m_chkPower.Checked)
            {
                // Setting Checked in SetupPowerButton happens before the handler is attached, so
                // it raises nothing. For a disabled effect the handler is called here to disable
                // the content controls just added. This runs the whole handler, including setting
                // VelteNex.IsModified and raising RequestStopPlayback and BypassStateChanged.
                m_chkPower_CheckedChanged(m_chkPower, EventArgs.Empty);
            }
        }

        private void DrawCollapseExpandButton(Graphics g)
        {
            // With removal disabled, the collapse glyph takes the top slot at (4, 3); otherwise it
            // sits below the remove glyph at (4, 18).
            Rectangle rect = EnableRemoveButton ? RECTANGLE_COLLAPSE_BUTTON : RECTANGLE_REMOVE_BUTTON;
            switch (m_stateCollapseExpand)
            {
                case CollapseExpandButtonStates.CollapseHot:
                    g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectCollapseHot, rect);
                    break;
                case CollapseExpandButtonStates.CollapseNormal:
                    g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectCollapseNormal, rect);
                    break;
                case CollapseExpandButtonStates.CollapsePressed:
                    g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectCollapsePressed, rect);
                    break;
                case CollapseExpandButtonStates.ExpandHot:
                    g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectExpandHot, rect);
                    break;
                case CollapseExpandButtonStates.ExpandNormal:
                    g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectExpandNormal, rect);
                    break;
                case CollapseExpandButtonStates.ExpandPressed:
                    g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectExpandPressed, rect);
                    break;
            }
        }

        private void DrawRemoveButton(Graphics g)
        {
            // Nothing is drawn when removal is disabled, which leaves the top slot free for the
            // collapse glyph.
            if (EnableRemoveButton)
            {
                switch (m_stateRemoveButton)
                {
                    case RemoveButtonStates.Hot:
                        g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectRemoveHot, RECTANGLE_REMOVE_BUTTON);
                        break;
                    case RemoveButtonStates.Normal:
                        g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectRemoveNormal, RECTANGLE_REMOVE_BUTTON);
                        break;
                    case RemoveButtonStates.Pressed:
                        g.DrawImage(Alto.Properties.Resources.VelteNex_BTN_EffectRemovePressed, RECTANGLE_REMOVE_BUTTON);
                        break;
                }
            }
        }

        private void AddFocusEventToControl(Control target)
        {
            // Only controls present at this moment are hooked; descendants added later do not get
            // these handlers.
            target.GotFocus += (sender, e) => { Invalidate(false); };
            target.LostFocus += (sender, e) => { Invalidate(false); };
            foreach(Control c in target.Controls)
            {
                AddFocusEventToControl(c);
            }
        }

        /// <summary>
        /// Only the Normal-to-Hot and Hot-to-Normal transitions invalidate, so further moves inside
        /// or outside the glyph cause no repaint.
        /// </summary>
        private void RefreshRemoveButtonDuringMouseMove(Point mouseLocation)
        {
            if (RECTANGLE_REMOVE_BUTTON.Contains(mouseLocation))
            {
                if (m_stateRemoveButton == RemoveButtonStates.Normal)
                {
                    m_stateRemoveButton = RemoveButtonStates.Hot;
                    Invalidate(RECTANGLE_REMOVE_BUTTON);
                }
            }
            else if (m_stateRemoveButton == RemoveButtonStates.Hot)
            {
                m_stateRemoveButton = RemoveButtonStates.Normal;
                Invalidate(RECTANGLE_REMOVE_BUTTON);
            }
        }

        /// <summary>
        /// The hover state changes within the current glyph family, so the collapse/expand choice
        /// is kept and only Normal and Hot swap.
        /// </summary>
        private void RefreshCollapseExpandButtonDuringMouseMove(Point mouseLocation)
        {
            Rectangle rect = EnableRemoveButton ? RECTANGLE_COLLAPSE_BUTTON : RECTANGLE_REMOVE_BUTTON;
            if (rect.Contains(mouseLocation))
            {
                if (m_stateCollapseExpand == CollapseExpandButtonStates.CollapseNormal)
                {
                    m_stateCollapseExpand = CollapseExpandButtonStates.CollapseHot;
                    Invalidate(rect);
                }
                else if (m_stateCollapseExpand == CollapseExpandButtonStates.ExpandNormal)
                {
                    m_stateCollapseExpand = CollapseExpandButtonStates.ExpandHot;
                    Invalidate(rect);
                }
            }
            else
            {
                if (m_stateCollapseExpand == CollapseExpandButtonStates.CollapseHot)
                {
                    m_stateCollapseExpand = CollapseExpandButtonStates.CollapseNormal;
                    Invalidate(rect);
                }
                else if (m_stateCollapseExpand == CollapseExpandButtonStates.ExpandHot)
                {
                    m_stateCollapseExpand = CollapseExpandButtonStates.ExpandNormal;
                    Invalidate(rect);
                }
            }
        }

        /// <summary>
        /// A click acts only from a Hot state, which mouse movement over the glyph has already set.
        /// CollapseHot becomes ExpandHot and hides the content; ExpandHot becomes CollapseHot and
        /// shows it again. The Invalidate inside ChangeParameterControlVisible repaints the glyph.
        /// </summary>
        private void ChangeCollapseExpandState(Point mouseLocation)
        {
            Rectangle rect = EnableRemoveButton ? RECTANGLE_COLLAPSE_BUTTON : RECTANGLE_REMOVE_BUTTON;
            if (rect.Contains(mouseLocation))
            {
                if (m_stateCollapseExpand == CollapseExpandButtonStates.CollapseHot)
                {
                    m_stateCollapseExpand = CollapseExpandButtonStates.ExpandHot;
                    ChangeParameterControlVisible(false);
                }
                else if (m_stateCollapseExpand == CollapseExpandButtonStates.ExpandHot)
                {
                    m_stateCollapseExpand = CollapseExpandButtonStates.CollapseHot;
                    ChangeParameterControlVisible(true);
                }
            }
        }

        /// <summary>
        /// Sets Visible to the argument on every content control except the power button and the
        /// header controls. With AutoSize and GrowAndShrink, the inner panel and this panel resize
        /// to match.
        /// </summary>
        private void ChangeParameterControlVisible(bool isCollapse)
        {
            List<Control> controls = new List<Control>();
            foreach (Control ctrl in m_pnlInnerContents.Controls)
            {
                if (ctrl != m_chkPower && ctrl != m_picIcon && ctrl != m_lblTitle)
                {
                    controls.Add(ctrl);
                }
            }

            // Controls are sorted by Top in ascending order. Hiding (false) walks top to bottom;
            // showing (true) is reversed and walks bottom to top.
            controls.Sort((c1, c2) => { return c1.Top - c2.Top; });
            if (isCollapse)
            {
                controls.Reverse();
            }
            controls.ForEach(c => c.Visible = isCollapse);
            Invalidate(false);
        }

        private void CreateTitlePicture()
        {
            if (m_picIcon.Image == null) return;

            // Bitmap width is the icon width plus the gap around the label. With the designer
            // values it is 19 + 0 + 481 + 0 = 500 px, and the height follows the icon at 25 px.
            int titlePictureWidth = m_picIcon.Width + m_picIcon.Margin.Right;
            titlePictureWidth += m_lblTitle.Width + m_lblTitle.Margin.Left;
            m_bmpTitle = new Bitmap(titlePictureWidth, m_picIcon.Height);
            using (Graphics g = Graphics.FromImage(m_bmpTitle))
            {
                g.Clear(BackColor);
                g.DrawImage(m_picIcon.Image, new Rectangle(0, 0, m_picIcon.Width, m_picIcon.Height));
                // The text starts at the bitmap's width minus the label's width, which is 500 -
                // 481 = 19 with the designer values, just right of the icon.
                int titleLeft = m_bmpTitle.Width - m_lblTitle.Width;
                TextRenderer.DrawText(g, m_lblTitle.Text, m_lblTitle.Font, new Rectangle(titleLeft, 0, m_lblTitle.Width, m_lblTitle.Height), m_lblTitle.ForeColor, 
                    BackColor, TextFormatFlags.VerticalCenter);
            }
            // From here one bitmap painted at the icon's old Location replaces the two child
            // controls. m_picIcon and m_lblTitle stay alive, and their Location and Text are still
            // read.
            m_pnlInnerContents.Paint += m_pnlInnerContents_Paint;
            m_pnlInnerContents.Controls.Remove(m_lblTitle);
            m_pnlInnerContents.Controls.Remove(m_picIcon);
        }

        void VelteNexEffectPanelBase_Disposed(object sender, EventArgs e)
        {
            if (m_bmpTitle != null)
            {
                m_bmpTitle.Dispose();
                m_bmpTitle = null;
            }
        }

        private void m_pnlInnerContents_Paint(object sender, PaintEventArgs e)
        {
            if (m_bmpTitle != null)
            {
                e.Graphics.DrawImage(m_bmpTitle, new Rectangle(m_picIcon.Location, m_bmpTitle.Size));
            }
        }

        /// <summary>
        /// Copies the slider's value and random width into the parameter. RandomRange keeps the raw
        /// width, while ModulationAmount is clamped to [0, 1]: 1.3 becomes 1.0 and -0.2 becomes 0.
        /// Afterwards the SliderValueChanged hook runs.
        /// </summary>
        private void slider_ValueChanged(AltoVelteNexSliderPanel sender, float value, float randomMin, float randomMax)
        {
            if (RackInstance != null && RackInstance.Rack.Parameters.ContainsKey(sender.ParameterName))
            {
                NumberParameter parameter = RackInstance.Rack.Parameters[sender.ParameterName] as NumberParameter;
                if (parameter != null)
                {
                    VelteNex.VelteNex.IsModified = true;
                    parameter.Value = value;
                    parameter.RandomRange = sender.RandomValue;
                    parameter.ModulationAmount = Math.Max(0.0f, Math.Min(1.0f, sender.RandomValue));
                    SliderValueChanged(parameter);
                }
            }
        }

        /// <summary>
        /// Switching to a real source restores the slider's range and random width from the
        /// parameter's stored RandomRange and re-derives the clamped ModulationAmount. Switching to
        /// None stores only the source, so RandomRange stays available for the next switch.
        /// </summary>
        private void slider_ModulationSourceChanged(AltoVelteNexSliderPanel sender)
        {
            if (RackInstance != null && RackInstance.Rack.Parameters.ContainsKey(sender.ParameterName))
            {
                NumberParameter parameter = RackInstance.Rack.Parameters[sender.ParameterName] as NumberParameter;
                if (parameter != null)
                {
                    VelteNex.VelteNex.IsModified = true;
                    parameter.ModulationSource = sender.ModulationSource;
                    if (sender.ModulationSource != VelteNex.Data.Parameter.Modulation.None)
                    {
                        sender.SetRealRange(parameter.m_minValue, parameter.m_maxValue);
                        sender.RandomValue = parameter.RandomRange;
                        parameter.ModulationAmount = Math.Max(0.0f, Math.Min(1.0f, sender.RandomValue));
                    }
                }
            }
        }

        private void chkBoolParameter_CheckedChanged(object sender, EventArgs e)
        {
            VelteNexCheckBox chk = sender as VelteNexCheckBox;
            if (chk != null)
            {
                // A missing or non-boolean entry leaves the parameter and the IsModified flag
                // untouched.
                var p = RackInstance.Rack.Parameters[chk.ParameterName] as VelteNex.Data.BooleanParameter;
                if (p != null)
                {
                    VelteNex.VelteNex.IsModified = true;
                    p.Value = chk.Checked;
                }
            }
        }

        private void m_chkPower_CheckedChanged(object sender, EventArgs e)
        {
            CheckBox chk = sender as CheckBox;
            if (chk != null)
            {
                VelteNex.VelteNex.IsModified = true;
                InvokeRequestSoundStop();
                // The rack's enabled flag follows the toggle before the controls change, so
                // BypassStateChanged listeners see the new state.
                RackInstance.Enabled = chk.Checked;
                List<Control> controls = new List<Control>();
                foreach (Control ctrl in m_pnlInnerContents.Controls)
                {
                    if (ctrl != m_chkPower && ctrl != m_picIcon && ctrl != m_lblTitle)
                    {
                        controls.Add(ctrl);
                    }
                }
                // Disabling content also greys VelteNexCheckBox text through
                // chkBoolParameter_EnabledChanged.
                controls.ForEach(c => c.Enabled = chk.Checked);
                if (BypassStateChanged != null)
                {
                    BypassStateChanged(this);
                }
            }
        }

        void chkBoolParameter_EnabledChanged(object sender, EventArgs e)
        {
            var chk = sender as VelteNexCheckBox;
            if (chk != null)
            {
                // White text when enabled, grey when disabled, matching the darker look of
                // disabled content.
                chk.ForeColor = chk.Enabled? Color.White: Color.Gray;
            }
        }

        private void pnl_IndexChanged(VelteNexComboBoxPanel sender)
        {
            var param = RackInstance.Rack.Parameters[sender.ParameterName] as VelteNex.Data.EnumParameter;
            if (param != null)
            {
                VelteNex.VelteNex.IsModified = true;
                // The combo's SelectedIndex becomes the parameter value, and the
                // ComboBoxSelectedIndexChanged hook runs afterwards.
                param.Value = sender.SelectedIndex;
                ComboBoxSelectedIndexChanged(param);
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            m_pnlInnerContents = new AltoDoubleBufferedPanel();
            m_picIcon = new System.Windows.Forms.PictureBox();
            m_chkPower = new VelteNexPowerButton();
            m_lblTitle = new System.Windows.Forms.Label();
            m_pnlInnerContents.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(m_picIcon)).BeginInit();
            this.SuspendLayout();
            // 
            // m_pnlInnerContents
            // 
            m_pnlInnerContents.AutoSize = true;
            m_pnlInnerContents.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            m_pnlInnerContents.Controls.Add(m_picIcon);
            m_pnlInnerContents.Controls.Add(m_chkPower);
            m_pnlInnerContents.Controls.Add(m_lblTitle);
            m_pnlInnerContents.Dock = System.Windows.Forms.DockStyle.Fill;
            m_pnlInnerContents.Location = new System.Drawing.Point(50 - 1 - 1 - 27, 1);
            m_pnlInnerContents.Name = "m_pnlInnerContents";
            m_pnlInnerContents.Size = new System.Drawing.Size(652, 31);
            m_pnlInnerContents.TabIndex = 0;
            // 
            // m_picIcon
            // 
            m_picIcon.Location = new System.Drawing.Point(34, 3);
            m_picIcon.Margin = new System.Windows.Forms.Padding(3, 3, 0, 3);
            m_picIcon.Name = "m_picIcon";
            m_picIcon.Size = new System.Drawing.Size(19, 25);
            m_picIcon.TabIndex = 3;
            m_picIcon.TabStop = false;
            // 
            // m_chkPower
            // 
            m_chkPower.Appearance = System.Windows.Forms.Appearance.Button;
            m_chkPower.AutoSize = true;
            m_chkPower.Location = new System.Drawing.Point(3, 3);
            m_chkPower.MaximumSize = new System.Drawing.Size(25, 25);
            m_chkPower.MinimumSize = new System.Drawing.Size(25, 25);
            m_chkPower.Name = "m_chkPower";
            m_chkPower.Size = new System.Drawing.Size(25, 25);
            m_chkPower.TabIndex = 0;
            m_chkPower.Text = "velteNexPowerButton1";
            m_chkPower.UseVisualStyleBackColor = true;
            // 
            // m_lblTitle
            // 
            m_lblTitle.Location = new System.Drawing.Point(53, 3);
            m_lblTitle.Margin = new System.Windows.Forms.Padding(0, 3, 3, 3);
            m_lblTitle.Name = "m_lblTitle";
            m_lblTitle.Size = new System.Drawing.Size(481, 25);
            m_lblTitle.TabIndex = 1;
            m_lblTitle.Text = "Title";
            m_lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // VelteNexEffectPanelBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoSize = true;
            AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.FromArgb(48, 55, 64);
            this.Controls.Add(m_pnlInnerContents);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ForeColor = System.Drawing.Color.White;
            this.Margin = new System.Windows.Forms.Padding(3, 3, 3, 12);
            this.MaximumSize = new System.Drawing.Size(674, 1000);
            this.MinimumSize = new System.Drawing.Size(674, 33);
            this.Name = "VelteNexEffectPanelBase";
            this.Padding = new System.Windows.Forms.Padding(21, 1, 1, 1);
            this.Size = new System.Drawing.Size(674, 33);
            m_pnlInnerContents.ResumeLayout(false);
            m_pnlInnerContents.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(m_picIcon)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label m_lblTitle;
        /// <summary>
        /// Docked to fill this control inside its 21 px left padding. The constructor adds subclass
        /// content here, and collapse and bypass act on every child here except the header
        /// controls.
        /// </summary>
        protected AltoDoubleBufferedPanel m_pnlInnerContents;
        private VelteNexPowerButton m_chkPower;
        private System.Windows.Forms.PictureBox m_picIcon;
        #endregion

        private enum RemoveButtonStates
        {
            Normal = 0,
            Hot = 1,
            Pressed = 2
        }

        /// <summary>
        /// Values 0-2 are the collapse family and 3-5 the expand family. Only the Normal and Hot
        /// members of each family change through the mouse handlers.
        /// </summary>
        private enum CollapseExpandButtonStates
        {
            CollapseNormal = 0,
            CollapseHot = 1,
            CollapsePressed = 2,
            ExpandNormal = 3,
            ExpandHot = 4,
            ExpandPressed = 5,
        }

        /// <summary>
        /// Handlers receive only the panel that raised the event, with no event data.
        /// </summary>
        public delegate void VelteNexEffectPanelEventHandler(VelteNexEffectPanelBase sender);

        /// <summary>
        /// BACKGROUND matches the designer's BackColor, and the DARK, DARK_DARK and LIGHT variants
        /// step the same hue down or up for derived panels and the graph border.
        /// </summary>
        public static readonly Color BACKGROUND = Color.FromArgb(48, 55, 64);
        public static readonly Color BACKGROUND_DARK = Color.FromArgb(36, 41, 48);
        public static readonly Color BACKGROUND_DARK_DARK = Color.FromArgb(24, 28, 32);
        public static readonly Color BACKGROUND_LIGHT = Color.FromArgb(60, 69, 80);

        /// <summary>
        /// Vertical gradient from this red at the top to the dark bottom colour; focus replaces the
        /// top colour with pure red.
        /// </summary>
        private static readonly Color COLOR_OF_LABEL_TOP = Color.FromArgb(215, 93, 103);
        private static readonly Color COLOR_OF_LABEL_BOTTOM = Color.FromArgb(97, 25, 22);
        /// <summary>
        /// Both glyphs are 11×12 and lie at x = 4..14, inside the 21 px left padding. The collapse
        /// slot is 15 px below the remove slot.
        /// </summary>
        private static readonly Rectangle RECTANGLE_REMOVE_BUTTON = new Rectangle(4, 3, 11, 12);
        private static readonly Rectangle RECTANGLE_COLLAPSE_BUTTON = new Rectangle(4, 18, 11, 12);
    }
}
