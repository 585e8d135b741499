/*
 * Runs a worker's long task on a BackgroundWorker thread and shows its progress in a dialog: one
 * caption and value label pair per entry in Reports, an optional elapsed-time label, a progress
 * bar, a percentage label and an abort button. The caller sets Reports, WorkerObject and
 * optionally CancellationTokenSource before showing the form. Load builds the controls from
 * Reports, and Shown starts the timers and the worker. Update and OnUpdateProgress store texts and
 * a percentage in fields shared with the UI thread, then have PercentMethod copy them to the
 * controls. When the worker finishes, the form records any error in Failed and closes itself.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;

namespace Alto
{
    public class ProgressForm : Form
    {
        /// <summary>
        /// Invoked through Control.Invoke so that PercentMethod runs on the UI thread.
        /// </summary>
        public delegate void PercentUpdate();
        public PercentUpdate percentDelegate;
        
        /// <summary>
        /// Delay before a form that starts transparent becomes visible; used only when
        /// EnableVisiblityTimer is true.
        /// </summary>
        private int		FormDelayMilliseconds = 1000;
        /// <summary>
        /// Elapsed milliseconds, built up from timer ticks and shown in the time label.
        /// </summary>
        private uint	m_time;
        private bool	m_bDisplayTime = true;
        private bool    m_bAborted;
        private bool    m_bFailed;

        private Win32.HiPerfTimer m_timer = new Win32.HiPerfTimer();

        private ushort m_percentage;
        private List<string> m_reports = new List<string>();
        /// <summary>
        /// m_reportTexts and m_reportLabels are parallel to m_reports: index i in each refers to
        /// the same row, and CreateControls fills them together.
        /// </summary>
        private List<string> m_reportTexts = new List<string>();
        private List<Label> m_reportLabels = new List<Label>();
        private Label m_timeLabel;
        private Controls.cylerelProgressBar m_progressBar;
        private Label m_labelPercentage;
        private Controls.AltoButton m_btnCancel;
        private Worker m_worker;

        private System.ComponentModel.IContainer components;
        private System.ComponentModel.BackgroundWorker m_backgroundWorker;
        private System.Windows.Forms.Timer m_visibleTimer;
        private System.Windows.Forms.Timer m_initialDelayTimer;

        private bool m_enableVisiblityTimer = false;
        public bool Failed { get { return m_bFailed; } set { m_bFailed = value; } }
        public bool Aborted { get { return m_bAborted; } }

        /// <summary>
        /// Set this before the form loads, because CreateControls builds one row per entry at that
        /// point.
        /// </summary>
        public List<string> Reports { get { return m_reports; } set { m_reports = value; } }
        public bool DisplayTime { get { return m_bDisplayTime; } set { m_bDisplayTime = value; } }

        public Worker WorkerObject { get { return m_worker; } set { m_worker = value; } }

        /// <summary>
        /// When true, the form opens fully transparent and appears only after
        /// FormDelayMilliseconds.
        /// </summary>
        public bool EnableVisiblityTimer { get { return m_enableVisiblityTimer; } set { m_enableVisiblityTimer = value; } }

        private System.Threading.CancellationTokenSource m_cancellationTokenSource;
        public System.Threading.CancellationTokenSource CancellationTokenSource { get { return m_cancellationTokenSource; } set { m_cancellationTokenSource = value; } }

        /// <summary>
        /// True only while the abort confirmation box is open.
        /// </summary>
        public bool ShowCancelMessage { get; private set; }

        ///////////////////////////     CTORS/DTORS     ///////////////////////////////////////////////////////
        public ProgressForm()
        {
            InitializeComponent();

            // Turns off the Windows Forms check that throws when a control is touched from a
            // thread other than the one that created it.
            Control.CheckForIllegalCrossThreadCalls = false;

            m_backgroundWorker.WorkerSupportsCancellation = true;
           
            m_percentage = 0;
            

            percentDelegate = PercentMethod;
            ShowCancelMessage = false;
        }
        /// <summary>
        /// Copies each stored text to its label. A label whose right edge reaches the form width is
        /// shortened by the overflow plus 6 px. Rooted paths lose characters from the middle and
        /// other text loses characters from the end. Then the percentage label and bar are updated;
        /// the bar runs to 1000, so 37 % becomes 370.
        /// </summary>
        public void PercentMethod() 
        {
            
            for (int i = 0; i < m_reports.Count; i++)
            {
                m_reportLabels[i].Text = m_reportTexts[i];
                if (m_reportLabels[i].Right >= this.Width)
                {
                    // Example: a label ending at 560 px on a form 541 px wide gives diff = 25 px
                    // to remove.
                    int diff = m_reportLabels[i].Right - this.Width + 6;
                    try
                    {
                        if (Path.IsPathRooted(m_reportTexts[i]))
                        {
                            m_reportLabels[i].Text = GetPathEllipsisString(m_reportLabels[i].Text, m_reportLabels[i].Font, diff);
                        }
                        else
                        {
                            m_reportLabels[i].Text = GetEndEllipsisString(m_reportLabels[i].Text, m_reportLabels[i].Font, diff);
                        }
                    }catch(ArgumentException)
                    {
                        m_reportLabels[i].Text = GetEndEllipsisString(m_reportLabels[i].Text, m_reportLabels[i].Font, diff);
                    }
                }
            }
            m_labelPercentage.Text = m_percentage.ToString() + " %";
            int value = (int)m_percentage * 10;
            m_progressBar.Value = value;
        }

        /// <summary>
        /// Works out the target width as the measured width minus diff. Each pass removes the
        /// previous "...", deletes the middle character and inserts "..." there, then measures
        /// again until the text is narrower than the target. Example: "C:\abcdef" becomes
        /// "C:\a...cdef" after the first pass. Any "..." already in the text is also removed on the
        /// first pass.
        /// </summary>
        private string GetPathEllipsisString(string target, Font font, int diff )
        {
            Size measureText = System.Windows.Forms.TextRenderer.MeasureText(target, font);
            int width = measureText.Width - diff;
            string truncatedText = target;
            do
            {
                if (truncatedText.Contains("..."))
                {
                    truncatedText = truncatedText.Replace("...", string.Empty);
                }
                int index = truncatedText.Length / 2;
                truncatedText = truncatedText.Remove(index, 1);
                truncatedText = truncatedText.Insert(index, "...");
                measureText = System.Windows.Forms.TextRenderer.MeasureText(truncatedText, font);

            } while (measureText.Width >= width);
            return truncatedText;
        }

        /// <summary>
        /// Same measuring loop as the path version, but each pass removes the last "...", drops the
        /// final character and appends "...". Example: "abcdef" becomes "abcde..." and then
        /// "abcd...".
        /// </summary>
        private string GetEndEllipsisString(string target, Font font, int diff)
        {
            Size measureText = System.Windows.Forms.TextRenderer.MeasureText(target, font);
            int width = measureText.Width - diff;
            string truncatedText = target;
            do
            {
                if (truncatedText.Contains("..."))
                {
                    truncatedText = truncatedText.Remove(truncatedText.LastIndexOf("..."));
                }
                truncatedText = truncatedText.Remove(truncatedText.Length - 1);
                truncatedText += "...";
                measureText = System.Windows.Forms.TextRenderer.MeasureText(truncatedText, font);
            } while (measureText.Width >= width);
            return truncatedText;
        }

        public void OnUpdateProgress(object sender, ProgressUpdateEventArgs e)
        {
            // The result is truncated: 3 of 8 tasks gives 37.5, stored as 37.
            var percentage = (ushort)(e.NumTasks * 100.0f / e.TotalTasks);
            // The two texts fill the first two report rows, so Reports needs at least two entries,
            // or Update indexes past the end of m_reportTexts.
            var texts = new[] { "task", "file" };
            texts[0] = e.Task;
            texts[1] = e.Filename;
            Update(texts, percentage);
        }

        #region Private events

        private void ProgressForm_Load(object sender, EventArgs e)
        {
            CreateControls();
        }

        /// <summary>
        /// Create the user interface controls.
        /// </summary>
        private void CreateControls()
        {
            // Each row is 20 px high, with captions at x = 10 and values at x = 60.
            int offsetx = 10;
            int offsety = 20;
            foreach (var report in m_reports)
            {
                AddLabel(offsetx, offsety, report + ":");
                var label = AddLabel(offsetx + 50, offsety, "---");
                m_reportLabels.Add(label);
                m_reportTexts.Add("---");

                offsety += 20;
            }

            if (m_bDisplayTime)
            {
                AddLabel(offsetx, offsety, "Time:");
                m_timeLabel = AddLabel(offsetx + 50, offsety, "---");
                offsety += 20;
            }

            // Adds a 10 px gap above the progress bar.
            offsety += 10;

            m_progressBar = new Controls.cylerelProgressBar();
            m_progressBar.Anchor = ((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right);
            m_progressBar.Location = new Point(12, offsety);
            m_progressBar.Name = "m_progressBar";
            m_progressBar.Size = new Size(482, 18);
            m_progressBar.TabIndex = 3;
            m_progressBar.Minimum = 0;
            // A maximum of 1000 matches the ×10 scaling in PercentMethod.
            m_progressBar.Maximum = 1000;
            m_progressBar.BarColor1 = Color.FromArgb(252, 255, 6);
            this.Controls.Add(m_progressBar);

            m_labelPercentage.Anchor = (AnchorStyles.Top | AnchorStyles.Right);
            m_labelPercentage.AutoSize = true;
            m_labelPercentage.Location = new Point(500, offsety + 1);
            m_labelPercentage.Name = "m_labelPercentage";
            m_labelPercentage.Size = new Size(24, 13);
            m_labelPercentage.TabIndex = 4;
            m_labelPercentage.Text = "0 %";
            m_labelPercentage.ForeColor = Color.Silver;
            
            this.Controls.Add(m_labelPercentage);

            // Height follows the row count. With two reports plus time, offsety reaches 90, so the
            // client height is 180 and the maximum height is 192.
            this.MaximumSize = new Size(1000, offsety + 40 + 50 + 12);
            this.ClientSize = new System.Drawing.Size(541, offsety + 40 + 50);

            offsety += 60;
            
            m_btnCancel.Anchor = AnchorStyles.Bottom;
            m_btnCancel.Location = new Point(233, offsety);
            m_btnCancel.Name = "m_btnCancel";
            m_btnCancel.Size = new Size(75, 23);
            m_btnCancel.TabIndex = 6;
            m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Abort;
            m_btnCancel.Click += new EventHandler(this.m_btnCancel_Click);
            this.Controls.Add(m_btnCancel);


            // The interval is set even when the delay is off; only the enabled case hides the form
            // and starts the timer.
            m_initialDelayTimer.Interval = FormDelayMilliseconds;
            if (m_enableVisiblityTimer)
            {
                Opacity = 0.0f;
                m_initialDelayTimer.Enabled = true;
            }
        }

        private Label AddLabel(int offsetx, int offsety, string text)
        {
            var label = new Label();

            label.AutoSize = true;
            label.Location = new Point(offsetx, offsety);
            label.Name = "label";
            label.Size = new Size(350, 13);
            label.TabIndex = 2;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Text = text;
            label.ForeColor = Color.Silver;
            
            this.Controls.Add(label);

            return label;
        }

        /// <summary>
        /// On confirmation, signals both the token source and the BackgroundWorker and marks the
        /// form as aborted. The form is not closed here; it closes in RunWorkerCompleted once
        /// Process returns. Cancel(true) lets the first exception from a registered callback
        /// propagate at once.
        /// </summary>
        private void m_btnCancel_Click(object sender, System.EventArgs e)
        {
            ShowCancelMessage = true;
            if (AltoMessageBox.Show("Are you sure you want to abort this operation ?", AltoMessageBox.AltoMessageBoxButtons.OKCancel, AltoMessageBox.AltoMessageBoxIcon.Question) == DialogResult.OK)
            {
                if(m_cancellationTokenSource != null)
                    m_cancellationTokenSource.Cancel(true);

                m_backgroundWorker.CancelAsync();
                m_bAborted = true;                
            }
            ShowCancelMessage = false;
        }

        /// <summary>
        /// The stopwatch and display timer start before the work begins, so the elapsed time covers
        /// the whole run.
        /// </summary>
        private void ProgressForm_Shown(object sender, EventArgs e)
        {
            m_timer.Start();
   
            m_visibleTimer.Start();

            m_backgroundWorker.RunWorkerAsync();

		}

        /// <summary>
        /// Runs on a thread-pool thread. The form is passed in so Process can report through it,
        /// and an exception thrown here reaches RunWorkerCompleted as e.Error.
        /// </summary>
        private void m_backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            m_worker.Process(this);
        }

        /// <summary>
        /// Also called directly from Update with null arguments. Invoke blocks the calling thread
        /// until PercentMethod finishes on the UI thread, and any exception from it is discarded.
        /// </summary>
        private void m_backgroundWorker_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            try
            {
                this.Invoke(percentDelegate);
            }
            catch { }
            
        }

        /// <summary>
        /// Runs after DoWork ends, whether it ended normally, by cancellation or with an error;
        /// only an error sets Failed.
        /// </summary>
        private void m_backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
                m_bFailed = true;

            m_visibleTimer.Stop();
            m_timer.Stop();

            Close();
            
        }

        #endregion Private events

        #region public methods

        /// <summary>
        /// Writes texts by position, so reports[i] goes to row i and shorter arrays leave later
        /// rows unchanged. Then it refreshes the display through the same path as ProgressChanged.
        /// </summary>
        public void Update(string [] reports, ushort percentage)
        {
            for (int i = 0; i < reports.Length; i++)
            {
                m_reportTexts[i] = reports[i];
            }
            m_percentage = percentage;

            m_backgroundWorker_ProgressChanged(this, null);
        }
        #endregion Public methods

        /// <summary>
        /// Adds the timer interval on each tick instead of reading a clock. Example: 65,300 ms is
        /// shown as 00:01:05:300.
        /// </summary>
        private void m_visibleTimer_Tick(object sender, EventArgs e)
        {
            m_time += (uint)m_visibleTimer.Interval;
            TimeSpan t = TimeSpan.FromMilliseconds(m_time);
            if (m_timeLabel != null)
                m_timeLabel.Text = String.Format("{0:D2}:{1:D2}:{2:D2}:{3:D3}", t.Hours, t.Minutes, t.Seconds, t.Milliseconds);
        }

        /// <summary>
        /// A one-shot timer: it disables itself on the first tick. Form clamps an Opacity above 1.0
        /// to fully opaque.
        /// </summary>
        private void m_initialDelayTimer_Tick(object sender, EventArgs e)
        {
            m_initialDelayTimer.Enabled = false;
            if (m_enableVisiblityTimer)
            {
                Opacity = 100;
            }
        }

        #region Code generated by designer

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components owns both Windows Forms timers, so disposing it stops and releases them.
            if( disposing && components != null ) 
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
       
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ProgressForm));
			this.m_labelPercentage = new System.Windows.Forms.Label();
			this.m_backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.m_visibleTimer = new System.Windows.Forms.Timer(this.components);
			this.m_initialDelayTimer = new System.Windows.Forms.Timer(this.components);
			this.m_btnCancel = new Alto.Controls.AltoButton();
			this.SuspendLayout();
			// 
			// m_labelPercentage
			// 
			this.m_labelPercentage.Location = new System.Drawing.Point(0, 0);
			this.m_labelPercentage.Name = "m_labelPercentage";
			this.m_labelPercentage.Size = new System.Drawing.Size(100, 23);
			this.m_labelPercentage.TabIndex = 0;
			// 
			// m_backgroundWorker
			// 
			this.m_backgroundWorker.WorkerReportsProgress = true;
			this.m_backgroundWorker.WorkerSupportsCancellation = true;
			this.m_backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.m_backgroundWorker_DoWork);
			this.m_backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.m_backgroundWorker_ProgressChanged);
			this.m_backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.m_backgroundWorker_RunWorkerCompleted);
			// 
			// m_visibleTimer
			// 
			this.m_visibleTimer.Enabled = true;
			this.m_visibleTimer.Tick += new System.EventHandler(this.m_visibleTimer_Tick);
			// 
			// m_initialDelayTimer
			// 
			this.m_initialDelayTimer.Tick += new System.EventHandler(this.m_initialDelayTimer_Tick);
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.BackColor = System.Drawing.Color.Transparent;
			this.m_btnCancel.ForeColor = System.Drawing.Color.Silver;
			this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
			this.m_btnCancel.Location = new System.Drawing.Point(0, 0);
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
			this.m_btnCancel.TabIndex = 0;
			this.m_btnCancel.UseVisualStyleBackColor = false;
			// 
			// ProgressForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.ClientSize = new System.Drawing.Size(541, 160);
			this.ControlBox = false;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(1000, 300);
			this.Name = "ProgressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Progress status";
			this.Load += new System.EventHandler(this.ProgressForm_Load);
			this.Shown += new System.EventHandler(this.ProgressForm_Shown);
			this.ResumeLayout(false);

		}
		#endregion
		#endregion
	}
}
