/*
 * Dialog that edits the speech voice, pitch and volume of each character. The constructor lays out
 * one row per entry of the given dictionary, in its enumeration order and ROW_HEIGHT apart, then
 * places the buttons and sizes the form below the last row. Each row is kept in m_rows with its
 * character name, so the OK handler can read the controls back.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Alto.Controls;
using Alto.Utils;

namespace Alto
{
	/// <summary>
	/// One row per character: voice, pitch (kept in Rate) and volume. The settings passed in are
	/// left untouched; OK builds new ones into CharacterVoiceSettingsDictionary. A character
	/// without settings yet starts from the default ones.
	/// </summary>
	public class SpeechSynthesizerCharacterVoicesSettingsForm : AltoFormBase
	{
		/// <summary>
		/// Vertical spacing of the rows. The header labels sit 25 pixels above FIRST_ROW_TOP.
		/// </summary>
		private const int ROW_HEIGHT = 27;
		private const int FIRST_ROW_TOP = 50;

		/// <summary>
		/// Each row holds the character name, the voice list, the pitch box and the volume box, in
		/// that order.
		/// </summary>
		private readonly List<Tuple<string, AltoComboBox, AltoNumericUpDown, AltoNumericUpDown>> m_rows =
			new List<Tuple<string, AltoComboBox, AltoNumericUpDown, AltoNumericUpDown>>();
		private AltoButton m_btnOk;
		private AltoButton m_btnCancel;

		public Dictionary<string, SpeechUtils.SpeechSettings> CharacterVoiceSettingsDictionary { get; private set; }

		public SpeechSynthesizerCharacterVoicesSettingsForm(SpeechUtils.SpeechSettings defaultSettings,
			Dictionary<string, SpeechUtils.SpeechSettings> characterVoiceSettings, string[] voiceNames)
		{
			// Until OK is pressed, the property returns the caller's own dictionary, so Cancel
			// hands back that same object.
			CharacterVoiceSettingsDictionary = characterVoiceSettings;

			SuspendLayout();
			AddLabel("Character", 183, FIRST_ROW_TOP - 25, 120);
			AddLabel("Voice", 310, FIRST_ROW_TOP - 25, 250);
			AddLabel("Pitch", 567, FIRST_ROW_TOP - 25, 60);
			AddLabel("Volume", 634, FIRST_ROW_TOP - 25, 60);

			int top = FIRST_ROW_TOP;
			foreach (KeyValuePair<string, SpeechUtils.SpeechSettings> pair in characterVoiceSettings)
			{
				// A null entry shows the default settings, and OK stores it as real settings.
				SpeechUtils.SpeechSettings settings = pair.Value ?? defaultSettings;
				AddLabel(pair.Key, 183, top, 120);

				var cmbVoice = new AltoComboBox
				{
					BorderColor = Color.FromArgb(76, 87, 101),
					TextBackColor = Color.FromArgb(30, 44, 61),
					ForeColor = Color.White,
					DropDownHeight = 300,
					Location = new Point(310, top),
					Size = new Size(250, 21)
				};
				Controls.Add(cmbVoice);
				foreach (string voiceName in voiceNames)
				{
					cmbVoice.Items.AddForAltoComboBox(voiceName, cmbVoice);
				}
				// VoiceIndex is an index into voiceNames, so the items are added before the
				// selection is set.
				cmbVoice.SelectedIndex = settings.VoiceIndex;

				// Pitch runs from -10 to 10 and volume from 0 to 100.
				m_rows.Add(new Tuple<string, AltoComboBox, AltoNumericUpDown, AltoNumericUpDown>(pair.Key, cmbVoice,
					AddNumericUpDown(567, top, -10, 10, settings.Rate), AddNumericUpDown(634, top, 0, 100, settings.Volume)));
				top += ROW_HEIGHT;
			}

			// The buttons sit 15 pixels under the next free row. With 3 characters, top is 50 + 3
			// * 27 = 131, the buttons go at y 146, and the form is 191 high.
			m_btnOk = new AltoButton { Kind = AltoButton.ButtonKind.OK, Location = new Point(542, top + 15), Size = new Size(73, 22) };
			m_btnCancel = new AltoButton { Kind = AltoButton.ButtonKind.Cancel, DialogResult = DialogResult.Cancel, Location = new Point(621, top + 15), Size = new Size(73, 22) };
			m_btnOk.Click += m_btnOk_Click;
			Controls.Add(m_btnOk);
			Controls.Add(m_btnCancel);

			AcceptButton = m_btnOk;
			CancelButton = m_btnCancel;
			ClientSize = new Size(717, top + 60);
			Font = new Font("Calibri", 9F, FontStyle.Regular, GraphicsUnit.Point);
			FormBorderStyle = FormBorderStyle.None;
			IconImage = Properties.Resources.SpeechSynthesizerIcon;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Character voices";
			ResumeLayout(false);
		}

		private void AddLabel(string text, int left, int top, int width)
		{
			Controls.Add(new AltoLabel
			{
				Text = text,
				ForeColor = Color.White,
				Font = new Font("Calibri", 9F),
				Location = new Point(left, top),
				Size = new Size(width, 21),
				TextAlign = ContentAlignment.MiddleLeft,
				Ellipsis = AltoLabel.EllipsisMode.None
			});
		}

		private AltoNumericUpDown AddNumericUpDown(int left, int top, double minimum, double maximum, int value)
		{
			var nud = new AltoNumericUpDown
			{
				IsInteger = true,
				Minimum = minimum,
				Maximum = maximum,
				Increment = 1D,
				ForeColor = Color.White,
				TextAlign = HorizontalAlignment.Center,
				Location = new Point(left, top),
				Size = new Size(60, 19)
			};
			// Value is assigned only after the initializer has set the range.
			nud.Value = value;
			Controls.Add(nud);
			return nud;
		}

		private void m_btnOk_Click(object sender, EventArgs e)
		{
			var dictionary = new Dictionary<string, SpeechUtils.SpeechSettings>();
			foreach (var row in m_rows)
			{
				// The keys come from a dictionary's entries, so Add meets no duplicate.
				dictionary.Add(row.Item1, new SpeechUtils.SpeechSettings(row.Item2.SelectedIndex, (int)row.Item3.Value, (int)row.Item4.Value));
			}
			CharacterVoiceSettingsDictionary = dictionary;
			// Setting DialogResult closes the modal dialog with OK.
			DialogResult = DialogResult.OK;
		}
	}
}
