/*
 * Shows the installed and latest version numbers and, when they differ, a link to the download
 * page. SetVersionStrings decides between the link and an up-to-date message, and SetErrorMode
 * clears everything but the header.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.Launcher
{
	public partial class VersionInfomationPanel : UserControl, ILauncherHeaderDrawingControl
	{
		public Image HeaderImage
		{
			get { return m_picHeader.Image; }
			set { m_picHeader.Image = value; }
		}

		public VersionInfomationPanel()
		{
			InitializeComponent();
		}

		protected override void OnLoad(EventArgs e)
		{
			m_lnkOurSite.LinkClicked += new LinkLabelLinkClickedEventHandler(m_lnkOurSite_LinkClicked);

			base.OnLoad(e);
		}

		public void SetVersionStrings(Version latestVersion)
		{
			m_lblYourVersionValue.Text = Application.ProductVersion.ToString();
			m_lblCurrentVersionValue.Text = latestVersion.ToString();

			if ( m_lblCurrentVersionValue.Text == m_lblYourVersionValue.Text ) {
				this.Controls.Remove(m_lnkOurSite);
				m_lblVisit.Text = "Congratulations, your version is up to date!";
			}
		}

		public void SetErrorMode()
		{
			this.Controls.Remove(m_lblCurrentVersion);
			this.Controls.Remove(m_lblCurrentVersionValue);
			this.Controls.Remove(m_lblVisit);
			this.Controls.Remove(m_lblYourVersion);
			this.Controls.Remove(m_lblYourVersionValue);
			this.Controls.Remove(m_lnkOurSite);
		}

		void m_lnkOurSite_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens a fixed product page through the shell.
			System.Diagnostics.Process.Start("http://www.vendor.example/web/en/products-alto.html");
		}
	}
}
