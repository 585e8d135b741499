/*
 * Hosts one content panel inside a fixed viewport panel and scrolls it with thin custom vertical
 * and horizontal bars. AddContent puts the content into the viewport and sets up each bar from the
 * content size and the viewport size. The Scroll handlers then move the content's Top or Left to
 * minus the bar value, and the mouse wheel steps the vertical bar. One flag, m_bHasContent, gates
 * adding, removing, clearing and scrolling, so only one content panel is held at a time. Callers
 * can supply the bars' background color through GetScrollBarBackColor; without a handler the
 * panel's own BackColor is used.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls
{
	/// <summary>
	/// AltoPanel class with flodable scroll bar.
	/// </summary>
	public class AltoPanel : UserControl
	{
		/// <summary>
		/// Thickness in pixels that UpdateScrollBarWidth gives both bars and the square corner
		/// strip at the bottom right.
		/// </summary>
		private const int SCROLLBAR_WIDTH = 5;

		/// <summary>
		/// Color getter method delegator.
		/// </summary>
		/// <param name="sender">candidate object</param>
		/// <returns>Color</returns>
		public delegate Color AltoPanelGetColorEventHandler(Alto.Controls.AltoPanel sender);

		/// <summary>
		/// Specify the behavior mode of scroll bar that disabled
		/// when the content in the panel is fit to the panel size.
		/// </summary>
		public enum DisabledScrollBarVisibleMode
		{
			/// <summary>
			/// In AddContent, None disables the vertical bar without changing its visibility and
			/// hides the horizontal bar. VerticalOnly and HorizontalOnly set up only the named bar,
			/// and Both sets up both.
			/// </summary>
			None,
			VerticalOnly,
			HorizontalOnly,
			Both
		};

		private System.ComponentModel.IContainer components;
		private AltoVScrollBar m_vertiScrollBar;
		private Panel m_pnlContent;
		private Panel m_pnlDead;
		private AltoHScrollBar m_horiScrollBar;

		/// <summary>
		/// True from a successful AddContent until RemoveContent or ClearContent. While it is true,
		/// further AddContent calls are ignored and the scroll handlers read Controls[0].
		/// </summary>
		private bool m_bHasContent;
		/// <summary>
		/// Holds at most one delegate, because the GetScrollBarBackColor add accessor ignores every
		/// subscription after the first.
		/// </summary>
		private event AltoPanelGetColorEventHandler m_eventGetScrollbarBackColor;

		private DisabledScrollBarVisibleMode m_disabledScrollBarVisibleMode = DisabledScrollBarVisibleMode.None;
		public DisabledScrollBarVisibleMode WhenDisabledScrollBarVisibleMode
		{
			get { return m_disabledScrollBarVisibleMode; }
			set { m_disabledScrollBarVisibleMode = value; }
		}
		/// <summary>
		/// Construct the class instance.
		/// </summary>
		public AltoPanel()
		{
			InitializeComponent();
			// Set after InitializeComponent, because that call creates the viewport panel.
			m_pnlContent.BackColor = System.Drawing.Color.FromArgb(32, 47, 64);
		}
		/// <summary>
		/// Add the content in the panel.
		/// </summary>
		/// <param name="content"></param>
		public void AddContent(Panel content)
		{
			// A second content added while one is present is dropped silently; RemoveContent or
			// ClearContent must come first.
			if (!m_bHasContent)
			{
				// Add the content object into the panel.
				m_pnlContent.Controls.Add(content);

				if (m_disabledScrollBarVisibleMode == DisabledScrollBarVisibleMode.Both ||
					m_disabledScrollBarVisibleMode == DisabledScrollBarVisibleMode.VerticalOnly)
				{
					// update the status of vertical scroll bar
					m_vertiScrollBar.Visible = true;
					m_vertiScrollBar.Minimum = 0;
					m_vertiScrollBar.Maximum = content.Height;
					m_vertiScrollBar.LargeChange = m_pnlContent.Height;
					// Truncated tenth of the content height: content 400 high gives 40 per wheel
					// step, and content under 10 pixels high gives 0, so the wheel then has no
					// effect.
					m_vertiScrollBar.SmallChange = (int)(content.Height * 0.1f);
					m_vertiScrollBar.Value = 0;
					// Enabled only when the content is taller than the viewport; OnMouseWheel
					// checks this before scrolling.
					m_vertiScrollBar.Enabled = content.Height > m_pnlContent.Height;
				}
				else
				{
					m_vertiScrollBar.Enabled = false;
				}

				if (m_disabledScrollBarVisibleMode == DisabledScrollBarVisibleMode.Both ||
					m_disabledScrollBarVisibleMode == DisabledScrollBarVisibleMode.HorizontalOnly)
				{
					
					// update the status of horizontal scroll bar
					m_horiScrollBar.Visible = true;
					m_horiScrollBar.Minimum = 0;
					m_horiScrollBar.Maximum = content.Width;
					m_horiScrollBar.LargeChange = m_pnlContent.Width;
					m_horiScrollBar.SmallChange = (int)(content.Width * 0.1f);
					m_horiScrollBar.Value = 0;
					// Unlike the vertical bar, enabling here follows the panel's own Enabled, not
					// a width comparison.
					m_horiScrollBar.Enabled = this.Enabled;
				}
				else
				{
					m_horiScrollBar.Visible = false;
				}

				// update status.
				m_bHasContent = true;
			}
		}
		/// <summary>
		/// Remove the content in the panel.
		/// </summary>
		/// <param name="content"></param>
		public void RemoveContent(Panel content)
		{
			if (m_bHasContent)
			{
				m_pnlContent.Controls.Remove(content);
				// Clearing the flag lets AddContent accept a new content panel.
				m_bHasContent = false;
			}
		}
		/// <summary>
		/// Clear all contents in the panel.
		/// </summary>
		public void ClearContent()
		{
			if (m_bHasContent)
			{
				// Removes every child of the viewport, not just the panel passed to AddContent.
				m_pnlContent.Controls.Clear();
				m_bHasContent = false;
			}
		}
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if (m_vertiScrollBar.Enabled)
			{
				// A positive delta subtracts one SmallChange from the value; a zero or negative
				// delta adds one.
				if (Math.Sign(e.Delta) == 1)			// scroll up
				{
					m_vertiScrollBar.Value = m_vertiScrollBar.Value - m_vertiScrollBar.SmallChange;
				}
				else // scroll down
				{
					m_vertiScrollBar.Value = m_vertiScrollBar.Value + m_vertiScrollBar.SmallChange;
				}
			}
		}
		/// <summary>
		/// With a 150x150 control, both bars are 5 thick, the vertical bar sits at Left 145 with
		/// Height 145, the horizontal bar at Top 145 with Width 145, the viewport is 145x145, and
		/// the 5x5 dead square fills the corner at (145,145).
		/// </summary>
		private void UpdateScrollBarWidth()
		{
			// update vertical scroll bar's layout
			this.m_vertiScrollBar.Width = SCROLLBAR_WIDTH;
			this.m_vertiScrollBar.Height = this.Height - SCROLLBAR_WIDTH;

			// update horizontal scroll bar's layout
			this.m_horiScrollBar.Height = SCROLLBAR_WIDTH;
			this.m_horiScrollBar.Width = this.Width - SCROLLBAR_WIDTH;

			// update the location of scroll bars
			this.m_vertiScrollBar.Left = this.Width - SCROLLBAR_WIDTH;
			this.m_horiScrollBar.Top = this.Height - SCROLLBAR_WIDTH;

			// update the content panel's width and height
			this.m_pnlContent.Width = this.Width - SCROLLBAR_WIDTH;
			this.m_pnlContent.Height = this.Height - SCROLLBAR_WIDTH;

			// update dead panel
			this.m_pnlDead.Width = SCROLLBAR_WIDTH;
			this.m_pnlDead.Height = SCROLLBAR_WIDTH;
			this.m_pnlDead.Left = this.Width - SCROLLBAR_WIDTH;
			this.m_pnlDead.Top = this.Height - SCROLLBAR_WIDTH;
		}

		private void m_vertiScrollBar_Scroll(object sender, EventArgs e)
		{
			if (m_bHasContent)
			{
				// The content is taken to be the viewport's first child; if that child is not a
				// Panel, nothing moves.
				Panel contentPanel = m_pnlContent.Controls[0] as Panel;
				if (contentPanel != null)
				{
					// A bar value of 60 puts the content's top edge at -60, so its rows from 60
					// down show in the viewport.
					contentPanel.Top = -m_vertiScrollBar.Value;
					m_vertiScrollBar.Refresh();
				}
			}
		}

		private void m_horiScrollBar_Scroll(object sender, EventArgs e)
		{
			if (m_bHasContent)
			{
				Panel contentPanel = m_pnlContent.Controls[0] as Panel;
				if (contentPanel != null)
				{
					contentPanel.Left = -m_horiScrollBar.Value;
					m_horiScrollBar.Refresh();
				}
			}
		}

		/// <summary>
		/// Both bar color callbacks forward to the panel-level handler and pass this panel as
		/// sender, not the bar that asked.
		/// </summary>
		private Color m_horiScrollBar_GetBackColor(AltoHScrollBar sender)
		{
			if (m_eventGetScrollbarBackColor != null)
			{
				return m_eventGetScrollbarBackColor(this);
			}
			else
			{
				return this.BackColor;
			}
		}

		private Color m_vertiScrollBar_GetBackColor(AltoVScrollBar sender)
		{
			if (m_eventGetScrollbarBackColor != null)
			{
				return m_eventGetScrollbarBackColor(this);
			}
			else
			{
				return this.BackColor;
			}

		}

		public event AltoPanelGetColorEventHandler GetScrollBarBackColor
		{
			// Only the first subscriber is kept, and the bars' own color events are wired at that
			// point. Later adds are ignored until a remove.
			add
			{
				if (m_eventGetScrollbarBackColor == null)
				{
					m_vertiScrollBar.GetBackColor += new AltoVScrollBar.AltoVScrollBarGetColorEventHandling(m_vertiScrollBar_GetBackColor);
					m_horiScrollBar.GetBackColor += new AltoHScrollBar.AltoHScrollBarGetColorEventHandling(m_horiScrollBar_GetBackColor);
					m_eventGetScrollbarBackColor = value;
				}
			}

			// Any remove clears the stored handler and unhooks the bars, whichever delegate is
			// passed.
			remove
			{
				if (m_eventGetScrollbarBackColor != null)
				{
					m_vertiScrollBar.GetBackColor -= new AltoVScrollBar.AltoVScrollBarGetColorEventHandling(m_vertiScrollBar_GetBackColor);
					m_horiScrollBar.GetBackColor -= new AltoHScrollBar.AltoHScrollBarGetColorEventHandling(m_horiScrollBar_GetBackColor);
					m_eventGetScrollbarBackColor = null;
				}
			}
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
		/// Lays out the children on a 140-pixel grid. The anchors make the viewport stretch and
		/// keep the bars and corner square on the right and bottom edges when the control resizes.
		/// Both Scroll events are hooked here.
		/// </summary>
		private void InitializeComponent()
		{
			this.m_pnlContent = new System.Windows.Forms.Panel();
			this.m_pnlDead = new System.Windows.Forms.Panel();
			this.m_horiScrollBar = new Alto.Controls.AltoHScrollBar();
			this.m_vertiScrollBar = new Alto.Controls.AltoVScrollBar();
			this.SuspendLayout();
			// 
			// m_pnlContent
			// 
			this.m_pnlContent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_pnlContent.Location = new System.Drawing.Point(0, 0);
			this.m_pnlContent.Margin = new System.Windows.Forms.Padding(0);
			this.m_pnlContent.Name = "m_pnlContent";
			this.m_pnlContent.Size = new System.Drawing.Size(140, 140);
			this.m_pnlContent.TabIndex = 4;
			// 
			// m_pnlDead
			// 
			this.m_pnlDead.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_pnlDead.Location = new System.Drawing.Point(140, 140);
			this.m_pnlDead.Margin = new System.Windows.Forms.Padding(0);
			this.m_pnlDead.Name = "m_pnlDead";
			this.m_pnlDead.Size = new System.Drawing.Size(10, 10);
			this.m_pnlDead.TabIndex = 5;
			// 
			// m_horiScrollBar
			// 
			this.m_horiScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_horiScrollBar.ArrowHoverColro = System.Drawing.Color.FromArgb(161, 171, 183);
			this.m_horiScrollBar.ArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
			this.m_horiScrollBar.ArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
			this.m_horiScrollBar.LargeChange = 10;
			this.m_horiScrollBar.Location = new System.Drawing.Point(0, 140);
			this.m_horiScrollBar.Margin = new System.Windows.Forms.Padding(0);
			this.m_horiScrollBar.Maximum = 100;
			this.m_horiScrollBar.Minimum = 0;
			this.m_horiScrollBar.Name = "m_horiScrollBar";
			this.m_horiScrollBar.Size = new System.Drawing.Size(140, 8);
			this.m_horiScrollBar.SmallChange = 1;
			this.m_horiScrollBar.TabIndex = 6;
			this.m_horiScrollBar.ThumbMovedColor = System.Drawing.Color.FromArgb(150, 160, 172);
			this.m_horiScrollBar.ThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
			this.m_horiScrollBar.TrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
			this.m_horiScrollBar.Value = 0;
			this.m_horiScrollBar.Scroll += new System.EventHandler(this.m_horiScrollBar_Scroll);
			// 
			// m_vertiScrollBar
			// 
			this.m_vertiScrollBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.m_vertiScrollBar.ArrowHoverColro = System.Drawing.Color.FromArgb(161, 171, 183);
			this.m_vertiScrollBar.ArrowNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
			this.m_vertiScrollBar.ArrowPressedColor = System.Drawing.Color.FromArgb(217, 221, 226);
			this.m_vertiScrollBar.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
			this.m_vertiScrollBar.LargeChange = 10;
			this.m_vertiScrollBar.Location = new System.Drawing.Point(140, 0);
			this.m_vertiScrollBar.Margin = new System.Windows.Forms.Padding(0);
			this.m_vertiScrollBar.Maximum = 100;
			this.m_vertiScrollBar.Minimum = 0;
			this.m_vertiScrollBar.MinimumSize = new System.Drawing.Size(5, 0);
			this.m_vertiScrollBar.Name = "m_vertiScrollBar";
			this.m_vertiScrollBar.Size = new System.Drawing.Size(8, 140);
			this.m_vertiScrollBar.SmallChange = 1;
			this.m_vertiScrollBar.TabIndex = 0;
			this.m_vertiScrollBar.ThumbMovedColor = System.Drawing.Color.FromArgb(150, 160, 172);
			this.m_vertiScrollBar.ThumbNormalColor = System.Drawing.Color.FromArgb(113, 123, 135);
			this.m_vertiScrollBar.TrackColor = System.Drawing.Color.FromArgb(58, 73, 90);
			this.m_vertiScrollBar.Value = 0;
			this.m_vertiScrollBar.Scroll += new System.EventHandler(this.m_vertiScrollBar_Scroll);
			// 
			// AltoPanel
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.m_horiScrollBar);
			this.Controls.Add(this.m_pnlDead);
			this.Controls.Add(this.m_pnlContent);
			this.Controls.Add(this.m_vertiScrollBar);
			this.DoubleBuffered = true;
			this.Name = "AltoPanel";
			this.ResumeLayout(false);
		}
	}
}
