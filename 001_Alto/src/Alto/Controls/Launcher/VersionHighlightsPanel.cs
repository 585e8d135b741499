/*
 * Shows a scrollable list of version highlight lines above a row of links to the documentation and
 * release notes PDFs, and draws its own scroll bars. SetUpText fills the list container with one
 * label, then lays FakeScrollBarPanel strips over the container's right and bottom edges when
 * LauncherPanel reports that a bar is needed. Each time the container raises ReDrawScrollBars, the
 * container is rendered to a bitmap, LauncherPanel derives thumb data from it into m_vsbData and
 * m_hsbData, and the strips repaint from that data. SetErrorMode instead drops the link row and
 * centers an ErrorPanel in the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.Launcher
{
	public partial class VersionHighlightsPanel : UserControl, ILauncherHeaderDrawingControl
	{
		private const string STR_VERSION = "Version ";
		private const string STR_HIGHLIGHTS = " Highlights";

		/// <summary>
		/// Both strips stay null unless SetUpText finds the matching bar enabled, so every user
		/// checks for null or passes null on to LauncherPanel.
		/// </summary>
		private FakeScrollBarPanel m_pnlVsb = null;
		private FakeScrollBarPanel m_pnlHsb = null;
		private ScrollBarThumbData m_vsbData;
		private ScrollBarThumbData m_hsbData;

		public Image HeaderImage
		{
			get { return m_picHeader.Image; }
			set { m_picHeader.Image = value; }
		}

		public VersionHighlightsPanel()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			// The link row sits in the strip that OnPaintBackground fills with the container's
			// colour, so matching back colours makes that strip look like part of the list.
			m_lblRead.BackColor = m_pnlListContainer.BackColor;
			m_lnkVersionOverview.BackColor = m_pnlListContainer.BackColor;
			m_lblOr.BackColor = m_pnlListContainer.BackColor;
			m_lnkReleaseNotes.BackColor = m_pnlListContainer.BackColor;
			m_lblForMoreDetails.BackColor = m_pnlListContainer.BackColor;

			m_lnkVersionOverview.LinkClicked += new LinkLabelLinkClickedEventHandler(m_lnkVersionOverview_LinkClicked);
			m_lnkReleaseNotes.LinkClicked += new LinkLabelLinkClickedEventHandler(m_lnkReleaseNotes_LinkClicked);

			base.OnLoad(e);
		}

		protected override void OnPaintBackground(PaintEventArgs e)
		{
			base.OnPaintBackground(e);

			// Fills from the container's bottom edge to the control's bottom. At design size the
			// container ends at 26 + 24 = 50 and the control is 76 high, so a 26-pixel band is
			// painted behind the links.
			Rectangle rcFill = new Rectangle(m_pnlListContainer.Left, m_pnlListContainer.Bottom, m_pnlListContainer.Width, this.Height - m_pnlListContainer.Bottom);
			using ( SolidBrush brush = new SolidBrush(m_pnlListContainer.BackColor) ) {
				e.Graphics.FillRectangle(brush, rcFill);
			}			
		}

		public void SetUpText(Version currentVersion, List<string> highlightsTextList)
		{
			string strText = string.Empty;
			// Each entry is followed by a newline, so the label ends with a blank line, and an
			// empty list gives an empty label.
			foreach ( string itemText in highlightsTextList ) {
				strText += itemText + System.Environment.NewLine;
			}

			Label lbl = new Label();
			lbl.AutoSize = true;
			lbl.Text = strText;
			m_pnlListContainer.Controls.Add(lbl);

			// In this class, argument 1 goes with the vertical strip and 0 with the horizontal
			// one. The check runs after the label is added, so it sees the final content size.
			if ( LauncherPanel.CheckScrollBarEnable(1, m_pnlListContainer) == true ) {
				m_pnlVsb = new FakeScrollBarPanel();
				m_pnlVsb.Enabled = false;
				m_pnlVsb.Width = LauncherPanel.GetScrollBarSize(1, m_pnlListContainer, m_pnlListContainer.BackColor) + 1;	//handle가 양쪽 한픽셀씩 까져서 1을 더해준다.
				m_pnlVsb.Height = m_pnlListContainer.Height;
				m_pnlVsb.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Right;
				// The strip is disabled and brought to the front, so it sits over the container's
				// right edge and only draws.
				m_pnlVsb.Location = new Point(m_pnlListContainer.Right - m_pnlVsb.Width, m_pnlListContainer.Top);
				m_pnlVsb.BackColor = m_pnlListContainer.BackColor;
				m_pnlVsb.Paint += new PaintEventHandler(m_pnlVsb_Paint);
				this.Controls.Add(m_pnlVsb);
				m_pnlVsb.BringToFront();
			}

			if ( LauncherPanel.CheckScrollBarEnable(0, m_pnlListContainer) == true ) {
				m_pnlHsb = new FakeScrollBarPanel();
				m_pnlHsb.Enabled = false;
				m_pnlHsb.Width = m_pnlListContainer.Width;
				m_pnlHsb.Height = LauncherPanel.GetScrollBarSize(0, m_pnlListContainer, m_pnlListContainer.BackColor) + 1;	//handle가 양쪽 한픽셀씩 까져서 1을 더해준다.
				m_pnlHsb.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
				m_pnlHsb.Location = new Point(0, m_pnlListContainer.Bottom - m_pnlHsb.Height);
				m_pnlHsb.BackColor = m_pnlListContainer.BackColor;
				m_pnlHsb.Paint += new PaintEventHandler(m_pnlHsb_Paint);
				this.Controls.Add(m_pnlHsb);
				m_pnlHsb.BringToFront();
			}

			m_pnlListContainer.ReDrawScrollBars += new LauncherCustomPanel.LauncherCustomPanelEventHanlder(m_pnlListContainer_ReDrawScrollBars);
			// Called once directly so the thumb data exists before the strips first paint, without
			// waiting for the container to raise the event.
			m_pnlListContainer_ReDrawScrollBars(m_pnlListContainer);
		}

		public void SetErrorMode(Image warningImage, string text)
		{
			this.Controls.Remove(m_lblRead);
			this.Controls.Remove(m_lnkVersionOverview);
			this.Controls.Remove(m_lblOr);
			this.Controls.Remove(m_lnkReleaseNotes);
			this.Controls.Remove(m_lblForMoreDetails);

			ErrorPanel pnl = new ErrorPanel();
			pnl.Width = 380;
			pnl.ForeColor = this.ForeColor;
			pnl.SetImageAndText(warningImage, text);
			// Placed after SetImageAndText because that call can change the panel's height. With
			// the 392-pixel container and 380-pixel panel, x = 196 - 190 = 6.
			pnl.Location = new Point(m_pnlListContainer.Width / 2 - pnl.Width / 2, m_pnlListContainer.Height / 2 - pnl.Height / 2);
			m_pnlListContainer.Controls.Add(pnl);
		}

		void m_pnlListContainer_ReDrawScrollBars(LauncherCustomPanel sender)
		{
			// Bitmap needs a positive width and height, so this relies on the container having a
			// non-zero size.
			using ( Bitmap bmp = new Bitmap(m_pnlListContainer.Width, m_pnlListContainer.Height) ) {
				m_pnlListContainer.DrawToBitmap(bmp, new Rectangle(0, 0, bmp.Width, bmp.Height));
				LauncherPanel.GetThumbDatas(bmp, m_pnlVsb, m_pnlHsb, ref m_vsbData, ref m_hsbData);
			}

			if ( m_pnlVsb != null ) {
				m_pnlVsb.Refresh();
			}

			if ( m_pnlHsb != null ) {
				m_pnlHsb.Refresh();
			}
		}

		void m_pnlVsb_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(m_pnlVsb.BackColor);

			// The cursor is converted to the strip's own coordinates before the button and thumb
			// drawing calls receive it; the other strip, which may be null, is passed along too.
			Point ptCursor = m_pnlVsb.PointToClient(Cursor.Position);
			LauncherPanel.DrawVScrollBarUpButton(e.Graphics, ptCursor, m_pnlVsb, m_pnlListContainer);
			LauncherPanel.DrawVScrollBarDownButton(e.Graphics, ptCursor, m_pnlVsb, m_pnlHsb, m_pnlListContainer);
			LauncherPanel.DrawVScrollBarThumb(e.Graphics, ptCursor, m_vsbData, m_pnlVsb, m_pnlHsb, m_pnlListContainer);
		}

		void m_pnlHsb_Paint(object sender, PaintEventArgs e)
		{
			e.Graphics.Clear(m_pnlHsb.BackColor);

			Point ptCursor = m_pnlHsb.PointToClient(Cursor.Position);
			LauncherPanel.DrawHScrollBarLeftButton(e.Graphics, ptCursor, m_pnlHsb, m_pnlListContainer);
			LauncherPanel.DrawHScrollBarRightButton(e.Graphics, ptCursor, m_pnlHsb, m_pnlVsb, m_pnlListContainer);
			LauncherPanel.DrawHScrollBarThumb(e.Graphics, ptCursor, m_hsbData, m_pnlHsb, m_pnlVsb, m_pnlListContainer);
		}

		void m_lnkVersionOverview_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// WebUtils.GetURL builds the address from this relative path, and Process.Start hands
			// it to the shell.
			System.Diagnostics.Process.Start(WebUtils.GetURL("Software/Alto/Manuals/Alto%20Documentation.pdf"));
		}

		void m_lnkReleaseNotes_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start(WebUtils.GetURL("Software/Alto/Manuals/Alto%20Release%20Notes.pdf"));
		}
	}
}
