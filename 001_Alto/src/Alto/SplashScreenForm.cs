/*
 * Splash form that shows a startup title, a status line and a progress bar. The Status setter can
 * be called from any thread. SetProgressInternal writes the bar directly, so it must be called on
 * the UI thread.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace Alto
{
    public partial class SplashScreenForm : Form
    {

        public SplashScreenForm()
        {
            this.InitializeComponent();
            this.Text = "Starting " + Program.ApplicationName + "....";
        }

        public string Status
        {
            set
            {
                // Off the UI thread, the label update is queued with BeginInvoke and the setter
                // returns without waiting for it.
                if ( InvokeRequired)
                {
                    BeginInvoke(new MethodInvoker(()=>{m_lblCurTask.Text=value;}));
                }else
                m_lblCurTask.Text = value;

            }
        }
        void SplashScreen_DoubleClick(object sender, System.EventArgs e)
        {
            Close();
        }

        public void SetProgressInternal(int percent)
        {
           this.m_progressBar.Value = percent;
        }

        private void SplashScreenForm_Load(object sender, EventArgs e)
        {
            Assembly.GetExecutingAssembly();
        }
    }
}
