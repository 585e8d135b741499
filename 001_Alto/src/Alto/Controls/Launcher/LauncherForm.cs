using System.Drawing;
using System.Windows.Forms;

namespace Alto.Controls.Launcher
{
    /// <summary>
    /// The project launcher shown at start: it closes once the user picked how to go on, which
    /// ProjectOpenMode (and for Open, ProjectPath) then tells. Closed otherwise, the mode stays
    /// None.
    /// </summary>
    public class LauncherForm : Form
    {
        public enum ProjectOpenModes
        {
            None,
            Open,
            OpenOther,
            New
        }

        private readonly LauncherPanel m_pnlLauncher = new LauncherPanel();

        public LauncherForm()
        {
            Text = "Project Launcher";
            Icon = Icon.FromHandle(Properties.Resources.ProjectLauncherFormIcon.GetHicon());
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            BackColor = m_pnlLauncher.BackColor;
            ClientSize = m_pnlLauncher.Size;
            m_pnlLauncher.Dock = DockStyle.Fill;
            m_pnlLauncher.ProjectOpenModeSelected += new LauncherPanel.LauncherPanelEventHandler(m_pnlLauncher_ProjectOpenModeSelected);
            Controls.Add(m_pnlLauncher);
        }

        public ProjectOpenModes ProjectOpenMode { get; private set; }

        public string ProjectPath { get; private set; }

        private void m_pnlLauncher_ProjectOpenModeSelected(LauncherPanel sender, ProjectOpenModes mode, string projectPath)
        {
            ProjectOpenMode = mode;
            ProjectPath = projectPath;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
