namespace Alto.Utils
{
	using System.Collections.Generic;
	using System.IO;
	using System.Text;
	using System.Linq;
	using System.Text.RegularExpressions;

	/// <summary>
	/// Speech Synthesizer utils class.
	/// </summary>
	public class SpeechSynthesizerUtils
	{
		/// <summary>
		/// Output data.
		/// </summary>
		public class OutputData
		{
			/// <summary>
			/// Gets or sets dialogue.
			/// </summary>
			public string Dialogue { get; set; }

			/// <summary>
			/// Gets or sets no index file name.
			/// </summary>
			public string NoIndexFileName { get; set; }

			/// <summary>
			/// Gets or sets output file name.
			/// </summary>
			public string OutputFileName { get; set; }

			/// <summary>
			/// Gets or sets character name.
			/// </summary>
			public string CharacterName { get; set; }
		}

        /// <summary>
        /// Trim invalid file name characters.
        /// </summary>
        /// <param name="text">
        /// Text.
        /// </param>
        /// <returns>
        /// Trimmed text.
        /// </returns>
        public static string TrimInvalidFileNameCharacters(string text)
		{
			text = text.Replace(":", "");
			text = RemoveEscapeCharacters(text);
			return text.Trim();
		}

        /// <summary>
        /// Gets dialogue lines from text file.
        /// </summary>
        /// <param name="fileName">
        /// File name.
        /// </param>
        /// <returns>
        /// List of dialogues;
        /// </returns>
        public static List<string> GetDialogueLinesFromTextFile(string fileName)
		{
			var dialogueLines = new List<string>();
			try
			{
				Encoding encoding = Encoding.Default;
				// Reading the whole stream lets the byte-order-mark check settle CurrentEncoding,
				// which then rereads the lines below.
				using (StreamReader sr = new StreamReader(fileName, encoding, true))
				{
					while (sr.Peek() >= 0)
					{
						sr.Read();
					}

					//Test the file encoding, and set the encoding.
					encoding = sr.CurrentEncoding;
					sr.Close();
				}

				var lines = File.ReadAllLines(fileName, encoding);
				foreach (var line in lines)
				{
					var dialogue = TrimInvalidFileNameCharacters(line);
					// Lines left empty after trimming are dropped, so the list may hold fewer
					// items than the file has lines.
					if (dialogue != string.Empty)
					{
						dialogueLines.Add(dialogue);
					}
				}
			}
			catch
			{
                if (!Globals.FromCommandLine)
                {
                    AltoMessageBox.Show("Could not read the text file. Make sure that it is valid and has not been moved or deleted.",
                        AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                }
				// null, not an empty list, marks a read failure; callers must tell the two apart.
				return null;
			}
			return dialogueLines;
		}

        /// <summary>
        /// Remove escape characters.
        /// </summary>
        /// <param name="text">
        /// A text.
        /// </param>
        /// <returns>
        /// The trimmed text.
        /// </returns>
        private static string RemoveEscapeCharacters(string text)
		{
			// Escaping first turns control characters into backslash sequences that match the
			// escaped invalid characters.
			text = Regex.Escape(text);
			foreach (var character in GetEscapeCharacters())
			{
				text = text.Replace(character, "");
			}
			// Removes leftover backslashes, including literal ones from the input, before
			// unescaping the rest.
			text = text.Replace("\\", "");
			text = Regex.Unescape(text);
			return text;
		}

		/// <summary>
		/// Gets escape characters.
		/// </summary>
		/// <returns>
		/// Escape characters.
		/// </returns>
		private static string[] GetEscapeCharacters()
		{
			var list = Path.GetInvalidFileNameChars().ToList();
			list.AddRange(Path.GetInvalidPathChars().ToList());
			var distinctList = list.Distinct().ToList();
			var escapeCharacters = new List<string>();
			foreach (var invalidChar in distinctList)
			{
				escapeCharacters.Add(Regex.Escape(invalidChar.ToString()));
			}
			// Characters Regex.Escape leaves as they are, such as quotation marks, slashes and
			// angle brackets, keep their plain form, which matches them in the escaped text.
			return escapeCharacters.ToArray();
		}
	}
}
