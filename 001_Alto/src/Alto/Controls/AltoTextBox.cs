/*
 * Wraps a borderless TextBox in a user control and paints a two-line border around it. Most
 * properties and methods pass straight through to the inner box; Font, BackColor and ForeColor are
 * applied to both the wrapper and the inner box. The constructor re-raises the inner box's focus,
 * text and key events as this control's own events. It also forwards TextChanged and LostFocus
 * through the InnerTextBox events, with the inner box as sender. OnResize keeps a 2-pixel frame: a
 * single-line wrapper resizes to fit the inner box, and a multiline inner box resizes to fit the
 * wrapper.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
	/// <summary>
	/// AltoTextBox class wrapping a text box with a two-tone border.
	/// </summary>
	public class AltoTextBox : UserControl
	{
		private System.ComponentModel.IContainer components;
		private TextBox m_textBox;

		/// <summary>
		/// Handlers of these two events receive the inner TextBox as sender, unlike TextChanged and
		/// LostFocus on this control.
		/// </summary>
		public event System.EventHandler InnerTextBoxTextChanged;
		public event System.EventHandler InnerTextBoxLostFocus;

		#region Font

		public override Font Font
		{
			get
			{
				return base.Font;
			}

			set
			{
				base.Font = value;
				m_textBox.Font = value;
				// A single-line inner box's height depends on its font, so the outer size is
				// recomputed.
				OnResize(EventArgs.Empty);
			}
		}
		#endregion

		#region Text

		/// <summary>
		/// Only a cache: the getter reloads it from the inner box on each read, so the inner box
		/// holds the real text.
		/// </summary>
		private string m_text = string.Empty;
		[Browsable(true)]
		[EditorBrowsable(EditorBrowsableState.Always)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public override string Text
		{
			get
			{
				m_text = m_textBox.Text;
				return m_text;
			}
			set
			{
				m_text = value;
				m_textBox.Text = m_text;
			}
		}
		#endregion

		#region AcceptsReturn

		public bool AcceptsReturn
		{
			get
			{
				return m_textBox.AcceptsReturn;
			}

			set
			{
				m_textBox.AcceptsReturn = value;
			}
		}
		#endregion

		#region AccetpsTab

		/// <summary>
		/// Maps to the inner box's AcceptsTab.
		/// </summary>
		public bool AccetpsTab
		{
			get
			{
				return m_textBox.AcceptsTab;
			}

			set
			{
				m_textBox.AcceptsTab = value;
			}
		}
		#endregion

		#region CanUndo

		public bool CanUndo
		{
			get
			{
				return m_textBox.CanUndo;
			}
		}
		#endregion

		#region Focused

		/// <summary>
		/// Reports the inner box's focus, not this container's.
		/// </summary>
		public bool Focused
		{
			get
			{
				return m_textBox.Focused;
			}
		}
		#endregion

		#region Handle

		/// <summary>
		/// Returns the inner box's window handle, so messages sent through it reach the text box
		/// and not the container.
		/// </summary>
		public new IntPtr Handle
		{
			get
			{
				return m_textBox.Handle;
			}
		}
		#endregion

		#region HideSelect

		public bool HideSelection
		{
			get
			{
				return m_textBox.HideSelection;
			}

			set
			{
				m_textBox.HideSelection = value;
			}
		}
		#endregion

		#region MaxLength

		public int MaxLength
		{
			get
			{
				return m_textBox.MaxLength;
			}

			set
			{
				m_textBox.MaxLength = value;
			}
		}
		#endregion

		#region Modified

		public bool Modified
		{
			get
			{
				return m_textBox.Modified;
			}

			set
			{
				m_textBox.Modified = value;
			}
		}
		#endregion

		#region Multiline

		public bool Multiline
		{
			get
			{
				return m_textBox.Multiline;
			}

			set
			{
				m_textBox.Multiline = value;
				// Switching multiline reverses which side drives the sizing in OnResize, so a
				// resize is forced at once.
				OnResize(EventArgs.Empty);
			}
		}
		#endregion

		#region PasswordChar

		public char PasswordChar
		{
			get
			{
				return m_textBox.PasswordChar;
			}

			set
			{
				m_textBox.PasswordChar = value;
			}
		}
		#endregion

		#region ReadOnly

		public bool ReadOnly
		{
			get
			{
				return m_textBox.ReadOnly;
			}

			set
			{
				m_textBox.ReadOnly = value;
			}
		}
		#endregion

		#region BackColor

		public override Color BackColor
		{
			get
			{
				return base.BackColor;
			}

			set
			{
				base.BackColor = value;
				m_textBox.BackColor = value;
			}
		}
		#endregion

		#region ForeColor

		public override Color ForeColor
		{
			get
			{
				return base.ForeColor;
			}

			set
			{
				base.ForeColor = value;
				m_textBox.ForeColor = value;
			}
		}
		#endregion

		#region BorderColor1

		/// <summary>
		/// Color of the outer border line; the setter does not invalidate, so a change shows only
		/// on the next repaint.
		/// </summary>
		private Color m_borderColor1 = Color.FromArgb(76, 87, 101);
		public Color BorderColor1
		{
			get
			{
				return m_borderColor1;
			}

			set
			{
				m_borderColor1 = value;
			}
		}
		#endregion

		#region BorderColor2

		/// <summary>
		/// Color of the inner border line, drawn 1 pixel inside the outer one.
		/// </summary>
		private Color m_borderColor2 = Color.FromArgb(41, 55, 72);
		public Color BorderColor2
		{
			get
			{
				return m_borderColor2;
			}

			set
			{
				m_borderColor2 = value;
			}
		}
		#endregion

		#region BorserStyle

		/// <summary>
		/// Read-only and hidden from the property grid, so the painted border is not replaced
		/// through this name.
		/// </summary>
		[Browsable(false)]
		public new BorderStyle BorderStyle
		{
			get
			{
				return base.BorderStyle;
			}
		}
		#endregion

		#region ScrollBars

		public ScrollBars ScrollBars
		{
			get
			{
				return m_textBox.ScrollBars;
			}

			set
			{
				m_textBox.ScrollBars = value;
			}
		}
		#endregion

		#region SelectedText

		public string SelectedText
		{
			get
			{
				return m_textBox.SelectedText;
			}

			set
			{
				m_textBox.SelectedText = value;
			}
		}
		#endregion

		#region SelectionLength

		public int SelectionLength
		{
			get
			{
				return m_textBox.SelectionLength;
			}

			set
			{
				m_textBox.SelectionLength = value;
			}
		}
		#endregion

		#region SelectionStart

		public int SelectionStart
		{
			get
			{
				return m_textBox.SelectionStart;
			}

			set
			{
				m_textBox.SelectionStart = value;
			}
		}
		#endregion

		#region TextAlign

		public HorizontalAlignment TextAlign
		{
			get
			{
				return m_textBox.TextAlign;
			}

			set
			{
				m_textBox.TextAlign = value;
			}
		}
		#endregion

		#region TextLength

		public int TextLength
		{
			get
			{
				return m_textBox.TextLength;
			}
		}
		#endregion

		#region WordWrap

		public bool WordWrap
		{
			get
			{
				return m_textBox.WordWrap;
			}

			set
			{
				m_textBox.WordWrap = value;
			}
		}
		#endregion

		#region Constructor

		public AltoTextBox()
		{
			InitializeComponent();

			// Register inner textbox events.
			m_textBox.GotFocus += new System.EventHandler((object sender, System.EventArgs e) => { this.OnGotFocus(System.EventArgs.Empty); });
			// Focus and text events raise this control's own events with empty args, so their
			// handlers see this control as sender.
			m_textBox.LostFocus += new System.EventHandler((object sender, System.EventArgs e) => { this.OnLostFocus(System.EventArgs.Empty); });
			m_textBox.TextChanged += new System.EventHandler((object sender, System.EventArgs e) => { this.OnTextChanged(System.EventArgs.Empty); });
			// Key events pass the same args object, so a handler that sets Handled sets it on the
			// inner box's event too.
			m_textBox.KeyDown += new KeyEventHandler((object sender, KeyEventArgs e) => { this.OnKeyDown(e); });
			m_textBox.KeyPress += new KeyPressEventHandler((object sender, KeyPressEventArgs e) => { this.OnKeyPress(e); });
			m_textBox.KeyUp += new KeyEventHandler((object sender, KeyEventArgs e) => { this.OnKeyUp(e); });

			// A second subscription that feeds InnerTextBoxTextChanged; the lambda above still
			// raises this control's TextChanged.
			m_textBox.TextChanged += m_textBox_TextChanged;
			m_textBox.LostFocus += m_textBox_LostFocus;
			this.Disposed += AltoTextBox_Disposed;
		}
		#endregion

		#region Methods

		public new void ScrollToCaret()
		{
			m_textBox.ScrollToCaret();
		}

		/// <summary>
		/// Selects a character range in the inner box rather than moving focus to this control.
		/// </summary>
		public new void Select(int start, int length)
		{
			m_textBox.Select(start, length);
		}

		public void SelectAll()
		{
			m_textBox.SelectAll();
		}

		public void Undo()
		{
			m_textBox.Undo();
		}
		#endregion

		#region EventHandler

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);

			// Single-line: an inner box of 180x16 makes the wrapper 184x20.
			if (!m_textBox.Multiline)
			{
				this.Width = m_textBox.Width + 4;
				this.Height = m_textBox.Height + 4;
			}
			else
			{
				// Multiline: a 184x29 wrapper gives an inner box of 180x25 at (2,2).
				m_textBox.Width = this.Width - 4;
				m_textBox.Height = this.Height - 4;
				m_textBox.Left = 2;
				m_textBox.Top = 2;
			}
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			using (Pen pen = new Pen(m_borderColor1))
			{
				Rectangle rect = ClientRectangle;
				// DrawRectangle covers Width+1 by Height+1 pixels, so shrinking by 1 keeps the
				// right and bottom lines inside. A 184x29 client gives an outer rectangle of
				// (0,0,183,28) and an inner one of (1,1,181,26).
				rect.Width -= 1;
				rect.Height -= 1;
				e.Graphics.DrawRectangle(pen, rect);

				pen.Color = m_borderColor2;

				rect.X += 1;
				rect.Y += 1;
				rect.Width -= 2;
				rect.Height -= 2;
				e.Graphics.DrawRectangle(pen, rect);
			}
		}
		#endregion

		private void m_textBox_TextChanged(object sender, EventArgs e)
		{
			// The null check skips the call when nothing has subscribed.
			if (InnerTextBoxTextChanged != null)
				InnerTextBoxTextChanged(sender, e);
		}

		private void m_textBox_LostFocus(object sender, EventArgs e)
		{
			if (InnerTextBoxLostFocus != null)
				InnerTextBoxLostFocus(sender, e);
		}

		private void AltoTextBox_Disposed(object sender, EventArgs e)
		{
			// Disposes the inner box when this control is disposed.
			m_textBox.Dispose();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The inner box is borderless at (2,2) and anchored on all sides, leaving a 2-pixel frame
		/// for the painted border.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_textBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// m_textBox
			// 
			this.m_textBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_textBox.BackColor = System.Drawing.SystemColors.Control;
			this.m_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.m_textBox.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.m_textBox.Location = new System.Drawing.Point(2, 2);
			this.m_textBox.Margin = new System.Windows.Forms.Padding(2);
			this.m_textBox.Name = "m_textBox";
			this.m_textBox.Size = new System.Drawing.Size(180, 16);
			this.m_textBox.TabIndex = 0;
			// 
			// AltoTextBox
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.m_textBox);
			this.DoubleBuffered = true;
			this.Name = "AltoTextBox";
			this.Size = new System.Drawing.Size(184, 29);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
