/*
 * Detail panels for the conditions of rename rules: date, file size, file-name text, name length,
 * sample rate, channel count, bit depth and duration. Each constructor puts a check-method combo
 * box, set to the stored method, in the first row and a value input in the second. Each Details
 * getter maps the combo text back to an enum through a friendly-string extension, then casts the
 * input's value to the field's type. It returns a new object on every read.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alto.Data;

namespace Alto.Controls.BatchRenamer
{
    /// <summary>
    /// 作成日・最終更新日の条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionCheckingDateDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private DateTimePicker m_dtpDate;

        public ConditionCheckingDateDetals Details
        {
            get
            {
                ConditionCheckingDateDetals details = new ConditionCheckingDateDetals();
                details.CheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                // .Date drops any time of day the picker carries, so only the calendar day is
                // stored.
                details.Date = m_dtpDate.Value.Date;
                return details;
            }
        }

        public ConditionCheckingDateDetailPanel(ConditionCheckingDateDetals details)
        {
            m_cmbCheckMethod = AddCheckMethodComboBox(details.CheckMethod);
            m_dtpDate = new DateTimePicker();
            m_dtpDate.Format = DateTimePickerFormat.Short;
            m_dtpDate.Font = new Font("Calibri", 9F);
            // Set by hand one ROW_HEIGHT from the top, which is the row the other panels use for
            // their value inputs.
            m_dtpDate.Location = new Point(0, ROW_HEIGHT);
            m_dtpDate.Size = new Size(100, 21);
            // Precondition: the stored date must lie within the picker's MinDate..MaxDate, or
            // DateTimePicker throws ArgumentOutOfRangeException.
            m_dtpDate.Value = details.Date;
            this.Controls.Add(m_dtpDate);
        }
    }

    /// <summary>
    /// ファイルサイズ（バイト）の条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionFileSizeDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private AltoNumericUpDown m_nudFileSize;

        public ConditionFileSizeDetails Details
        {
            get
            {
                ConditionFileSizeDetails details = new ConditionFileSizeDetails();
                details.CheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                // The cast to long matches the range given to the box, 0 to long.MaxValue bytes.
                details.FileSizeByte = (long)m_nudFileSize.Value;
                return details;
            }
        }

        public ConditionFileSizeDetailPanel(ConditionFileSizeDetails details)
        {
            m_cmbCheckMethod = AddCheckMethodComboBox(details.CheckMethod);
            m_nudFileSize = AddNumericUpDown(1, 0, 100, 0, long.MaxValue, true, details.FileSizeByte);
            // The unit label sits 3 pixels right of the 100-pixel box, at x 103, and is
            // left-aligned so it reads as a suffix.
            AddLabel("bytes", 1, 103, 40).TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// ファイル名（拡張子なし）のテキスト条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionFileNameDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private AltoTextBox m_txtTarget;

        public ConditionFileNameDetails Details
        {
            get
            {
                ConditionFileNameDetails details = new ConditionFileNameDetails();
                // Uses the text-method enum instead of the comparison enum of the other panels, so
                // both the list and the parse go through ConditionTextCheckMethod friendly
                // strings.
                details.CheckMethod = ConditionTextCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                details.TargetString = m_txtTarget.Text;
                return details;
            }
        }

        public ConditionFileNameDetailPanel(ConditionFileNameDetails details)
        {
            // Lists every ConditionTextCheckMethod in declaration order, then preselects the
            // friendly string of the stored method.
            List<string> items = new List<string>();
            foreach (BatchRenameWorker.ConditionTextCheckMethod method in Enum.GetValues(typeof(BatchRenameWorker.ConditionTextCheckMethod)))
            {
                items.Add(method.ToFriendlyString());
            }
            m_cmbCheckMethod = AddComboBox(0, 0, 110, items, details.CheckMethod.ToFriendlyString());
            // The target text goes in as stored and is read back exactly as typed.
            m_txtTarget = AddTextBox(1, 0, 150, details.TargetString);
        }
    }

    /// <summary>
    /// ファイル名の文字数の条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionFileNameLengthDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private AltoNumericUpDown m_nudLength;

        public ConditionFileNameLengthDetail Details
        {
            get
            {
                ConditionFileNameLengthDetail details = new ConditionFileNameLengthDetail();
                details.CheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                // Cast to int; the box was given 0 to 255 characters.
                details.TargetLength = (int)m_nudLength.Value;
                return details;
            }
        }

        public ConditionFileNameLengthDetailPanel(ConditionFileNameLengthDetail details)
        {
            m_cmbCheckMethod = AddCheckMethodComboBox(details.CheckMethod);
            m_nudLength = AddNumericUpDown(1, 0, 60, 0, 255, true, details.TargetLength);
            AddLabel("characters", 1, 63, 60).TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// サンプルレートの条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionSampleRateDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private AltoNumericUpDown m_nudSampleRate;

        public ConditionSampleRateDetail Details
        {
            get
            {
                ConditionSampleRateDetail details = new ConditionSampleRateDetail();
                details.CheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                // Cast to uint; the box range of 0 to 768000 Hz fits within it.
                details.SampleRate = (uint)m_nudSampleRate.Value;
                return details;
            }
        }

        public ConditionSampleRateDetailPanel(ConditionSampleRateDetail details)
        {
            m_cmbCheckMethod = AddCheckMethodComboBox(details.CheckMethod);
            m_nudSampleRate = AddNumericUpDown(1, 0, 80, 0, 768000, true, details.SampleRate);
            AddLabel("Hz", 1, 83, 30).TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// チャンネル数の条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionChannlesDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private AltoNumericUpDown m_nudChannels;

        public ConditionChannlesDetail Details
        {
            get
            {
                ConditionChannlesDetail details = new ConditionChannlesDetail();
                details.CheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                // Cast to uint; channel counts run from 0 to 64.
                details.Channles = (uint)m_nudChannels.Value;
                return details;
            }
        }

        public ConditionChannlesDetailPanel(ConditionChannlesDetail details)
        {
            m_cmbCheckMethod = AddCheckMethodComboBox(details.CheckMethod);
            m_nudChannels = AddNumericUpDown(1, 0, 50, 0, 64, true, details.Channles);
            AddLabel("channels", 1, 53, 60).TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// ビット深度（ビット数）の条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionBitDepthDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private AltoNumericUpDown m_nudBitDepth;

        public ConditionBitDepthDetail Details
        {
            get
            {
                ConditionBitDepthDetail details = new ConditionBitDepthDetail();
                details.CheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                // Cast to ushort; the box range of 0 to 64 bits lies well inside 0 to 65535.
                details.NumberOfBitDepth = (ushort)m_nudBitDepth.Value;
                return details;
            }
        }

        public ConditionBitDepthDetailPanel(ConditionBitDepthDetail details)
        {
            m_cmbCheckMethod = AddCheckMethodComboBox(details.CheckMethod);
            m_nudBitDepth = AddNumericUpDown(1, 0, 50, 0, 64, true, details.NumberOfBitDepth);
            AddLabel("bits", 1, 53, 40).TextAlign = ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// 長さ（秒）の条件を設定する詳細パネルです。
    /// </summary>
    public class ConditionDurationDetailPanel : RenamingRuleDetailPanelBase
    {
        private AltoComboBox2 m_cmbCheckMethod;
        private AltoNumericUpDown m_nudDuration;

        public ConditionDurationDetail Details
        {
            get
            {
                ConditionDurationDetail details = new ConditionDurationDetail();
                details.CheckMethod = ConditionCheckMethodExtension.GetValueFromFriendlyString(m_cmbCheckMethod.SelectedText);
                // Narrowed to float on the way out, so the value is kept only to float precision.
                details.Duration = (float)m_nudDuration.Value;
                return details;
            }
        }

        public ConditionDurationDetailPanel(ConditionDurationDetail details)
        {
            m_cmbCheckMethod = AddCheckMethodComboBox(details.CheckMethod);
            // Rounded to three places before it is shown: a stored 1.23456 s appears as 1.235. The
            // upper bound of 86400 s is 24 hours. This is the only panel here that passes false
            // where the others pass true.
            m_nudDuration = AddNumericUpDown(1, 0, 70, 0, 86400, false, Math.Round(details.Duration, 3));
            AddLabel("sec", 1, 73, 30).TextAlign = ContentAlignment.MiddleLeft;
        }
    }
}
