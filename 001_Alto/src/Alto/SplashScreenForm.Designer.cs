namespace Alto
{
    partial class SplashScreenForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SplashScreenForm));
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.m_lblCurTask = new System.Windows.Forms.Label();
            this.m_progressBar = new Alto.Controls.cylerelProgressBar();
            this.SuspendLayout();
            // 
            // m_lblCurTask
            // 
            this.m_lblCurTask.BackColor = System.Drawing.Color.Transparent;
            this.m_lblCurTask.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.m_lblCurTask.ForeColor = System.Drawing.Color.White;
            this.m_lblCurTask.Location = new System.Drawing.Point(12, 213);
            this.m_lblCurTask.Name = "m_lblCurTask";
            this.m_lblCurTask.Size = new System.Drawing.Size(393, 16);
            this.m_lblCurTask.TabIndex = 4;
            this.m_lblCurTask.Text = "label1";
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = System.Windows.Forms.AnchorStyles.None;
            this.m_progressBar.BarColor1 = System.Drawing.Color.FromArgb(241, 90, 36);
            this.m_progressBar.BarColor2 = System.Drawing.Color.FromArgb(255, 150, 60);
            this.m_progressBar.BarPadding = 1;
            this.m_progressBar.BorderColor = System.Drawing.Color.LightGray;
            this.m_progressBar.BorderThickness = 0;
            this.m_progressBar.Location = new System.Drawing.Point(12, 197);
            this.m_progressBar.Maximum = 100;
            this.m_progressBar.Minimum = 0;
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(483, 13);
            this.m_progressBar.Style = Alto.Controls.cylerelProgressBar.BarStyle.Solid;
            this.m_progressBar.TabIndex = 3;
            this.m_progressBar.Value = 0;
            // 
            // SplashScreenForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(31, 36, 45);
            this.BackgroundImage = Alto.Properties.Resources.SplashScreen1;
            this.ClientSize = new System.Drawing.Size(507, 238);
            this.ControlBox = false;
            this.Controls.Add(this.m_lblCurTask);
            this.Controls.Add(this.m_progressBar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SplashScreenForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SplashScreenForm";
            this.Load += new System.EventHandler(this.SplashScreenForm_Load);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Timer timer1;
        private Alto.Controls.cylerelProgressBar m_progressBar;
        private System.Windows.Forms.Label m_lblCurTask;
    }
}
