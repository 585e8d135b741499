/*
 * Runs a borderless dialog for picking an FMOD project file and choosing which of its languages
 * and banks to use, plus one reference language. OnLoad wires the handlers and may take a starting
 * path from Tag. Every change to the path text builds a new FMODProject and regenerates one
 * checkbox row per available language and per bank, then checks every language. Language
 * checkboxes feed m_selectedLanguageList and the reference combo, while bank checkboxes feed
 * m_selectedBankList. The OK click stores banks on the project and GetSourceProject adds the
 * languages and reference language, so both need a path to have been set first.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Data;

namespace Alto
{
	public class FMOD2ProjectSettingForm : AltoFormBase, INewProjectSettingsForm
	{
		#region Private Variables
		/// <summary>
		/// Stays null until the path text changes, yet m_btnOk_Click and GetSourceProject both
		/// dereference it.
		/// </summary>
		private FMODProject m_sourceProject				= null;

		/// <summary>
		/// Holds the text of each checked language box in the order they were checked; cleared on
		/// every path change.
		/// </summary>
		private List<string> m_selectedLanguageList		= new List<string>();
		/// <summary>
		/// Holds the text of each checked bank box; cleared on every path change because banks
		/// belong to the previous project.
		/// </summary>
		private List<string> m_selectedBankList			= new List<string>();

		/// <summary>
		/// Both panels are created once in OnLoad and refilled in place by the path handler rather
		/// than replaced.
		/// </summary>
		private Panel m_pnlLanguageCheckBoxList			= null;
		private Panel m_pnlBanksCheckBoxList			= null;

		private System.ComponentModel.IContainer components;

		private AltoButton m_btnOk;
		private AltoButton m_btnCancel;
		private AltoTextBox m_txtProjectPath;
		private AltoBorderingButton m_btnShowProjectFileBrowser;
		private AltoPanel m_pnlLanguageSetting;
		private AltoComboBox m_cbRefLanguage;
		private AltoLabel m_labelProjectPath;
		private AltoLabel m_labelLanguageSetting;
		private AltoLabel m_labelRefLanguage;
		private AltoPanel m_pnlSelectBanks;
		private AltoLabel m_labelBanks;
		#endregion

		#region Public Properties
		/// <summary>
		/// Returns the path text as shown, which stays empty until a path comes from Tag or the
		/// file browser.
		/// </summary>
		public string SpecificPath { get { return m_txtProjectPath.Text; } }
		#endregion

		#region Public Methods - Constructors
		public FMOD2ProjectSettingForm()
		{
			InitializeComponent();
		}
		#endregion

		#region Protected Methods
		/// <summary>
		/// The text-changed handler is attached before SetProjectPathFromDragDrop runs, so a path
		/// taken from Tag immediately triggers the project rebuild.
		/// </summary>
		protected override void OnLoad( EventArgs e )
		{
			m_txtProjectPath.BackColor = this.BackColor;

			m_cbRefLanguage.Enabled = false;

			// A 10x10 placeholder panel is added so each AltoPanel holds content before any
			// project loads.
			m_pnlLanguageCheckBoxList		= new Panel();
			m_pnlLanguageCheckBoxList.Size	= new Size( 10,10 );
			m_pnlLanguageSetting.AddContent( m_pnlLanguageCheckBoxList );
			// Overrides the designer setting, which leaves both list panels disabled.
			m_pnlLanguageSetting.Enabled	= true;

			m_pnlBanksCheckBoxList			= new Panel();
			m_pnlBanksCheckBoxList.Size		= new Size( 10,10 );
			m_pnlSelectBanks.AddContent( m_pnlBanksCheckBoxList );
			m_pnlSelectBanks.Enabled		= true;

			this.IconImage = Properties.Resources.FmodSelected;

			// The section labels stay gray until a project loads; the path handler turns them
			// white.
			m_labelLanguageSetting.ForeColor = Color.Gray;
			m_labelRefLanguage.ForeColor = Color.Gray;
			m_labelBanks.ForeColor = Color.Gray;

			// set OK button disabled
			m_btnOk.Enabled = false;

			// what changing language.
			m_cbRefLanguage.IndexChanged	+= m_cbRefLanguage_SelectedIndexChanged;

			// ProjectPath is not changing manually. Set ReadOnly & TabStop
			m_txtProjectPath.ReadOnly		= true;
			// The path can change only through the file browser or Tag, never by typing.
			m_txtProjectPath.TabStop		= false;

			// Can be cancel
			this.CancelButton				= m_btnCancel;

			// Event for OK button
			m_btnOk.Click					+= m_btnOk_Click;

			// Event when path changed
			m_txtProjectPath.InnerTextBoxTextChanged += m_txtProjectPath_InnerTextBoxTextChanged;

			// set project path from drag&drop or launch argument.
			SetProjectPathFromDragDrop();

			// Base loading runs last, after all controls and handlers are set up.
			base.OnLoad( e );
		}
		#endregion

		#region Public Methods
		/// <summary>
		/// The reference language is read from the combo's SelectedText at call time.
		/// </summary>
		public SourceProject GetSourceProject()
		{
			m_sourceProject.Languages = m_selectedLanguageList;
			m_sourceProject.ReferenceLanguage = m_cbRefLanguage.SelectedText;
			return m_sourceProject;
		}

		/// <summary>
		/// Tag is used only when it is non-empty and names an existing file; unlike the browser
		/// path, it is not passed through FMODProject.IsValidProject.
		/// </summary>
		public void SetProjectPathFromDragDrop()
		{
			if ( this.Tag != null && !String.IsNullOrEmpty( this.Tag.ToString() ) )
			{
				if ( System.IO.File.Exists( this.Tag.ToString() ) )
				{
					m_txtProjectPath.Text = this.Tag.ToString();
				}
			}
		}

		#endregion

		#region Private Methods
		/// <summary>
		/// Only banks are stored here; languages and the reference language are written later in
		/// GetSourceProject.
		/// </summary>
		private void m_btnOk_Click( object sender, EventArgs e )
		{
			m_sourceProject.DialogueBanks = m_selectedBankList;
		}

		private void m_btnShowProjectFileBrowser_Click( object sender, EventArgs e )
		{
			// Select the target with OpenFileDialog.
			using ( var dialog = new OpenFileDialog() )
			{
				dialog.Filter = FMODProject.GetFilter();
				dialog.Multiselect = false;
				dialog.InitialDirectory = Globals.Settings.FMODProjectsPath;
				// If the chosen file fails validation, a message is shown and the current path and
				// lists stay unchanged.
				if ( dialog.ShowDialog( this ) == DialogResult.OK )
				{
					if ( !FMODProject.IsValidProject( dialog.FileName ) )
					{
						AltoMessageBox.Show( Path.GetFileName( dialog.FileName ) + " is invalid", AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross );
						return;
					}
					m_txtProjectPath.Text = dialog.FileName;
				}
			}

		}

		/// <summary>
		/// OK is enabled only with a selected index, a non-empty combo and at least one checked
		/// bank; for example, index 0 with three languages but zero banks leaves it disabled.
		/// </summary>
		private void m_cbRefLanguage_SelectedIndexChanged( int newSelectedIndex )
		{
			if ( newSelectedIndex != AltoComboBox.NON_SELECTED_INDEX &&
				 m_cbRefLanguage.Items.Count >= 1 && m_selectedBankList.Count >= 1 )
			{
				m_btnOk.Enabled = true;
			}
			else
			{
				m_btnOk.Enabled = false;
			}
		}

		/// <summary>
		/// Forwards hover and click from a label to the first AltoCheckBox in the label's parent,
		/// so a row responds as a whole.
		/// </summary>
		private void lbl_MouseLeave( object sender, EventArgs e )
		{
			Label label = sender as Label;
			if ( label != null )
			{
				foreach ( var obj in label.Parent.Controls )
				{
					AltoCheckBox checkBox = obj as AltoCheckBox;
					if ( checkBox != null )
					{
						checkBox.RaiseOnMouseLeave();
						return;
					}
				}
			}
		}

		private void lbl_MouseEnter( object sender, EventArgs e )
		{
			Label label = sender as Label;
			if ( label != null )
			{
				foreach ( var obj in label.Parent.Controls )
				{
					AltoCheckBox checkBox = obj as AltoCheckBox;
					if ( checkBox != null )
					{
						checkBox.RaiseOnMouseEnter();
						return;
					}
				}
			}
		}

		private void lbl_MouseClick( object sender, MouseEventArgs e )
		{
			Label label = sender as Label;
			if ( label != null )
			{
				foreach ( var obj in label.Parent.Controls )
				{
					AltoCheckBox checkBox = obj as AltoCheckBox;
					if ( checkBox != null )
					{
						// Invert checkbox.
						checkBox.Checked = !checkBox.Checked;
						return;
					}
				}
			}
		}

		/// <summary>
		/// Keeps the combo items and m_selectedLanguageList in step with the checked language
		/// boxes.
		/// </summary>
		private void acb_LanguageCheckedChanged( object sender, EventArgs e )
		{
			AltoCheckBox acb = sender as AltoCheckBox;
			if ( acb != null )
			{
				if ( acb.Checked )
				{
					m_cbRefLanguage.Items.AddForAltoComboBox( acb.Text, m_cbRefLanguage );
					m_selectedLanguageList.Add( acb.Text );

					acb.Parent.ForeColor = Color.White;

					// A disabled combo means it held no items before, so the first checked
					// language becomes the reference at index 0.
					if ( !m_cbRefLanguage.Enabled && m_cbRefLanguage.Items.Count >= 1 )
					{
						m_cbRefLanguage.SelectedIndex = 0;
						m_cbRefLanguage.Enabled = true;
					}
				}
				else
				{
					// The reference is read before removal because removing an item can shift the
					// selected index.
					string selectedLanguage = m_cbRefLanguage.SelectedText;
					m_cbRefLanguage.Items.RemoveForAltoComboBox( acb.Text, m_cbRefLanguage );
					if ( m_cbRefLanguage.Items.Count >= 1 )
					{
						if ( selectedLanguage == acb.Text )
						{
							// Reference Language is required to update.
							m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
						}
						else if ( selectedLanguage != String.Empty )
						{
							// Re-selects the same reference by name after the removal; for
							// example, with items en, fr, de and de selected, unchecking fr
							// removes it and IndexOf returns 1 for de.
							m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.Items.IndexOf( selectedLanguage );
						}
					}
					else if ( m_cbRefLanguage.Items.Count == 0 )
					{
						// With no languages left, the combo is cleared and disabled so the next
						// check selects index 0 again.
						m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;
						m_cbRefLanguage.Enabled = false;
					}

					m_selectedLanguageList.Remove( acb.Text );

					acb.Parent.ForeColor = Color.Gray;
				}
			}
		}

		/// <summary>
		/// Bank rows only tint themselves and update m_selectedBankList; the OK state is settled
		/// through the combo handler.
		/// </summary>
		private void acb_BanksCheckedChanged( object sender, EventArgs e )
		{
			AltoCheckBox acb = sender as AltoCheckBox;
			if ( acb != null )
			{
				if ( acb.Checked )
				{
					acb.Parent.ForeColor = Color.White;
					m_selectedBankList.Add( acb.Text );
				}
				else
				{
					acb.Parent.ForeColor = Color.Gray;
					m_selectedBankList.Remove( acb.Text );
				}
			}

			// When updating m_selectedBankList, make validation again with m_cbRefLanguage. 
			m_cbRefLanguage.SelectedIndex = m_cbRefLanguage.SelectedIndex;
		}

		/// <summary>
		/// Rebuilds everything from the new path: project, language rows, bank rows, label colours
		/// and reference combo, in that order.
		/// </summary>
		private void m_txtProjectPath_InnerTextBoxTextChanged( object sender, EventArgs e )
		{
			// Update SourceProject.
			m_sourceProject = new FMODProject( m_txtProjectPath.Text );

			// language
			m_pnlLanguageSetting.RemoveContent( m_pnlLanguageCheckBoxList );		// REMOVE when reset the list.
			m_pnlLanguageCheckBoxList.Controls.Clear();

			m_pnlLanguageCheckBoxList.AutoSize = true;
			m_pnlLanguageCheckBoxList.AutoSizeMode = AutoSizeMode.GrowAndShrink;

			int availableLanguageOrder = 0;
			foreach ( string item in m_sourceProject.AvailableLanguages )
			{
				Panel pnl			= new Panel();
				pnl.Name			= "languageLine";
				pnl.AutoSize		= true;
				pnl.AutoSizeMode	= AutoSizeMode.GrowAndShrink;
				pnl.ForeColor		= Color.Gray;

				AltoCheckBox cb	= new AltoCheckBox();
				cb.CheckAlign	= ContentAlignment.MiddleLeft;
				cb.Font			= new Font( "Calibri", 9F );
				// Rows stack 22 pixels apart starting at y = 3; for example, the third row (order
				// 2) sits at y = 47.
				cb.Location		= new Point( 3, 3 + 22 * availableLanguageOrder );
				cb.Size			= new Size( 180, 23 );
				cb.Text			= item;
				cb.TextAlign	= ContentAlignment.MiddleLeft;
				cb.CheckedChanged += acb_LanguageCheckedChanged;

				pnl.Controls.Add( cb );
				m_pnlLanguageCheckBoxList.Controls.Add( pnl );

				availableLanguageOrder++;
			}
			m_pnlLanguageSetting.AddContent( m_pnlLanguageCheckBoxList );	// ADD it after making content


			// available banks

			m_pnlSelectBanks.RemoveContent( m_pnlBanksCheckBoxList );		// REMOVE when reset the list.
			m_pnlBanksCheckBoxList.Controls.Clear();
			// Cleared here because no handler fires for the removed bank boxes.
			m_selectedBankList.Clear();
			m_pnlBanksCheckBoxList.AutoSize		= true;
			m_pnlBanksCheckBoxList.AutoSizeMode	= AutoSizeMode.GrowAndShrink;

			// The same counter is reused to place the bank rows.
			availableLanguageOrder = 0;
			foreach ( string bank in m_sourceProject.AllBanks )
			{
				Panel panelAvailableBanks			= new Panel();
				panelAvailableBanks.Name			= "bankLine";
				panelAvailableBanks.AutoSize		= true;
				panelAvailableBanks.AutoSizeMode	= AutoSizeMode.GrowAndShrink;
				panelAvailableBanks.ForeColor		= Color.Gray;

				AltoCheckBox acb	= new AltoCheckBox();
				acb.CheckAlign		= ContentAlignment.MiddleLeft;
				acb.Font			= new Font( "Calibri", 9F );
				acb.Location		= new Point( 3, 3 + 22 * availableLanguageOrder );
				acb.Size			= new Size( 180, 23 );
				acb.Text			= bank;
				acb.TextAlign		= ContentAlignment.MiddleLeft;
				acb.CheckedChanged  += acb_BanksCheckedChanged;

				panelAvailableBanks.Controls.Add( acb );
				m_pnlBanksCheckBoxList.Controls.Add( panelAvailableBanks );

				availableLanguageOrder++;
			}
			m_pnlSelectBanks.AddContent( m_pnlBanksCheckBoxList );

			// After reset of available Languages, plz re-active label font-color.
			m_labelLanguageSetting.ForeColor	= Color.White;
			m_labelRefLanguage.ForeColor		= Color.White;
			m_labelBanks.ForeColor				= Color.White;

			// Language selection 리스트 초기화
			m_selectedLanguageList.Clear();

			// language reference 선택 표시 초기화
			m_cbRefLanguage.Items.ClearForAltoComboBox( m_cbRefLanguage );
			m_cbRefLanguage.Enabled		= false;
			// The combo is emptied and disabled before any box is checked, so the first check
			// below takes the enable-and-select-0 branch.
			m_cbRefLanguage.SelectedIndex = AltoComboBox.NON_SELECTED_INDEX;

			// language 선택 모두 enabled
			foreach ( var obj in m_pnlLanguageCheckBoxList.Controls )
			{
				// Only rows named "languageLine" are visited, which skips anything else the panel
				// may contain.
				Panel panel = obj as Panel;
				if ( panel != null && panel.Name == "languageLine" )
				{
					foreach ( var innerObj in panel.Controls )
					{
						AltoCheckBox checkBox = innerObj as AltoCheckBox;
						if ( checkBox != null )
						{
							// Setting Checked fires acb_LanguageCheckedChanged for each row, so
							// every language is selected and the first becomes the reference; OK
							// stays off because the bank list is empty.
							checkBox.Checked = true;
						}
					}
				}
			}

			// 초기화 후 다시 그려줌.
			this.Refresh();
		}
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Lays out the controls; m_btnOk carries DialogResult.OK, so clicking it also closes the
		/// dialog, and both list panels start disabled until OnLoad.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FMOD2ProjectSettingForm));
			this.m_btnOk = new Alto.Controls.AltoButton();
			this.m_btnCancel = new Alto.Controls.AltoButton();
			this.m_txtProjectPath = new Alto.Controls.AltoTextBox();
			this.m_btnShowProjectFileBrowser = new Alto.Controls.AltoBorderingButton();
			this.m_pnlLanguageSetting = new Alto.Controls.AltoPanel();
			this.m_cbRefLanguage = new Alto.Controls.AltoComboBox();
			this.m_labelProjectPath = new Alto.Controls.AltoLabel();
			this.m_labelLanguageSetting = new Alto.Controls.AltoLabel();
			this.m_labelRefLanguage = new Alto.Controls.AltoLabel();
			this.m_pnlSelectBanks = new Alto.Controls.AltoPanel();
			this.m_labelBanks = new Alto.Controls.AltoLabel();
			this.SuspendLayout();
			// 
			// m_btnOk
			// 
			this.m_btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnOk.Kind = Alto.Controls.AltoButton.ButtonKind.OK;
			this.m_btnOk.Location = new System.Drawing.Point(572, 309);
			this.m_btnOk.Margin = new System.Windows.Forms.Padding(3, 10, 3, 0);
			this.m_btnOk.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnOk.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnOk.Name = "m_btnOk";
			this.m_btnOk.Size = new System.Drawing.Size(73, 22);
			this.m_btnOk.TabIndex = 10;
			this.m_btnOk.Text = "OK";
			this.m_btnOk.UseVisualStyleBackColor = true;
			// 
			// m_btnCancel
			// 
			this.m_btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_btnCancel.Kind = Alto.Controls.AltoButton.ButtonKind.Cancel;
			this.m_btnCancel.Location = new System.Drawing.Point(651, 309);
			this.m_btnCancel.Margin = new System.Windows.Forms.Padding(3, 3, 0, 0);
			this.m_btnCancel.MaximumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.MinimumSize = new System.Drawing.Size(73, 22);
			this.m_btnCancel.Name = "m_btnCancel";
			this.m_btnCancel.Size = new System.Drawing.Size(73, 22);
			this.m_btnCancel.TabIndex = 11;
			this.m_btnCancel.Text = "Cancel";
			this.m_btnCancel.UseVisualStyleBackColor = true;
			// 
			// m_txtProjectPath
			// 
			this.m_txtProjectPath.AcceptsReturn = false;
			this.m_txtProjectPath.AccetpsTab = false;
			this.m_txtProjectPath.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.m_txtProjectPath.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			this.m_txtProjectPath.BorderColor1 = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_txtProjectPath.BorderColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(55)))), ((int)(((byte)(72)))));
			this.m_txtProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_txtProjectPath.ForeColor = System.Drawing.Color.White;
			this.m_txtProjectPath.HideSelection = true;
			this.m_txtProjectPath.Location = new System.Drawing.Point(260, 20);
			this.m_txtProjectPath.MaxLength = 32767;
			this.m_txtProjectPath.Modified = false;
			this.m_txtProjectPath.Multiline = false;
			this.m_txtProjectPath.Name = "m_txtProjectPath";
			this.m_txtProjectPath.PasswordChar = '\0';
			this.m_txtProjectPath.ReadOnly = true;
			this.m_txtProjectPath.ScrollBars = System.Windows.Forms.ScrollBars.None;
			this.m_txtProjectPath.SelectedText = "";
			this.m_txtProjectPath.SelectionLength = 0;
			this.m_txtProjectPath.SelectionStart = 0;
			this.m_txtProjectPath.Size = new System.Drawing.Size(439, 19);
			this.m_txtProjectPath.TabIndex = 2;
			this.m_txtProjectPath.TabStop = false;
			this.m_txtProjectPath.TextAlign = System.Windows.Forms.HorizontalAlignment.Left;
			this.m_txtProjectPath.WordWrap = true;
			// 
			// m_btnShowProjectFileBrowser
			// 
			this.m_btnShowProjectFileBrowser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.m_btnShowProjectFileBrowser.ButtonKind = Alto.Controls.AltoBorderingButton.Kind.Path;
			this.m_btnShowProjectFileBrowser.Location = new System.Drawing.Point(705, 20);
			this.m_btnShowProjectFileBrowser.Margin = new System.Windows.Forms.Padding(3, 0, 0, 3);
			this.m_btnShowProjectFileBrowser.Name = "m_btnShowProjectFileBrowser";
			this.m_btnShowProjectFileBrowser.Size = new System.Drawing.Size(19, 19);
			this.m_btnShowProjectFileBrowser.TabIndex = 3;
			this.m_btnShowProjectFileBrowser.Text = "...";
			this.m_btnShowProjectFileBrowser.UseVisualStyleBackColor = true;
			this.m_btnShowProjectFileBrowser.Click += new System.EventHandler(this.m_btnShowProjectFileBrowser_Click);
			// 
			// m_pnlLanguageSetting
			// 
			this.m_pnlLanguageSetting.Enabled = false;
			this.m_pnlLanguageSetting.Location = new System.Drawing.Point(186, 76);
			this.m_pnlLanguageSetting.Margin = new System.Windows.Forms.Padding(0, 2, 5, 15);
			this.m_pnlLanguageSetting.Name = "m_pnlLunguageSetting";
			this.m_pnlLanguageSetting.Size = new System.Drawing.Size(262, 179);
			this.m_pnlLanguageSetting.TabIndex = 5;
			this.m_pnlLanguageSetting.WhenDisabledScrollBarVisibleMode = Alto.Controls.AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly;
			// 
			// m_cbRefLanguage
			// 
			this.m_cbRefLanguage.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(76)))), ((int)(((byte)(87)))), ((int)(((byte)(101)))));
			this.m_cbRefLanguage.DropDownHeight = 100;
			this.m_cbRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_cbRefLanguage.ForeColor = System.Drawing.Color.White;
			this.m_cbRefLanguage.Location = new System.Drawing.Point(306, 273);
			this.m_cbRefLanguage.Name = "m_cbRefLanguage";
			this.m_cbRefLanguage.SelectedIndex = -1;
			this.m_cbRefLanguage.Size = new System.Drawing.Size(120, 21);
			this.m_cbRefLanguage.TabIndex = 7;
			this.m_cbRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.m_cbRefLanguage.TextBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(30)))), ((int)(((byte)(44)))), ((int)(((byte)(61)))));
			// 
			// m_labelProjectPath
			// 
			this.m_labelProjectPath.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelProjectPath.ForeColor = System.Drawing.Color.White;
			this.m_labelProjectPath.Location = new System.Drawing.Point(183, 20);
			this.m_labelProjectPath.Name = "m_labelProjectPath";
			this.m_labelProjectPath.Size = new System.Drawing.Size(71, 19);
			this.m_labelProjectPath.TabIndex = 1;
			this.m_labelProjectPath.Text = "Project Path";
			this.m_labelProjectPath.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_labelLanguageSetting
			// 
			this.m_labelLanguageSetting.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelLanguageSetting.ForeColor = System.Drawing.Color.White;
			this.m_labelLanguageSetting.Location = new System.Drawing.Point(183, 54);
			this.m_labelLanguageSetting.Name = "m_labelLanguageSetting";
			this.m_labelLanguageSetting.Size = new System.Drawing.Size(120, 20);
			this.m_labelLanguageSetting.TabIndex = 4;
			this.m_labelLanguageSetting.Text = "Available Languages";
			this.m_labelLanguageSetting.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// m_labelRefLanguage
			// 
			this.m_labelRefLanguage.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelRefLanguage.ForeColor = System.Drawing.Color.White;
			this.m_labelRefLanguage.Location = new System.Drawing.Point(183, 273);
			this.m_labelRefLanguage.Margin = new System.Windows.Forms.Padding(3);
			this.m_labelRefLanguage.Name = "m_labelRefLanguage";
			this.m_labelRefLanguage.Size = new System.Drawing.Size(117, 21);
			this.m_labelRefLanguage.TabIndex = 6;
			this.m_labelRefLanguage.Text = "Reference Language";
			this.m_labelRefLanguage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// m_pnlSelectBanks
			// 
			this.m_pnlSelectBanks.Enabled = false;
			this.m_pnlSelectBanks.Location = new System.Drawing.Point(458, 76);
			this.m_pnlSelectBanks.Margin = new System.Windows.Forms.Padding(5, 2, 3, 15);
			this.m_pnlSelectBanks.Name = "m_pnlSelectBanks";
			this.m_pnlSelectBanks.Size = new System.Drawing.Size(263, 179);
			this.m_pnlSelectBanks.TabIndex = 12;
			this.m_pnlSelectBanks.WhenDisabledScrollBarVisibleMode = Alto.Controls.AltoPanel.DisabledScrollBarVisibleMode.VerticalOnly;
			// 
			// m_labelBanks
			// 
			this.m_labelBanks.Font = new System.Drawing.Font("Calibri", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.m_labelBanks.ForeColor = System.Drawing.Color.White;
			this.m_labelBanks.Location = new System.Drawing.Point(456, 54);
			this.m_labelBanks.Name = "m_labelBanks";
			this.m_labelBanks.Size = new System.Drawing.Size(41, 20);
			this.m_labelBanks.TabIndex = 13;
			this.m_labelBanks.Text = "Banks";
			this.m_labelBanks.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// FMOD2ProjectSettingForm
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(744, 351);
			this.Controls.Add(this.m_labelBanks);
			this.Controls.Add(this.m_pnlSelectBanks);
			this.Controls.Add(this.m_labelRefLanguage);
			this.Controls.Add(this.m_labelLanguageSetting);
			this.Controls.Add(this.m_labelProjectPath);
			this.Controls.Add(this.m_cbRefLanguage);
			this.Controls.Add(this.m_pnlLanguageSetting);
			this.Controls.Add(this.m_btnShowProjectFileBrowser);
			this.Controls.Add(this.m_txtProjectPath);
			this.Controls.Add(this.m_btnCancel);
			this.Controls.Add(this.m_btnOk);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "FMOD2ProjectSettingForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ADX2ProjectSettingForm";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
