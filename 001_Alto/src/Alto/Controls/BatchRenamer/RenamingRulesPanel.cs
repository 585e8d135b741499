/*
 * Wraps a RenamingRulesViewer in custom vertical and horizontal scroll bars and passes
 * rule-editing calls straight through to it. The viewer reports three things: its virtual inner
 * size, the bounds of the focused rule, and drag-scroll requests. The handlers turn these into
 * scroll bar ranges and values. Each bar's Scroll event sends both offsets back to the viewer.
 * Preview and rule-count events from the viewer are raised again with this control as sender. The
 * viewer's events are only subscribed in OnLoad, so anything the viewer raises before load is not
 * handled here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
	public class RenamingRulesPanel : UserControl
	{
		public static readonly Color COLOR_TEXT_BOX_BACKGROUND = Color.FromArgb(30, 44, 61);

		public event RenamingRulesPanelEventHandler PreviewFileNameUpdate;
		public event RenamingRuleCountChangeEventHandler RenamingRuleCountChanged;
	  public delegate void RenamingRulesPanelEventHandler(RenamingRulesPanel sender);
		public delegate void RenamingRuleCountChangeEventHandler(RenamingRulesPanel sender, int renamingRuleCount);
		public enum ScrollingDirection { Up, Down, Left, Right, None }
		public enum ReplaceDirection { Up, Down }

		private IContainer components;
		private AltoVScrollBar m_vScrollBar;
		private AltoHScrollBar m_hScrollbar;
		private RenamingRulesViewer m_pnlOuter;

		/// <summary>
		/// Reports the inner viewer's focus, not this wrapper's.
		/// </summary>
		public bool OuterPanelFocused { get { return m_pnlOuter.Focused; } }

		public RenamingRulesPanel()
		{
			InitializeComponent();
			SetStyle(ControlStyles.Selectable, false);
		}

		 

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			InitializeOuterPanel();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
		}

		/// <summary>
		/// Each wheel event moves by exactly one SmallChange in the direction of Delta, whatever
		/// its size; positive Delta (wheel up) lowers Value. Nothing moves while the bar is
		/// disabled.
		/// </summary>
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);

			if (m_vScrollBar.Enabled)
			{
				int sign = Math.Sign(e.Delta);
				if (sign == 1)
				{
					m_vScrollBar.Value -= m_vScrollBar.SmallChange;
				}
				else if (sign == -1)
				{
					m_vScrollBar.Value += m_vScrollBar.SmallChange;
				}
			}
		}

		public void SetFocusedRenamingRulePresetLabel(RenamingRulePresetNameLabel label)
		{
			m_pnlOuter.SetFocusedPresetLabel(label);
		}

		 

		public void AddRule(RenamingRule rule)
		{
			m_pnlOuter.AddRenamingRule(rule);
		}

		/// <param name="direction">Up=replace the currently selected rule with the one above it; Down=replace with the one below it</param>
		public void ReplacementRule(ReplaceDirection direction)
		{
			m_pnlOuter.ReplacementRenamingRuleSettingsPanel(direction);
		}

		public BatchRenameWorker.RenameFunctionTreeNode GetRenamingFunctionTree()
		{
			return m_pnlOuter.GetRenamingFunctionTree();
		}

		public void ClearAllRenamingRules()
		{
			m_pnlOuter.ClearAllRenamingRules();
		}

		public bool RemoveCurrentFocusedRenamingRule()
		{
			return m_pnlOuter.RemoveCurrentFocusedRenamingRule();
		}

		public void ChangeHighlightedRenamingRule(ReplaceDirection direction)
		{
			m_pnlOuter.ChangeVirtualFocusedRenamingRule(direction);
		}

		public void ChangeIndentFromKeyForCurrrentHighlightedRenamingRule(RenamingRulesViewer.DropPosition direction)
		{
			m_pnlOuter.ChangeIndentFromKeyForFocusedRenamingRule(direction);
		}

		private void InitializeOuterPanel()
		{
			m_pnlOuter.MouseWheel += m_pnlOuter_MouseWheel;

			m_pnlOuter.VirtualInnerPanelSizeChanged += m_pnlOuter_VirtualInnerPanelSizeChanged;
			m_pnlOuter.VirtualFocusedRenamingRuleSettingsPanelChanged += m_pnlOuter_VirtualFocusedRenamingRuleSettingsPanelChanged;

			m_pnlOuter.PreviewFileNameUpdate += m_pnlOuter_PreviewFileNameUpdate;
			m_pnlOuter.RenamingRuleCountChanged += m_pnlOuter_RenamingRuleCountChanged;

			m_pnlOuter.DragAndDropScrolling += m_pnlOuter_DragAndDropScrolling;
		}

		/// <summary>
		/// Scrolling is enabled only when the content is taller than the viewer. The range covers
		/// the whole content, a page is one visible height, and a step is a tenth of that. Example:
		/// inner 500 and viewer 100 give Maximum 500, LargeChange 100 and SmallChange 10. When the
		/// content fits, Value returns to 0 so the viewer is not left offset.
		/// </summary>
		private void UpdateVerticalScrollbarSettings(int innerPanelHeight)
		{
			if (innerPanelHeight > m_pnlOuter.Height)
			{
				m_vScrollBar.Enabled = true;
				m_vScrollBar.Minimum = 0;
				m_vScrollBar.Maximum = innerPanelHeight;
				m_vScrollBar.LargeChange = m_pnlOuter.Height;
				m_vScrollBar.SmallChange = (int)(m_pnlOuter.Height * 0.1f);

				//Check to see if that last max/large combination is too far down so that it would break. Adjust if necisary
				if ((m_vScrollBar.Value + m_vScrollBar.LargeChange) > m_vScrollBar.Maximum)
				{
					// Example: with Value 450, 450 + 100 > 500, so Value becomes 400, the last
					// offset that still shows a full page.
					m_vScrollBar.Value = (m_vScrollBar.Maximum - m_pnlOuter.Height);
				}
			}
			else //Disable scroll bar
			{
				m_vScrollBar.Value = 0;
				m_vScrollBar.Enabled = false;
			}
		}

		/// <summary>
		/// Same rules as the vertical version, applied to widths.
		/// </summary>
		private void UpdateHorizontalScrollbarSettings(int innerPanelWidth)
		{
			if (innerPanelWidth > m_pnlOuter.Width)
			{
				m_hScrollbar.Enabled = true;
				m_hScrollbar.Minimum = 0;
				m_hScrollbar.Maximum = innerPanelWidth;
				m_hScrollbar.LargeChange = m_pnlOuter.Width;
				m_hScrollbar.SmallChange = (int)(m_pnlOuter.Width * 0.1f);

				//Check to see if that last max/large combination is too far down so that it would break. Adjust if necisary
				if ((m_hScrollbar.Value + m_hScrollbar.LargeChange) > m_hScrollbar.Maximum)
				{
					m_hScrollbar.Value = (m_hScrollbar.Maximum - m_pnlOuter.Width);
				}
			}
			else
			{
				m_hScrollbar.Value = 0;
				m_hScrollbar.Enabled = false;
			}
		}

		/// <summary>
		/// Same stepping as OnMouseWheel, for wheel events that land on the viewer itself.
		/// </summary>
		private void m_pnlOuter_MouseWheel(object sender, MouseEventArgs e)
		{
			if (m_vScrollBar.Enabled)
			{
				int sign = Math.Sign(e.Delta);
				if (sign == 1)
				{
					m_vScrollBar.Value -= m_vScrollBar.SmallChange;
				}
				else if (sign == -1)
				{
					m_vScrollBar.Value += m_vScrollBar.SmallChange;
				}
			}
		}

		/// <summary>
		/// Each axis is enabled or disabled on its own, so content can be wider than the viewer
		/// without being taller.
		/// </summary>
		private void m_pnlOuter_VirtualInnerPanelSizeChanged(Size innerPanelSize)
		{
			UpdateHorizontalScrollbarSettings(innerPanelSize.Width);
			UpdateVerticalScrollbarSettings(innerPanelSize.Height);
		}

		/// <summary>
		/// Bounds are in viewer coordinates, so a negative Left or Top means the rule starts before
		/// the visible area. Adding that negative value scrolls back by exactly the hidden amount.
		/// Overflow past the right or bottom edge scrolls forward by the overflow; for example,
		/// Bottom 130 with height 100 moves Value from 40 to 70.
		/// </summary>
		private void m_pnlOuter_VirtualFocusedRenamingRuleSettingsPanelChanged(Rectangle bounds)
		{
			if (m_hScrollbar.Enabled)
			{
				if (bounds.Left < 0)
				{
					m_hScrollbar.Value += bounds.Left;
				}
				else if (bounds.Right > m_pnlOuter.Width)
				{
					m_hScrollbar.Value += (bounds.Right - m_pnlOuter.Width);
				}
				else if (bounds.Left == 0)
				{
					m_hScrollbar.Value = 0;
				}
			}

			if (m_vScrollBar.Enabled)
			{
				if (bounds.Top < 0)
				{
					m_vScrollBar.Value += bounds.Top;
				}
				else if (bounds.Bottom > m_pnlOuter.Height)
				{
					m_vScrollBar.Value += (bounds.Bottom - m_pnlOuter.Height);
				}
				else if (bounds.Top == 0)
				{
					m_vScrollBar.Value = 0;
				}
			}

			// This branch runs when the focused rule is already fully visible or nothing can
			// scroll. No offset changes in that case, so the viewer is repainted directly to show
			// the new focus.
			if (((m_hScrollbar.Enabled == false) && (m_vScrollBar.Enabled == false))
				|| (((bounds.Left >= 0) && (bounds.Right <= m_pnlOuter.Width))
						&& ((bounds.Top >= 0) && (bounds.Bottom <= m_pnlOuter.Height))))
			{
					m_hScrollbar.Value = m_hScrollbar.Value;
					m_pnlOuter.Refresh();
			}
		}

		/// <summary>
		/// The null check means the event is dropped when nobody has subscribed.
		/// </summary>
		private void m_pnlOuter_PreviewFileNameUpdate()
		{
			if (PreviewFileNameUpdate != null)
			{
				PreviewFileNameUpdate(this);
			}
		}

		/// <summary>
		/// Forwards the viewer's count unchanged, adding this control as sender.
		/// </summary>
		private void m_pnlOuter_RenamingRuleCountChanged(int ruleCount)
		{
			if (RenamingRuleCountChanged != null)
			{
				RenamingRuleCountChanged(this, ruleCount);
			}
		}

		/// <summary>
		/// Both bars' handlers send the full pair of offsets, so the viewer always gets the current
		/// value for both axes.
		/// </summary>
		private void m_vScrollBar_Scroll(object sender, EventArgs e)
		{
			m_pnlOuter.UpdateVirtualInnerPanelScrollValue(m_hScrollbar.Value, m_vScrollBar.Value);
		}

		private void m_hScrollbar_Scroll(object sender, EventArgs e)
		{
			m_pnlOuter.UpdateVirtualInnerPanelScrollValue(m_hScrollbar.Value, m_vScrollBar.Value);
		}

		/// <summary>
		/// Each request moves one SmallChange on the matching axis. Requests for a disabled axis,
		/// and None, change nothing.
		/// </summary>
		private void m_pnlOuter_DragAndDropScrolling(ScrollingDirection direction)
		{
			if ((direction == ScrollingDirection.Up) || (direction == ScrollingDirection.Down))
			{
				if (m_vScrollBar.Enabled)
				{
					if (direction == ScrollingDirection.Up)
					{
						m_vScrollBar.Value -= m_vScrollBar.SmallChange;
					}
					else
					{
						m_vScrollBar.Value += m_vScrollBar.SmallChange;
					}
				}
			}
			else if ((direction == ScrollingDirection.Left) || (direction == ScrollingDirection.Right))
			{
				if (m_hScrollbar.Enabled)
				{
					if (direction == ScrollingDirection.Left)
					{
						m_hScrollbar.Value -= m_hScrollbar.SmallChange;
					}
					else
					{
						m_hScrollbar.Value += m_hScrollbar.SmallChange;
					}
				}
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The viewer sits at (4,4), anchored on all sides. The 8-pixel bars run along the bottom
		/// and right edges. Both bars start disabled with a placeholder 0 to 100 range until the
		/// first size report replaces it.
		/// </summary>
		private void InitializeComponent()
		{
			m_pnlOuter = new RenamingRulesViewer();
			m_hScrollbar = new AltoHScrollBar();
			m_vScrollBar = new AltoVScrollBar();
			SuspendLayout();

			m_pnlOuter.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_pnlOuter.Location = new Point(4, 4);
			m_pnlOuter.Name = "m_pnlOuter";
			m_pnlOuter.Size = new Size(582, 100);
			m_pnlOuter.TabIndex = 2;
			m_pnlOuter.TabStop = true;

			m_hScrollbar.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_hScrollbar.ArrowHoverColro = Color.FromArgb(161, 171, 183);
			m_hScrollbar.ArrowNormalColor = Color.FromArgb(113, 123, 135);
			m_hScrollbar.ArrowPressedColor = Color.FromArgb(217, 221, 226);
			m_hScrollbar.Enabled = false;
			m_hScrollbar.LargeChange = 10;
			m_hScrollbar.Location = new Point(0, 110);
			m_hScrollbar.Margin = new Padding(0, 3, 8, 0);
			m_hScrollbar.Maximum = 100;
			m_hScrollbar.Minimum = 0;
			m_hScrollbar.MinimumThumbWidth = 1;
			m_hScrollbar.Name = "m_hScrollbar";
			m_hScrollbar.Size = new Size(592, 8);
			m_hScrollbar.SmallChange = 1;
			m_hScrollbar.TabIndex = 1;
			m_hScrollbar.TabStop = false;
			m_hScrollbar.ThumbMovedColor = Color.FromArgb(150, 160, 172);
			m_hScrollbar.ThumbNormalColor = Color.FromArgb(113, 123, 135);
			m_hScrollbar.TrackColor = Color.FromArgb(58, 73, 90);
			m_hScrollbar.Value = 0;
			m_hScrollbar.Scroll += m_hScrollbar_Scroll;

			m_vScrollBar.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
			m_vScrollBar.ArrowHoverColro = Color.FromArgb(161, 171, 183);
			m_vScrollBar.ArrowNormalColor = Color.FromArgb(113, 123, 135);
			m_vScrollBar.ArrowPressedColor = Color.FromArgb(217, 221, 226);
			m_vScrollBar.Enabled = false;
			m_vScrollBar.LargeChange = 10;
			m_vScrollBar.Location = new Point(592, 0);
			m_vScrollBar.Margin = new Padding(3, 0, 0, 8);
			m_vScrollBar.Maximum = 100;
			m_vScrollBar.Minimum = 0;
			m_vScrollBar.MinimumThumbHeight = 1;
			m_vScrollBar.Name = "m_vScrollBar";
			m_vScrollBar.Size = new Size(8, 110);
			m_vScrollBar.SmallChange = 1;
			m_vScrollBar.TabIndex = 0;
			m_vScrollBar.TabStop = false;
			m_vScrollBar.ThumbMovedColor = Color.FromArgb(150, 160, 172);
			m_vScrollBar.ThumbNormalColor = Color.FromArgb(113, 123, 135);
			m_vScrollBar.TrackColor = Color.FromArgb(58, 73, 90);
			m_vScrollBar.Value = 0;
			m_vScrollBar.Scroll += m_vScrollBar_Scroll;

			AutoScaleMode = AutoScaleMode.Inherit;
			BackColor = Color.FromArgb(32, 47, 64);
			Controls.Add(m_pnlOuter);
			Controls.Add(m_hScrollbar);
			Controls.Add(m_vScrollBar);
			DoubleBuffered = true;
			MinimumSize = new Size(518, 118);
			Name = "RenamingRulesPanel";
			Size = new Size(600, 118);
			ResumeLayout(false);
		}
	}
}
