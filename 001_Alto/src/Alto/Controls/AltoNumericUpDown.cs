/*
 * Provides a numeric spin box made of a borderless text box and two hand-drawn step buttons inside
 * a painted double border. The buttons, the Up and Down arrow keys and a repeat timer all change
 * the number through the Value setter. That setter clamps the number to Minimum and Maximum,
 * rounds it, writes it back to the text box and raises ValueChanged. Typed or pasted text goes the
 * other way: NumericTextBox filters the characters, and when focus is lost, a control key is typed
 * or (optionally) the text changes, it hands the text to m_textBox_CheckValue, which parses it and
 * commits it through the same setter. Layout is computed in SizeChanged, and the text box's events
 * are only wired up and the box added in Load.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Alto.Controls
{
    public class AltoNumericUpDown : UserControl
    {
        /// <summary>
        /// Raised by the Value setter with the stored value on every set, including sets that leave
        /// the number unchanged and the fallback set after unparsable text.
        /// </summary>
        public event ValueChangedEventHandler ValueChanged;

        /// <summary>
        /// Color of the outer one-pixel border ring drawn in OnPaintBackground.
        /// </summary>
        private Color m_borderColor1 = Color.FromArgb(76, 87, 101);
        public Color BorderColor1
        {
            get { return m_borderColor1; }
            set { m_borderColor1 = value; }
        }

        /// <summary>
        /// Color of the inner border ring, drawn one pixel inside the outer ring.
        /// </summary>
        private Color m_borderColor2 = Color.FromArgb(41, 55, 72);
        public Color BorderColor2
        {
            get { return m_borderColor2; }
            set { m_borderColor2 = value; }
        }

        // Work space defines where numericupdown's contents are fit in.
        private Rectangle m_workSpace = Rectangle.Empty;

        // Up & Down buttons
        private class UpDownButtons
        {
            /// <summary>
            /// When false, DrawTriangles lays a translucent gray layer over both buttons after
            /// drawing them.
            /// </summary>
            public bool Enabled
            {
                get { return m_bEnabled; }
                set { m_bEnabled = value; }
            }
            private RectangleF m_upButtonBounds = RectangleF.Empty;
            private RectangleF m_downButtonBounds = RectangleF.Empty;
            private bool m_bEnabled = true;
            /// <summary>
            /// Set by CheckButtonState and read by DrawTriangles to choose which button gets a
            /// highlighted border. It starts as Normal.
            /// </summary>
            private ButtonState m_buttonState;

            // Buttoon States
            private enum ButtonState
            {
                Normal,
                UpHot,
                UpDown,
                DownHot,
                DownDown,
            }

            public UpDownButtons()
            {
            }

            /// <summary>
            /// The up half runs bg1 to bg2 and the down half bg2 to bg1, so the two halves mirror
            /// each other. The bounds must already have been set by UpdateBounds, because the
            /// gradient brushes are built from those rectangles.
            /// </summary>
            public void DrawUpDownButtons(Graphics g, Color bg1, Color bg2, Color t1, Color t2)
            {
                // Draw buttons
                using (LinearGradientBrush upBrush = new LinearGradientBrush(m_upButtonBounds, bg1, bg2, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(upBrush, m_upButtonBounds);
                }
                using (LinearGradientBrush downBrush = new LinearGradientBrush(m_downButtonBounds, bg2, bg1, LinearGradientMode.Vertical))
                {
                    g.FillRectangle(downBrush, m_downButtonBounds);
                }
                // Draw triangles.
                DrawTriangles(g, t1, t2);
            }

            /// <summary>
            /// The button strip is buttonWidth wide, right-aligned in the work space and split into
            /// two equal halves. Example: work space (2,2,96,16) and width 14 give up (84,2,14,8)
            /// and down (84,10,14,8).
            /// </summary>
            public void UpdateBounds(Rectangle parentWorkSpace, int buttonWidth)
            {
                RectangleF bounds = new RectangleF(0.0f, parentWorkSpace.Y, buttonWidth, parentWorkSpace.Height);
                bounds.X = parentWorkSpace.X + parentWorkSpace.Width - buttonWidth;
                this.m_upButtonBounds = new RectangleF(bounds.X, bounds.Y, bounds.Width, bounds.Height / 2);
                this.m_downButtonBounds = new RectangleF(bounds.X, this.m_upButtonBounds.Bottom, bounds.Width, this.m_upButtonBounds.Height);
            }

            /// <summary>
            /// The up rectangle is tested first. The halves share an edge, and RectangleF.Contains
            /// excludes the bottom edge, so with the bounds above a point at y = 10 is reported as
            /// Down.
            /// </summary>
            public ButtonKind CheckDownButton(Point mousePos)
            {
                if (this.m_upButtonBounds.Contains(mousePos)) return ButtonKind.Up;
                if (this.m_downButtonBounds.Contains(mousePos)) return ButtonKind.Down;
                return ButtonKind.None;
            }

            /// <summary>
            /// A MouseUp kind changes nothing, so a pressed look stays until the next move or
            /// press.
            /// </summary>
            public void CheckButtonState(Point mousePos, MouseButtonEvetKind kind)
            {
                ButtonKind state = this.CheckDownButton(mousePos);
                if (kind == MouseButtonEvetKind.MouseDown)
                {
                    if (state == ButtonKind.Up)
                        this.m_buttonState = ButtonState.UpDown;
                    else if (state == ButtonKind.Down)
                        this.m_buttonState = ButtonState.DownDown;
                    else
                        this.m_buttonState = ButtonState.Normal;
                }
                else if (kind == MouseButtonEvetKind.MouseMove)
                {
                    if (state == ButtonKind.Up)
                        this.m_buttonState = ButtonState.UpHot;
                    else if (state == ButtonKind.Down)
                        this.m_buttonState = ButtonState.DownHot;
                    else
                        this.m_buttonState = ButtonState.Normal;
                }
            }

            /// <summary>
            /// Each arrow is three one-pixel rows of widths 1, 3 and 5 centred on the button,
            /// shading from t1 at the tip to t2 at the base. The middle row is the channel-wise
            /// average; with the default colors (178,169,135) and (171,139,18) it is (174,154,76).
            /// </summary>
            private void DrawTriangles(Graphics g, Color t1, Color t2)
            {
                SolidBrush brush1 = new SolidBrush(t1);
                SolidBrush brush2 = new SolidBrush(Color.FromArgb((t1.R + t2.R) / 2, (t1.G + t2.G) / 2, (t1.B + t2.B) / 2));
                SolidBrush brush3 = new SolidBrush(t2);
                PointF p = PointF.Empty;

                // Calculate position of up button triangle to draw in center of the rectangle
                p.X = this.m_upButtonBounds.X + this.m_upButtonBounds.Width / 2; 
                p.Y = this.m_upButtonBounds.Y + this.m_upButtonBounds.Height / 2;

                // The up arrow points upward: the tip sits one pixel above the centre and the
                // wider rows go down from it.
                g.FillRectangle(brush1, p.X, p.Y - 1, 1, 1);
                g.FillRectangle(brush2, p.X - 1, p.Y, 3, 1);
                g.FillRectangle(brush3, p.X - 2, p.Y + 1, 5, 1); 
                
                // Calculate position of down button triangle to draw in center of the rectangle
                p.X = this.m_downButtonBounds.X + this.m_downButtonBounds.Width / 2; 
                p.Y = this.m_downButtonBounds.Y + this.m_downButtonBounds.Height / 2;
                // The down arrow mirrors the up arrow, with the 5-pixel base two rows above the
                // centre and the tip on the centre row.
                g.FillRectangle(brush3, p.X - 2, p.Y - 2, 5, 1); 
                g.FillRectangle(brush2, p.X - 1, p.Y - 1, 3, 1);
                g.FillRectangle(brush1, p.X, p.Y, 1, 1);

                brush1.Dispose();
                brush2.Dispose();
                brush3.Dispose();

                // Both buttons are outlined in the base color, then the pressed or hovered one is
                // redrawn over it in a lighter color. Pressed uses (134,152,151), which is lighter
                // than the hover color (98,118,117).
                Pen borderPen = new Pen(Color.FromArgb(76, 87, 101), 1.0f);
                switch (this.m_buttonState)
                {
                    case ButtonState.Normal: 
                        g.DrawRectangle(borderPen, this.m_upButtonBounds.X, this.m_upButtonBounds.Y, this.m_upButtonBounds.Width, this.m_upButtonBounds.Height);
                        g.DrawRectangle(borderPen, this.m_downButtonBounds.X, this.m_downButtonBounds.Y, this.m_downButtonBounds.Width, this.m_downButtonBounds.Height); 
                        break;
                    case ButtonState.UpDown: 
                        g.DrawRectangle(borderPen, this.m_downButtonBounds.X, this.m_downButtonBounds.Y, this.m_downButtonBounds.Width, this.m_downButtonBounds.Height); 
                        borderPen.Color = Color.FromArgb(134, 152, 151);
                        g.DrawRectangle(borderPen, this.m_upButtonBounds.X, this.m_upButtonBounds.Y, this.m_upButtonBounds.Width, this.m_upButtonBounds.Height);
                        break;
                    case ButtonState.DownDown: 
                        g.DrawRectangle(borderPen, this.m_upButtonBounds.X, this.m_upButtonBounds.Y, this.m_upButtonBounds.Width, this.m_upButtonBounds.Height); 
                        borderPen.Color = Color.FromArgb(134, 152, 151);
                        g.DrawRectangle(borderPen, this.m_downButtonBounds.X, this.m_downButtonBounds.Y, this.m_downButtonBounds.Width, this.m_downButtonBounds.Height); 
                        break;
                    case ButtonState.UpHot: 
                        g.DrawRectangle(borderPen, this.m_downButtonBounds.X, this.m_downButtonBounds.Y, this.m_downButtonBounds.Width, this.m_downButtonBounds.Height);
                        borderPen.Color = Color.FromArgb(98, 118, 117);
                        g.DrawRectangle(borderPen, this.m_upButtonBounds.X, this.m_upButtonBounds.Y, this.m_upButtonBounds.Width, this.m_upButtonBounds.Height);
                        break;
                    case ButtonState.DownHot: 
                        g.DrawRectangle(borderPen, this.m_upButtonBounds.X, this.m_upButtonBounds.Y, this.m_upButtonBounds.Width, this.m_upButtonBounds.Height); 
                        borderPen.Color = Color.FromArgb(98, 118, 117);
                        g.DrawRectangle(borderPen, this.m_downButtonBounds.X, this.m_downButtonBounds.Y, this.m_downButtonBounds.Width, this.m_downButtonBounds.Height);
                        break;
                }
                borderPen.Dispose();

                // The overlay is 80 of 255 alpha, so the buttons stay visible but dimmed.
                if (!m_bEnabled)
                {
                    using (SolidBrush brush = new SolidBrush(Color.FromArgb(80, Color.Gray)))
                    {
                        g.FillRectangle(brush, this.m_upButtonBounds);
                        g.FillRectangle(brush, this.m_downButtonBounds);
                    }
                }
            }
        }

        // Up & Down buttons.
        private UpDownButtons m_upDownButtons = new UpDownButtons();
        /// <summary>
        /// Only read when the layout is recomputed in Load and SizeChanged, so a new width shows
        /// after the next resize.
        /// </summary>
        private int m_buttonWidth = 14;
        public int ButtonWidth
        {
            get { return m_buttonWidth; }
            set { m_buttonWidth = value; }
        }

        /// <summary>
        /// Top color of the up button's gradient and bottom color of the down button's.
        /// </summary>
        private Color m_buttonBackgroundColor1 = Color.FromArgb(13, 13, 13);
        public Color ButtonBackgroundColor1 
        {
            get { return m_buttonBackgroundColor1; }
            set { m_buttonBackgroundColor1 = value; }
        }

        private Color m_buttonBackgroundColor2 = Color.FromArgb(23, 23, 23);
        public Color ButtonBackgroundColor2
        {
            get { return m_buttonBackgroundColor2; }
            set { m_buttonBackgroundColor2 = value; }
        }

        private Color m_buttonTriangleColor1 = Color.FromArgb(178, 169, 135);
        public Color ButtonTriangleColor1
        {
            get { return m_buttonTriangleColor1; }
            set { m_buttonTriangleColor1 = value; }
        }

        private Color m_buttonTriangleColor2 = Color.FromArgb(171, 139, 18);
        /// <summary>
        /// Base color of both arrows; the middle row mixes it with ButtonTriangleColor1.
        /// </summary>
        public Color ButtonTriagnleColor2
        {
            get { return m_buttonTriangleColor2; }
            set { m_buttonTriangleColor2 = value; }
        }

        // Numeric text box
        private NumericTextBox m_textBox = new NumericTextBox();
        /// <summary>
        /// Gap in pixels kept between the text box's right edge and the button strip.
        /// </summary>
        private readonly int m_textBoxMargin = 2;
        /// <summary>
        /// The text box follows the control's BackColor. Load then sets it to the parent's
        /// BackColor, so a value set earlier is replaced there for the text box.
        /// </summary>
        public override Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
                this.m_textBox.BackColor = value;
            }
        }
        public override Color ForeColor
        {
            get
            {
                return base.ForeColor;
            }
            set
            {
                base.ForeColor = value;
                this.m_textBox.ForeColor = value;
            }
        }
        /// <summary>
        /// OnResize is called after the text box takes the new font, so the control height follows
        /// the font's line height.
        /// </summary>
        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
                this.m_textBox.Font = value;
                this.OnResize(EventArgs.Empty);
            }
        }
        /// <summary>
        /// Only the text box is read-only; the buttons, the arrow keys and the Value setter still
        /// change the number.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.m_textBox.ReadOnly;
            }
            set
            {
                this.m_textBox.ReadOnly = value;
            }
        }
        public HorizontalAlignment TextAlign
        {
            get
            {
                return this.m_textBox.TextAlign;
            }
            set
            {
                this.m_textBox.TextAlign = value;
            }
        }

        // Properties
        private double m_value = 0;
        /// <summary>
        /// Clamps first, then rounds. Example with Maximum 100 and two digits: 123.456 becomes 100,
        /// and 1.236 becomes 1.24.
        /// </summary>
        public double Value
        {
            set
            {
                m_value = value;
                if (m_value > m_maximumValue)
                {
                    m_value = m_maximumValue;
                }
                else if (m_value < m_minimumvalue)
                {
                    m_value = m_minimumvalue;
                }

                if (!m_bInteger)
                {
                    // Math.Round without a MidpointRounding argument rounds halves to even, so in
                    // integer mode 2.5 becomes 2 and 3.5 becomes 4.
                    m_value = Math.Round(m_value, m_digit);
                }
                else
                {
                    m_value = Math.Round(m_value, 0);
                }
                // Writing the text raises the text box's TextChanged. With
                // CallValueChangedEventDuringInput on, that parses the text and sets Value again.
                // While typed text is being parsed, the text is left as typed.
                if (!m_textBox.Inputting)
                    m_textBox.Text = m_value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                // Raised after the text is written, so handlers see the text box already showing
                // the new value, except during input.
                if (this.ValueChanged != null) this.ValueChanged(m_value);
            }
            get
            {
                return m_value;
            }
        }

        private double m_minimumvalue = 0.0f;
        /// <summary>
        /// Setting Maximum only pulls a larger current value down to it. It is not checked against
        /// Minimum.
        /// </summary>
        public double Maximum
        {
            set
            {
                this.m_maximumValue = value;
                if (this.m_value > this.m_maximumValue)
                    this.Value = m_maximumValue;
            }
            get
            {
                return m_maximumValue;
            }
        }

        /// <summary>
        /// Setting Minimum only pulls a smaller current value up to it. Because the Value setter
        /// tests the maximum first, a Minimum above Maximum makes Minimum the result for any
        /// in-range value.
        /// </summary>
        public double Minimum
        {
            set
            {
                this.m_minimumvalue = value;
                if (this.m_value < this.m_minimumvalue)
                    this.Value = m_minimumvalue;
            }
            get
            {
                return m_minimumvalue;
            }
        }

        private double m_maximumValue = 100.0f;
        private double m_increment = 1.0f;
        /// <summary>
        /// Step used by the buttons, the repeat timer and the arrow keys. The sum goes through the
        /// Value setter, so it is clamped and rounded like any other value.
        /// </summary>
        public double Increment
        {
            set
            {
                this.m_increment = value;
            }
            get
            {
                return m_increment;
            }
        }

        /// <summary>
        /// Stored in the text box, which reads it in OnTextChanged.
        /// </summary>
        public bool CallValueChangedEventDuringInput
        {
            set
            {
                this.m_textBox.CallValueChangedEventDuringInput = value;
            }
            get
            {
                return this.m_textBox.CallValueChangedEventDuringInput;
            }
        }

        /// <summary>
        /// Exists only while a step button is held: StartTimer creates it and StopTimer disposes it
        /// and sets it to null. OnMouseMove checks it to freeze the hover look during auto-repeat.
        /// </summary>
        private Timer m_timer;
        /// <summary>
        /// Current repeat delay in milliseconds. It is reset to 500 on each press and shortened by
        /// AccelerateTimer on every tick.
        /// </summary>
        private int m_timerInterval;
        private System.ComponentModel.IContainer components;
        private Point m_mousePosition = Point.Empty;

        /// <summary>
        /// Read only inside the Value setter, so switching modes does not re-round the current
        /// value until the next set.
        /// </summary>
        private bool m_bInteger = true;
        public bool IsInteger
        {
            get
            {
                return m_bInteger;
            }
            set
            {
                m_bInteger = value;
            }
        }

        private bool m_bGoToNextControlByEnterKeyDown = true;
        public bool GoToNextControlByEnterKeyDown
        {
            get
            {
                return this.m_bGoToNextControlByEnterKeyDown;
            }
            set
            {
                this.m_bGoToNextControlByEnterKeyDown = value;
            }
        }

        /// <summary>
        /// Passed to Math.Round as the digit count, which accepts 0 to 15; other values make the
        /// Value setter throw in non-integer mode.
        /// </summary>
        private int m_digit = 2;
        public int DigitsForNotIntegerValue
        {
            get
            {
                return m_digit;
            }
            set
            {
                m_digit = value;
            }
        }
        
        // Enums for mouse button state and button state
        private enum ButtonKind { Up, Down, None }
        private enum MouseButtonEvetKind { MouseUp, MouseDown, MouseMove }

        // Constructer
        public AltoNumericUpDown()
        {
            this.InitializeComponent();
            // Marks the width and height as fixed for automatic scaling. The height is set by
            // OnResize from the text box instead.
            this.SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
        }

        // Override rendering method to draw up down buttons.
        protected override void OnPaint(PaintEventArgs e)
        {
            // Only the buttons are painted here; the borders come from OnPaintBackground, which
            // runs first.
            this.m_upDownButtons.DrawUpDownButtons(e.Graphics, this.m_buttonBackgroundColor1, this.m_buttonBackgroundColor2, this.m_buttonTriangleColor1, this.m_buttonTriangleColor2);
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            using (Pen borderPen1 = new Pen(this.m_borderColor1))
            {
                // Outer Border.
                Rectangle bounds = this.ClientRectangle;
                // DrawRectangle covers width+1 by height+1 pixels, so the size is reduced by one
                // to keep the right and bottom edges inside the client area.
                bounds.Width--;
                bounds.Height--;
                e.Graphics.DrawRectangle(borderPen1, bounds);
                // Inner Border
                borderPen1.Color = m_borderColor2;
                // The inner ring starts one pixel in on every side. Together with the outer ring,
                // the border is 2 pixels thick, which matches the 2-pixel inset in
                // UpdateWorkSpace.
                bounds.X++;
                bounds.Y++;
                bounds.Width -= 2;
                bounds.Height -= 2;
                e.Graphics.DrawRectangle(borderPen1, bounds);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Height is forced to the text box height plus 2 border pixels above and below. Width
            // stays free.
            this.Height = this.m_textBox.Height + 2 * 2;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // Hover updates are skipped while the repeat timer runs, so the pressed border stays
            // during auto-repeat.
            if (this.m_timer == null || this.m_timer.Enabled == false)
            {
                this.m_upDownButtons.CheckButtonState(e.Location, MouseButtonEvetKind.MouseMove);
                this.Refresh();
            }            
            base.OnMouseMove(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // One step is taken at once. The timer then repeats it after 500 ms for as long as the
            // button is held.
            ButtonKind downButton = this.m_upDownButtons.CheckDownButton(e.Location);
            if (downButton == ButtonKind.Up)
            {
                this.Value += this.m_increment;
                this.StartTimer(downButton);
            }
            else if (downButton == ButtonKind.Down)
            {
                this.Value -= this.m_increment;
                this.StartTimer(downButton); 
            }
            // Runs after the step so the pressed border is set before the immediate Refresh
            // repaints.
            this.m_upDownButtons.CheckButtonState(e.Location, MouseButtonEvetKind.MouseDown);
            this.Refresh();
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            // Ends auto-repeat. The button state is left as pressed until the next mouse move.
            this.StopTimer();
            this.m_upDownButtons.CheckDownButton(e.Location);
            base.OnMouseUp(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            // Focus given to the user control is passed on to the inner text box, where typing
            // happens.
            this.m_textBox.Focus();  
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            if (this.m_upDownButtons != null)
            {
                // Changes only the dimming of the buttons; the text box follows Enabled through
                // the normal child-control behavior.
                this.m_upDownButtons.Enabled = this.Enabled;
                this.Refresh();
            }
        }

        // Update work space bounds to adjust parent user control border.
        private void UpdateWorkSpace()
        {
            // Insets the client area by the 2-pixel border. Example: a 100×20 client area gives
            // (2,2,96,16).
            this.m_workSpace = this.ClientRectangle;
            this.m_workSpace.X += 2;
            this.m_workSpace.Y += 2;
            this.m_workSpace.Width -= 4;
            this.m_workSpace.Height -= 4;
        }

        // Timer Methods
        private void StartTimer(ButtonKind downButton)
        {
            // A timer and its Tick handler for the pressed direction are created only when none
            // exists. After a mouse-up, StopTimer has cleared it, so each press starts a new timer
            // in the right direction.
            if (this.m_timer == null)
            {
                this.m_timer = new Timer();
                if (downButton == ButtonKind.Up)
                {
                    this.m_timer.Tick += new EventHandler(this.m_timer_Tick_ValueUp);
                }
                else
                {
                    this.m_timer.Tick += new EventHandler(this.m_timer_Tick_ValueDown);
                }
            }
            // Each press restarts acceleration from a 500 ms delay.
            this.m_timerInterval = 500;
            this.m_timer.Interval = this.m_timerInterval;
            this.m_timer.Start();
        }

        private void StopTimer()
        {
            if (this.m_timer != null)
            {
                // The timer is disposed and dropped rather than reused, so its Tick handler goes
                // with it.
                this.m_timer.Stop();
                this.m_timer.Dispose();
                this.m_timer = null;
            }
        }

        private void AccelerateTimer()
        {
            // The delay is multiplied by 0.7 in integer arithmetic: 500, 350, 245, 171, 119, 83
            // and so on down to 2 and then 1. Because 1 × 7 / 10 is 0, it is clamped back to 1 ms.
            this.m_timerInterval *= 7;
            this.m_timerInterval /= 10;
            if (m_timerInterval < 1)
            {
                m_timerInterval = 1;
            }
            this.m_timer.Interval = this.m_timerInterval;
        }

        /// <summary>
        /// Each tick steps the value once, then shortens the delay before the next tick.
        /// </summary>
        private void m_timer_Tick_ValueDown(object sender, EventArgs e)
        {
            this.Value -= this.m_increment;
            this.AccelerateTimer();
        }

        private void m_timer_Tick_ValueUp(object sender, EventArgs e)
        {
            this.Value += this.m_increment;
            this.AccelerateTimer();
        }

        private delegate void CheckValueEventHandler(string valueText);
        /// <summary>
        /// A text box that accepts only number characters and reports its text to the owner through
        /// CheckValue.
        /// </summary>
        private class NumericTextBox : TextBox
        {
            /// <summary>
            /// Characters allowed through typing and pasting. Both separators are allowed because
            /// m_textBox_CheckValue converts them to the current culture's decimal separator.
            /// </summary>
            private char[] m_premitChars = { 
                         '1', '2', '3', '4', '5', '6', '7', '8', '9', '0',
                         '-','.',','
                      };

            /// <summary>
            /// The owner subscribes in Load. It is invoked when focus is lost, when a control
            /// character is typed and, if enabled, on every text change.
            /// </summary>
            private CheckValueEventHandler m_checkValueEvent;
            public event CheckValueEventHandler CheckValue
            {
                add
                {
                    this.m_checkValueEvent += value;
                }
                remove
                {
                    this.m_checkValueEvent -= value;
                }
            }

            public NumericTextBox() : base()
            {
                this.SetStyle(ControlStyles.FixedWidth | ControlStyles.FixedHeight, true);
                // Not selectable on its own. The owner's OnGotFocus calls Focus on it explicitly.
                this.SetStyle(ControlStyles.Selectable, false);
                this.BorderStyle = BorderStyle.None;
                // Enter then arrives as a control character in OnChar, which commits the text, and
                // its KeyUp lets the owner move to the next control.
                this.AcceptsReturn = true;
            }

            private bool m_bCallValueChangedEventDuringInput = false;
            /// <summary>
            /// Set only for the length of the CheckValue call in OnTextChanged. The owner's Value
            /// setter reads it so it does not overwrite text the user is still typing.
            /// </summary>
            private bool m_bInputting = false;
            /// <summary>
            /// True while a text change is parsed during input, so the value is taken without
            /// writing the text back.
            /// </summary>
            public bool Inputting
            {
                get
                {
                    return this.m_bInputting;
                }
            }
            public bool CallValueChangedEventDuringInput
            {
                set
                {
                    this.m_bCallValueChangedEventDuringInput = value;
                }
                get
                {
                    return this.m_bCallValueChangedEventDuringInput;
                }
            }

            /// <summary>
            /// The standard Win32 codes for a paste request and a translated character.
            /// </summary>
            private enum WindowsMessages
            {
                WM_PASTE = 770,
                WM_CHAR = 258
            }

            protected override void WndProc(ref Message m)
            {
                switch (m.Msg)
                {
                    //Interrogate character inputs to  
                    //see if they are valid numeral inputs. 
                    case (Int32)WindowsMessages.WM_CHAR:
                        // A rejected character returns before base.WndProc, so the control never
                        // receives it and it is not inserted.
                        if (this.m_premitChars != null && this.m_premitChars.Length > 0)
                        {
                            KeyPressEventArgs de = new KeyPressEventArgs
                                ((Char)m.WParam.ToInt32());
                            this.OnChar(de);
                            //if you don't want to allow bad characters to print,  
                            //don't call the base method, just return from the sub  
                            if (de.Handled)
                                return;
                        }
                        break;
                    //Interrogate paste clipboard command, analyze  
                    //clipboard contents for valid numerals  
                    case (Int32)WindowsMessages.WM_PASTE:
                        //only process if characters are specified  
                        if (this.m_premitChars != null && this.m_premitChars.Length > 0)
                        {
                            // Returning here skips the default paste; OnPaste inserts the filtered
                            // text instead.
                            this.OnPaste(new EventArgs());
                            return;
                        }
                        break;
                }
                base.WndProc(ref m);
            }

            protected override void OnLostFocus(EventArgs e)
            {
                // Leaving the box commits whatever was typed.
                if (this.m_checkValueEvent != null)
                {
                    this.m_checkValueEvent(this.Text);
                }
                base.OnLostFocus(e);
            }

            protected override void OnTextChanged(EventArgs e)
            {
                base.OnTextChanged(e);
                // With CallValueChangedEventDuringInput on, every text change is parsed and
                // committed at once, not only on focus loss or a control key. The text stays as
                // typed, so partial input such as "-", "1." or an empty box can be completed; it is
                // written back on focus loss or a control key.
                if (this.m_bCallValueChangedEventDuringInput && this.m_checkValueEvent != null)
                {
                    // The flag brackets the synchronous callback so that the Value setter, reached
                    // through CheckValue, leaves the text as typed.
                    this.m_bInputting = true;
                    this.m_checkValueEvent(this.Text);
                    this.m_bInputting = false;
                }
            }

            // Check typed characters.
            protected virtual void OnChar(KeyPressEventArgs e)
            {
                // Control characters such as Backspace and Enter commit the current text and are
                // still passed to the control. This is the text before the key takes effect.
                if (Char.IsControl(e.KeyChar))
                {
                    if (this.m_checkValueEvent != null)
                    {
                        this.m_checkValueEvent(this.Text);
                    }
                    return;

                }
                // Only the character itself is checked, not where it goes. Text such as "1-2" can
                // be typed; it then fails to parse in CheckValue and the saved value is restored.
                if (!NumericTextBox.HasPremitChars(e.KeyChar, this.m_premitChars))
                {
                    e.Handled = true;
                    return;
                }
            }

            // Check pasted value.
            protected virtual void OnPaste(EventArgs e)
            {
                // Non-text clipboard contents give null and nothing is inserted.
                string pasteText = Clipboard.GetDataObject().GetData(DataFormats.Text) as string;
                if (pasteText != null)
                {
                    // The filtered text replaces the selection. If the paste is rejected, an empty
                    // string is inserted, which deletes any selected text.
                    this.SelectedText = NumericTextBox.GetPremitedString(pasteText, this.m_premitChars);
                }
            }

            // Helper methods
            private static bool HasPremitChars(Char chTarget, Char[] chPremits)
            {
                // Linear scan; the set has 13 characters.
                foreach (Char ch in chPremits)
                {
                    if (chTarget == ch)
                        return true;
                }
                return false;
            }

            private static string GetPremitedString(String stTarget, Char[] chPremits)
            {
                // All or nothing: "12.5" is kept whole, while "12a" returns an empty string
                // because any character outside the set discards the whole paste.
                String good = String.Empty;
                foreach (Char ch in stTarget)
                {
                    if (HasPremitChars(ch, chPremits))
                    {
                        good += ch.ToString();
                    }
                    else
                    {
                        good = String.Empty;
                        break;
                    }
                }
                return good;
            }
        }

        /// <summary>
        /// Double buffering reduces flicker from the many Refresh calls.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AltoNumericUpDown
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.DoubleBuffered = true;
            this.Name = "AltoNumericUpDown";
            this.Load += new System.EventHandler(this.AltoNumericUpDown_Load);
            this.SizeChanged += new System.EventHandler(this.AltoNumericUpDown_SizeChanged);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// The layout and text box wiring happen here rather than in the constructor. Until Load
        /// runs, the text box is not a child and CheckValue has no subscriber.
        /// </summary>
        private void AltoNumericUpDown_Load(object sender, EventArgs e)
        {
            this.UpdateWorkSpace();
            this.m_upDownButtons.UpdateBounds(this.m_workSpace, this.m_buttonWidth);
            // Requires a parent at load time; it copies the parent's background so the borderless
            // box blends into it.
            this.m_textBox.BackColor = this.Parent.BackColor;
            this.m_textBox.CheckValue += new CheckValueEventHandler(this.m_textBox_CheckValue);
            this.m_textBox.KeyUp += new KeyEventHandler(this.m_textBox_KeyUp);
            this.m_textBox.PreviewKeyDown += new PreviewKeyDownEventHandler(this.m_textBox_PreviewKeyDown);
            // The box is added only after its events are attached, so no input reaches it
            // unhandled.
            this.Controls.Add(this.m_textBox);
        }

        private void m_textBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Marks the arrow keys as input keys so they reach the text box instead of moving
            // focus between controls.
            if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.IsInputKey = true;
            }

            // The arrow keys step the value in the same way as the buttons, but there is no timer
            // acceleration.
            switch (e.KeyCode)
            {
                case Keys.Up:
                    this.Value += m_increment;
                    break;
                case Keys.Down:
                    this.Value -= m_increment;
                    break;
            }
        }

        private void m_textBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Enter moves focus on release only when GoToNextControlByEnterKeyDown is set. The
            // commit has already happened in OnChar.
            if (e.KeyCode == Keys.Return && this.m_bGoToNextControlByEnterKeyDown)
            {
                GoNextControl(this);
            }
        }

        private void GoNextControl(Control ctrl)
        {
            // Walks up to the topmost ancestor, then selects the next control after this one in
            // that ancestor's nested tab order.
            Control top = ctrl;
            while (top.Parent != null)
            {
                top = top.Parent;
            }
            // The arguments mean: forward, tab-stop controls only, include nested children, and
            // wrap at the end.
            top.SelectNextControl(ctrl, true, true, true, true);
        }

        /// <summary>
        /// Turns the typed text into a value and commits it through the Value setter. The result is
        /// clamped, rounded and reported, or the previous value is restored.
        /// </summary>
        private void m_textBox_CheckValue(string valueText)
        {
            // Changing text to localization decimal separator.
            // For example:
            // If the decimal separator is "." and you type "2" and "," in keybord then change the "," to "."
            // If the decimal separator is "," and you type "2" and "." in keybord then change the "." to ","
            if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
            {
                // Example in a culture whose separator is ",": typing "2.5" becomes "2,5" before
                // parsing. Cultures with any other separator are left untouched.
                valueText = valueText.Replace(",", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }
            else if (System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator == ",")
            {
                valueText = valueText.Replace(".", System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
            }

            // Saved first because TryParse writes straight into m_value and, on failure, sets it
            // to 0.
            double currentValue = this.Value;
            // Only a leading sign and a decimal point are accepted. Thousands separators,
            // exponents and surrounding spaces fail to parse.
            if (double.TryParse(valueText,
                System.Globalization.NumberStyles.AllowDecimalPoint | System.Globalization.NumberStyles.AllowLeadingSign,
                System.Threading.Thread.CurrentThread.CurrentCulture, out this.m_value))
            {
                // Out-of-range text is rewritten right away, even during input. With Maximum 100,
                // typing "150" makes the box show "100".
                if (this.m_value > this.m_maximumValue)
                {
                    this.m_value = m_maximumValue;
                    this.m_textBox.Text = m_value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                }
                else if (this.m_value < this.m_minimumvalue)
                {
                    this.m_value = m_minimumvalue;
                    this.m_textBox.Text = m_value.ToString(System.Globalization.CultureInfo.CurrentCulture);
                }
                // Going through Value means the parsed number is also rounded, written back as
                // text (except during input) and reported through ValueChanged.
                this.Value = this.m_value;
            }
            else
            {
                // Unparsable text such as "-", "" or "1.2.3" falls back to the saved value.
                // Setting it rewrites the text box, except during input, and raises ValueChanged
                // again.
                this.Value = currentValue;
            }
        }

        private void AltoNumericUpDown_SizeChanged(object sender, EventArgs e)
        {
            // Example: a 100×20 client area gives work space (2,2,96,16). The text box is then 96
            // − (14 + 2) = 80 pixels wide, leaving room for the buttons and the margin.
            this.UpdateWorkSpace();
            this.m_upDownButtons.UpdateBounds(m_workSpace, this.m_buttonWidth);
            m_textBox.Bounds = this.m_workSpace;
            m_textBox.Width -= this.m_buttonWidth + m_textBoxMargin;
            // Keeps the text box just below the 2-pixel border.
            m_textBox.Top = 2;
            this.Refresh();
        }

        protected override void Dispose(bool disposing)
        {
            // Releases the designer container when one exists, then the base control's resources.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
