/*
 * Two detail panels of the batch renamer: one sets the text to remove and which occurrence of it,
 * the other sets a removal mode, a start and a count. Each constructor fills its combo box with
 * the friendly string of every enum value, in declaration order, and selects the entry for the
 * given detail. The Detail getter builds a new detail object from the current control values and
 * turns the selected string back into the enum value. ToFriendlyString and
 * GetValueFromFriendlyString must therefore map to each other in both directions.
 */
using System;
using System.Collections.Generic;
using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// 削除するテキストと、どの出現を削除するかを設定する詳細パネルです。
    /// </summary>
    public class RemovingTextDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoTextBox m_txtTarget;
        private AltoComboBox2 m_cmbPosition;

        /// <summary>
        /// Builds a fresh object on each read, so changing the returned detail does not change the
        /// panel.
        /// </summary>
        public RemovingTextDetail Detail
        {
            get
            {
                RemovingTextDetail detail = new RemovingTextDetail();
                detail.TargetText = m_txtTarget.Text;
                // The combo box holds friendly strings, so the shown text is turned back into the
                // enum value here.
                detail.Position = RemovePositionsExtension.GetValueFromFriendlyString(m_cmbPosition.SelectedText);
                return detail;
            }
        }

        public RemovingTextDetailPanel(RemovingTextDetail detail)
        {
            List<string> positions = new List<string>();
            foreach (BatchRenameWorker.RemovePositions position in Enum.GetValues(typeof(BatchRenameWorker.RemovePositions)))
            {
                positions.Add(position.ToFriendlyString());
            }

            AddLabel("Text", 0, 0, 50);
            m_txtTarget = AddTextBox(0, 53, 150, detail.TargetText);
            AddLabel("Target", 1, 0, 50);
            m_cmbPosition = AddComboBox(1, 53, 100, positions, detail.Position.ToFriendlyString());
        }
    }

    /// <summary>
    /// 削除する位置（開始位置と、末尾までか文字数か）を設定する詳細パネルです。
    /// </summary>
    public class RemovingRemoveAtDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbMode;
        private AltoNumericUpDown m_nudStart;
        private AltoNumericUpDown m_nudCount;
        private System.Windows.Forms.Label m_lblCount;

        public RemovingAtDetail Detail
        {
            get
            {
                RemovingAtDetail detail = new RemovingAtDetail();
                detail.Mode = RemoveAtEndExtension.GetValueFromFriendlyString(m_cmbMode.SelectedText);
                detail.Start = m_nudStart.Value;
                // The Count box fills End, and both values are read even while the Count box is
                // hidden.
                detail.End = m_nudCount.Value;
                return detail;
            }
        }

        public RemovingRemoveAtDetailPanel(RemovingAtDetail detail)
        {
            List<string> modes = new List<string>();
            foreach (BatchRenameWorker.RemoveAtEnd mode in Enum.GetValues(typeof(BatchRenameWorker.RemoveAtEnd)))
            {
                modes.Add(mode.ToFriendlyString());
            }

            m_cmbMode = AddComboBox(0, 0, 100, modes, detail.Mode.ToFriendlyString());
            AddLabel("From", 1, 0, 35);
            m_nudStart = AddNumericUpDown(1, 38, 50, 0, 255, true, detail.Start);
            m_lblCount = AddLabel("Count", 1, 91, 40);
            m_nudCount = AddNumericUpDown(1, 134, 50, 0, 255, true, detail.End);
            // The base size of 48 holds rows 0 and 1 exactly (27 + 21), and this panel sets 75
            // instead.
            this.Height = 75;

            m_cmbMode.IndexChanged += m_cmbMode_IndexChanged;
            // Called once here so the Count label and box already match the initial mode before
            // the user changes it.
            m_cmbMode_IndexChanged(m_cmbMode);
        }

        private void m_cmbMode_IndexChanged(AltoComboBox2 sender)
        {
            // Count is shown only in the SpecificNumber mode; other modes hide it but keep its
            // value.
            bool visible = m_cmbMode.SelectedText == BatchRenameWorker.RemoveAtEnd.SpecificNumber.ToFriendlyString();
            m_lblCount.Visible = visible;
            m_nudCount.Visible = visible;
        }
    }
}
