/*
 * Shows a dialog listing every language of the source project and every distinct character found
 * in the project's reference and localized file extra data, each as a checkbox row that starts
 * checked. OnLoad hooks the grid events and fills both grids. If neither extra-data collection
 * exists, the character label and grid are taken off the form and the form shrinks. Each checkbox
 * click is committed at once, so CellValueChanged fires and the OK button stays enabled only while
 * a language is checked, and also a character when the character grid is present.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using Alto.Controls;
using Alto.Controls.CustomGridViewCellAndColumns;
using Alto.Data;

namespace Alto
{
  public partial class RenameToolSelectLanguageForm : AltoFormBase
  {
    public RenameToolSelectLanguageForm()
    {
      InitializeComponent();
    }

    #region Properties

    /// <summary>
    /// Both lists are rebuilt on every read by scanning the grid rows, so they reflect the current
    /// check states; read before OnLoad, they are empty.
    /// </summary>
    public List<String> SelectedLanguages { get { return GetSelecledLanguages(); } }
    public List<String> SelectedCharacters { get { return GetSelectedCharacters(); } }

    #region Control Properties

    public AltoButton OkButtonControl { get { return m_btnOk; } }
    public AltoButton CancelButtonControl { get { return m_btnCancel; } }
    public AltoDataGirdView LanguageDataGridView { get { return m_adgvLanguages; } }
    public AltoDataGirdView CharacterDataGridView { get { return m_adgvCharacters; } }

    #endregion /Control Properties

    #endregion /Properties

    #region Overrides

    /// <summary>
    /// The grids are filled before base.OnLoad raises Load, so Load handlers already see the rows
    /// and the OK button state.
    /// </summary>
    protected override void OnLoad(EventArgs e)
    {
      m_lblLanguages.ForeColor = Color.White;
      m_lblCharacters.ForeColor = Color.White;

      SetupDataGridView();

      base.OnLoad(e);
    }

    #endregion /Overrides

    #region Methods

    void SetupDataGridView()
    {
      // Register events to all controls of type AltoDataGirdView
      foreach (Control control in Controls)
      {
        AltoDataGirdView altoDataGirdView = control as AltoDataGirdView;
        if (altoDataGirdView != null)
        {
          altoDataGirdView.DataError += adgv_DataError;
          altoDataGirdView.CurrentCellDirtyStateChanged += adgv_CurrentCellDirtyStateChanged;
          altoDataGirdView.CellValueChanged += adgv_CellValueChanged;
        }
      }

      AddCharacterRows();
      AddLanguageRows();

      // This runs after both grids are filled, because it reads their check states and whether the
      // character grid is still on the form.
      CheckEnableOkButton();
    }

    void AddLanguageRows()
    {
      m_adgvLanguages.BeginUpdate();
      foreach (String language in Globals.Project.SourceProject.Languages)
      {
        int iRowIndex = m_adgvLanguages.Rows.Add();
        DataGridViewRow row = m_adgvLanguages.Rows[iRowIndex];
        FullTextCheckBoxCell cellSpeakerName = row.Cells[0] as FullTextCheckBoxCell;
        if (cellSpeakerName != null)
        {
          cellSpeakerName.Text = language;
        }
        // Writes true into the single checkbox cell so every language starts checked.
        row.SetValues(new Object[] { true });
      }
      m_adgvLanguages.EndUpdate();
    }

    void AddCharacterRows()
    {
      bool hasRefFiles = Globals.Project.RefFilesExtraData != null;
      bool hasLocFiles = Globals.Project.LocFilesExtraData != null;

      if (hasRefFiles || hasLocFiles)
      {
        // Characters from both sources are gathered with duplicates, and Distinct keeps the first
        // occurrences in order, so A, B, A yields rows A and B.
        List<string> characters = new List<string>();
        if (hasRefFiles)
        {
           foreach (KeyValuePair<String, FileExtraData> extraData in Globals.Project.RefFilesExtraData)
           {
             characters.Add(extraData.Value.Character);
           }
        }
        if (hasLocFiles)
        {
          // The outer dictionary's values are inner dictionaries; only the Character of each inner
          // value is used, and all keys are ignored.
          foreach (Dictionary<String, FileExtraData> extraDataList in Globals.Project.LocFilesExtraData.Values)
          {
            foreach(KeyValuePair<String, FileExtraData> extraData in extraDataList)
            {
              characters.Add(extraData.Value.Character);
            }
          }
        }

        m_adgvCharacters.BeginUpdate();
        foreach (string character in characters.Distinct())
        {
          int iRowIndex = m_adgvCharacters.Rows.Add();
          DataGridViewRow row = m_adgvCharacters.Rows[iRowIndex];
          FullTextCheckBoxCell cellSpeakerName = row.Cells[0] as FullTextCheckBoxCell;
          if (cellSpeakerName != null)
          {
            cellSpeakerName.Text = character;
          }
          row.SetValues(new Object[] { true });
        }
        m_adgvCharacters.EndUpdate();
      }
      else
      {
        m_lblCharacters.ForeColor = Color.Gray;
        m_adgvCharacters.Enabled = false;

        // CheckEnableOkButton tests for the grid in Controls, so after this removal the OK button
        // depends on languages alone; the bottom-anchored buttons move up when the height shrinks
        // below.
        Controls.Remove(m_lblCharacters);
        Controls.Remove(m_adgvCharacters);
        // Adjust height of form
        Height -= (m_lblCharacters.Height + m_adgvCharacters.Height + m_lblCharacters.Margin.Top + m_btnOk.Margin.Top);
      }
    }

    List<string> GetSelecledLanguages()
    {
      List<String> selectedLanguages = new List<String>();
      foreach(DataGridViewRow dataGridViewRow in m_adgvLanguages.Rows)
      {
        FullTextCheckBoxCell CheckBoxCell = dataGridViewRow.Cells[0] as FullTextCheckBoxCell;
        if (CheckBoxCell != null && CheckBoxCell.Checked)
        {
          selectedLanguages.Add(CheckBoxCell.Text);
        }
      }
      return selectedLanguages;
    }

    private List<string> GetSelectedCharacters()
    {
      List<String> selectedCharacters = new List<String>();
      foreach (DataGridViewRow dataGridViewRow in m_adgvCharacters.Rows)
      {
        FullTextCheckBoxCell CheckBoxCell = dataGridViewRow.Cells[0] as FullTextCheckBoxCell;
        if (CheckBoxCell != null && CheckBoxCell.Checked)
        {
          selectedCharacters.Add(CheckBoxCell.Text);
        }
      }
      return selectedCharacters;
    }

    private void CheckEnableOkButton()
    {
      bool checkEnable = true;
      // If the form still holds the character grid, both lists need a checked entry; otherwise one
      // checked language is enough.
      if (this.Controls.Contains(m_adgvCharacters))
      {
        checkEnable = SelectedLanguages.Count != 0 && SelectedCharacters.Count != 0;
      }
      else
      {
        checkEnable = SelectedLanguages.Count != 0;
      }
      m_btnOk.Enabled = checkEnable;
    }

    #endregion /Methods

    #region EventHandlers

    /// <summary>
    /// Subscribing an empty handler keeps DataGridView from showing its default error dialog.
    /// </summary>
    void adgv_DataError(object sender, DataGridViewDataErrorEventArgs e)
    {
      // No need to do something here, because at this point in the code the error is already handled.
    }

    void adgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
    {
      // A checkbox edit would otherwise stay uncommitted until the cell loses focus; committing on
      // the dirty-state change raises CellValueChanged on each click.
      AltoDataGirdView dataGridView = sender as AltoDataGirdView;
      if (dataGridView != null)
      {
        // This fires the cell value changed event when a checkbox cell is clicked
        dataGridView.CommitEdit(DataGridViewDataErrorContexts.Commit);
      }
    }

    void adgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
    {
      CheckEnableOkButton();
    }

    #endregion /EventHandlers
  }
}
