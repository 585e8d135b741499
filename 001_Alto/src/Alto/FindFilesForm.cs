/*
 * Runs a file search in two views, a settings panel and a result panel, and switches between them
 * with a pair of image-drawn radio buttons. The search button passes the panel's settings to a
 * SearchFilesWorker that runs inside a modal ProgressForm. If the worker finds any files, the
 * result button is enabled and checked, and the result panel is filled. Row actions on the result
 * panel are raised again as this form's own events, with the form as sender. OnLoad must create
 * the radio buttons and both panels before checking the search button, because its handler changes
 * the panels' visibility.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;
using Alto.Controls;
using Alto.Properties;

namespace Alto
{
	public class FindFilesForm : AltoFormBase
	{
		#region Constants
		private static readonly Color COLOR_BORDER = Color.FromArgb(86, 97, 111);
		/// <summary>
		/// Static, so every FindFilesForm instance shares this one dictionary.
		/// </summary>
		public static Dictionary<string, AudioFileData> AudioFileMetaDataDic = new Dictionary<string, AudioFileData>();
		#endregion // Constants

		#region Class definitions
		/// <summary>
		/// Pairs an AudioFile with the date it was last edited.
		/// </summary>
		public class AudioFileData
		{
			private DateTime m_lastEditData;
			private AudioFile m_audioFile;

			public DateTime LastEditDate
			{
				get { return m_lastEditData; }
				set { m_lastEditData = value; }
			}
			public AudioFile AudioFile
			{
				get { return m_audioFile; }
				set { m_audioFile = value; }
			}

			public AudioFileData(DateTime lastEditData, AudioFile audioFile)
			{
				m_lastEditData = lastEditData;
				m_audioFile = audioFile;
			}
		}

		/// <summary>
		/// A radio button drawn entirely as one of two images, chosen by its Checked state.
		/// </summary>
		class FFFRadioButton : RadioButton
		{
			private Image m_imgChecked;
			private Image m_imgUnchecked;

			public Image CheckedImage
			{
				get { return m_imgChecked; }
				set { m_imgChecked = value; }
			}
			public Image UncheckedImage
			{
				get { return m_imgUnchecked; }
				set { m_imgUnchecked = value; }
			}

			public FFFRadioButton(Image imgChecked, Image imgUnchecked) : base()
			{
				this.DoubleBuffered = true;
				this.CheckAlign = ContentAlignment.MiddleCenter;

				m_imgChecked = imgChecked;
				m_imgUnchecked = imgUnchecked;
				this.Image = m_imgUnchecked;
			}

			/// <summary>
			/// Does not call base painting, so no standard glyph or text appears, only the image at
			/// its own size from the top-left. The dotted focus outline is drawn only when the clip
			/// covers the whole control. For an 80x25 button, a full clip shrinks to 79x24, which
			/// equals Width-1 and Height-1, so the outline fits just inside the edges. Partial
			/// repaints skip it.
			/// </summary>
			protected override void OnPaint(PaintEventArgs e)
			{
				e.Graphics.Clear(this.BackColor);
				if (this.Image != null)
				{
					e.Graphics.DrawImage(this.Image, 0, 0, this.Image.Width, this.Image.Height);
				}
				if (this.Focused)
				{
					Rectangle rc = e.ClipRectangle;
					rc.Width--;
					rc.Height--;
					if (rc.Width == this.Width - 1 && rc.Height == this.Height - 1)
					{
						using (Pen pen = new Pen(Color.White))
						{
							pen.DashStyle = DashStyle.Dot;
							e.Graphics.DrawRectangle(pen, rc);
						}
					}
				}
			}

			/// <summary>
			/// The image is swapped and repainted before base raises CheckedChanged, so handlers
			/// already see the new look.
			/// </summary>
			protected override void OnCheckedChanged(EventArgs e)
			{
				if (this.Checked)
				{
					this.Image = m_imgChecked;
				}
				else
				{
					this.Image = m_imgUnchecked;
				}
				this.Refresh();

				base.OnCheckedChanged(e);
			}
		}

		#endregion // Class definitions

		#region Events
		/// <summary>
		/// Carries the reference path, the localized path and the language name from the selected
		/// result row.
		/// </summary>
		public delegate void FindFileResultRowSelectedEventHandler(FindFilesForm sender, string refFilePath, string locFilePath, string languageName);
		public event FindFileResultRowSelectedEventHandler RowSelected;
		public event FindFileResultRowSelectedEventHandler OpenAudioEditor;
		public event FindFileResultRowSelectedEventHandler PlaySound;
		#endregion

		#region Components
		private SearchSettingsPanel m_pnlSearchSettings;
		private FindFileResultPanel m_pnlSearchResult;
		private IContainer components;
		#endregion // Components

		#region Form Controls
		private AltoDoubleBufferedPanel m_pnlRadioButtonContainer;
		private AltoDoubleBufferedPanel m_pnlMain;
		private AltoButton m_btnSearch;
		private AltoButton m_btnClose;
		#endregion // Form Controls

		#region Constructors
		public FindFilesForm()
		{
			InitializeComponent();
			this.DoubleBuffered = true;
		}
		#endregion // Constructors

		#region virtual Protected and Private methods
		/// <summary>
		/// Checking radioSearch fires search_CheckedChanged, which needs the panels made by
		/// SetMainContents.
		/// </summary>
		protected override void OnLoad(EventArgs e)
		{
			FFFRadioButton radioSearch = SetRadioButton();
			SetMainContents();

			radioSearch.Checked = true;

			base.OnLoad(e);
			// Lets OnKeyDown see keys before the focused child control does.
			KeyPreview = true;
		}

		/// <summary>
		/// Draws a 2-pixel separator 3 pixels below the radio strip, reaching to the right edge of
		/// the main panel.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			using (Pen pen = new Pen(COLOR_BORDER, 2))
			{
				e.Graphics.DrawLine(pen, m_pnlRadioButtonContainer.Left, m_pnlRadioButtonContainer.Bottom + 3, m_pnlMain.Right, m_pnlRadioButtonContainer.Bottom + 3);
			}
		}

		/// <summary>
		/// Keys go to the result panel only while it is the view on screen.
		/// </summary>
		protected override void OnKeyDown(KeyEventArgs e)
		{
			if (m_pnlSearchResult.Visible)
			{
				m_pnlSearchResult.ProcessingKeyInput(e);
			}

			base.OnKeyDown(e);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Both buttons sit in one container, so checking one unchecks the other. The result button
		/// starts disabled, with its disabled image in the unchecked slot.
		/// </summary>
		private FFFRadioButton SetRadioButton()
		{
			FFFRadioButton radioSearch = new FFFRadioButton(Resources.FFFSearchChecked, Resources.FFFSearchUnchecked);
			radioSearch.Size = Resources.FFFSearchChecked.Size;
			radioSearch.Dock = DockStyle.Left;
			radioSearch.Name = "radioSearch";
			radioSearch.CheckedChanged += new EventHandler(search_CheckedChanged);
			m_pnlRadioButtonContainer.Controls.Add(radioSearch);

			FFFRadioButton radioResult = new FFFRadioButton(Resources.FFFResultChecked, Resources.FFFResultDisabled);
			radioResult.Size = Resources.FFFResultChecked.Size;
			radioResult.Dock = DockStyle.Right;
			radioResult.Enabled = false;
			radioResult.Name = "radioResult";
			radioResult.CheckedChanged += new EventHandler(result_CheckedChanged);
			m_pnlRadioButtonContainer.Controls.Add(radioResult);

			return radioSearch;
		}

		/// <summary>
		/// Both panels start hidden, and the radio handlers decide which one to show.
		/// </summary>
		private void SetMainContents()
		{
			// Search
			m_pnlSearchSettings = new SearchSettingsPanel();
			m_pnlSearchSettings.Visible = false;
			m_pnlSearchSettings.SearchingEnabledChanged += new SearchSettingsPanel.SearchSettingsPanelSearchingEnableChangeEventHandler(m_pnlSearchSettings_SearchingEnabledChanged);
			m_pnlMain.Controls.Add(m_pnlSearchSettings);

			// SearchResult
			m_pnlSearchResult = new FindFileResultPanel();
			m_pnlSearchResult.Visible = false;
			m_pnlSearchResult.RowSelected += new FindFileResultPanel.FindFileResultRowSelectedEventHandler(m_pnlSearchResult_RowSelected);
			m_pnlSearchResult.OpenAudioEditor += new FindFileResultPanel.FindFileResultRowSelectedEventHandler(m_pnlSearchResult_OpenAudioEditor);
			m_pnlSearchResult.PlaySound += new FindFileResultPanel.FindFileResultRowSelectedEventHandler(m_pnlSearchResult_PlaySound);
			m_pnlMain.Controls.Add(m_pnlSearchResult);
		}
		#endregion

		#region Event handler
		/// <summary>
		/// Acts only for the button that became checked. The event from the button being unchecked
		/// is ignored, so each switch changes visibility once.
		/// </summary>
		private void search_CheckedChanged(object sender, EventArgs e)
		{
			FFFRadioButton radio = sender as FFFRadioButton;
			if (radio != null)
			{
				if (radio.Checked)
				{
					m_pnlSearchSettings.Visible = true;
					m_pnlSearchResult.Visible = false;
					m_btnSearch.Visible = true;
				}
			}
		}

		private void result_CheckedChanged(object sender, EventArgs e)
		{
			FFFRadioButton radio = sender as FFFRadioButton;
			if (radio != null)
			{
				if (radio.Checked)
				{
					m_pnlSearchResult.Visible = true;
					m_pnlSearchSettings.Visible = false;
					m_btnSearch.Visible = false;
				}
			}
		}

		private void m_pnlSearchSettings_SearchingEnabledChanged(SearchSettingsPanel sender, bool enabledSerching)
		{
			m_btnSearch.Enabled = enabledSerching;
		}

		/// <summary>
		/// A new search can replace the result of an earlier one.
		/// </summary>
		private void m_btnSearch_Click(object sender, EventArgs e)
		{
			Dictionary<string, List<string>> resultDic = new Dictionary<string, List<string>>();
			using (ProgressForm progressForm = new ProgressForm())
			{
				progressForm.Text = "Searching files...";
				progressForm.Reports.Add("File name");
				progressForm.DisplayTime = true;
				progressForm.TopMost = true;

				SearchFilesWorker worker = new SearchFilesWorker(m_pnlSearchSettings.GetSettings());
				progressForm.WorkerObject = worker;
				progressForm.ShowDialog(this);
				// On abort or failure, the earlier result and the button states stay unchanged.
				if (progressForm.Aborted || progressForm.Failed)
				{
					return;
				}
				resultDic = worker.ResultDictionary;
			}

			// Counts files across all lists. For example, lists of 2 and 0 files give 2.
			int totalCount = 0;
			foreach (KeyValuePair<string, List<string>> keyValue in resultDic)
			{
				totalCount += keyValue.Value.Count;
			}

			// With nothing found, the result button is drawn with its disabled image and disabled,
			// even if an earlier search had enabled it.
			if (totalCount == 0)
			{
				foreach (Control ctrl in m_pnlRadioButtonContainer.Controls)
				{
					FFFRadioButton radio = ctrl as FFFRadioButton;
					if (radio != null && radio.Name == "radioResult")
					{
						radio.Image = Resources.FFFResultDisabled;
						radio.Refresh();
						radio.Enabled = false;
					}
				}
				AltoMessageBox.Show("Alto could not find the file(s) you were looking for.", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Message);
				return;
			}

			foreach (Control ctrl in m_pnlRadioButtonContainer.Controls)
			{
				FFFRadioButton radio = ctrl as FFFRadioButton;
				if (radio != null && radio.Name == "radioResult")
				{
					// Replacing the disabled image means the button looks enabled, not greyed,
					// after the user goes back to the search view.
					radio.UncheckedImage = Resources.FFFResultUnchecked;
					radio.Enabled = true;
					// Checking the button runs result_CheckedChanged, which shows the result panel
					// and hides the search button before SetResult fills the panel.
					radio.Checked = true;
				}
			}
			m_pnlSearchResult.SetResult(resultDic);
		}

		private void m_btnClose_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Passes the row on only when someone has subscribed, and replaces the panel with this
		/// form as sender.
		/// </summary>
		private void m_pnlSearchResult_RowSelected(Controls.FindFileResultPanel sender, string refFilePath, string locFilePath, string languageName)
		{
			if (RowSelected != null)
			{
				RowSelected.Invoke(this, refFilePath, locFilePath, languageName);
			}
		}

		private void m_pnlSearchResult_OpenAudioEditor(Controls.FindFileResultPanel sender, string refFilePath, string locFilePath, string languageName)
		{
			if (OpenAudioEditor != null)
			{
				OpenAudioEditor.Invoke(this, refFilePath, locFilePath, languageName);
			}
		}

		private void m_pnlSearchResult_PlaySound(Controls.FindFileResultPanel sender, string refFilePath, string locFilePath, string languageName)
		{
			if (PlaySound != null)
			{
				PlaySound.Invoke(this, refFilePath, locFilePath, languageName);
			}
		}
		#endregion // Event handler

		#region InitializeComponent
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Sets CancelButton to the close button, so pressing Escape closes the form. The form has
		/// no border, and its Icon is loaded from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FindFilesForm));
			this.m_pnlRadioButtonContainer = new AltoDoubleBufferedPanel();
			this.m_pnlMain = new AltoDoubleBufferedPanel();
			this.m_btnSearch = new AltoButton();
			this.m_btnClose = new AltoButton();
			this.SuspendLayout();
			// 
			// m_pnlRadioButtonContainer
			// 
			this.m_pnlRadioButtonContainer.Location = new System.Drawing.Point(183, 23);
			this.m_pnlRadioButtonContainer.Margin = new Padding(3, 3, 3, 6);
			this.m_pnlRadioButtonContainer.Name = "m_pnlRadioButtonContainer";
			this.m_pnlRadioButtonContainer.Size = new System.Drawing.Size(160, 25);
			this.m_pnlRadioButtonContainer.TabIndex = 0;
			// 
			// m_pnlMain
			// 
			this.m_pnlMain.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
			| AnchorStyles.Left)
			| AnchorStyles.Right)));
			this.m_pnlMain.Location = new System.Drawing.Point(183, 57);
			this.m_pnlMain.Name = "m_pnlMain";
			this.m_pnlMain.Size = new System.Drawing.Size(796, 300);
			this.m_pnlMain.TabIndex = 1;
			// 
			// m_btnSearch
			// 
			this.m_btnSearch.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_btnSearch.Kind = Alto.Controls.AltoButton.ButtonKind.Search;
			this.m_btnSearch.Location = new System.Drawing.Point(827, 375);
			this.m_btnSearch.Margin = new Padding(3, 15, 3, 3);
			this.m_btnSearch.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnSearch.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnSearch.Name = "m_btnSearch";
			this.m_btnSearch.Size = new System.Drawing.Size(73, 22);
			this.m_btnSearch.TabIndex = 2;
			this.m_btnSearch.Text = "altoButton1";
			this.m_btnSearch.UseVisualStyleBackColor = true;
			this.m_btnSearch.Click += new System.EventHandler(this.m_btnSearch_Click);
			// 
			// m_btnClose
			// 
			this.m_btnClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
			this.m_btnClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnClose.Kind = Alto.Controls.AltoButton.ButtonKind.Close;
			this.m_btnClose.Location = new System.Drawing.Point(906, 375);
			this.m_btnClose.Margin = new Padding(3, 15, 3, 3);
			this.m_btnClose.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnClose.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnClose.Name = "m_btnClose";
			this.m_btnClose.Size = new System.Drawing.Size(73, 22);
			this.m_btnClose.TabIndex = 3;
			this.m_btnClose.Text = "altoButton2";
			this.m_btnClose.UseVisualStyleBackColor = true;
			this.m_btnClose.Click += new System.EventHandler(this.m_btnClose_Click);
			// 
			// FindFilesForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.CancelButton = this.m_btnClose;
			this.ClientSize = new System.Drawing.Size(1002, 420);
			this.Controls.Add(this.m_btnClose);
			this.Controls.Add(this.m_btnSearch);
			this.Controls.Add(this.m_pnlMain);
			this.Controls.Add(this.m_pnlRadioButtonContainer);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IconImage = Alto.Properties.Resources.FindFilesFormIcon;
			this.Name = "FindFilesForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Find files";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion // InitializeComponent
	}
}
