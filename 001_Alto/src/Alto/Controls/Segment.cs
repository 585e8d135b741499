namespace Alto.Controls
{
	using System.Windows.Forms;

	/// <summary>
	/// A labelled segment of audio, given by its start and end offsets,
	/// carrying a piece of data of any type.
	/// </summary>
	/// <typeparam name="T">Generic type for the "Data" property of PlayerSegment</typeparam>
	public class Segment<T>
	{
		#region Private Data

		string m_label;
		uint m_startOffset;
		uint m_endOffset;
		T m_data;

		#endregion

		#region Public Properties

		public string Label
		{
			get
			{
				return this.m_label;
			}
			set
			{
				this.m_label = value;
			}
		}

		public uint StartOffset
		{
			get
			{
				return this.m_startOffset;
			}
			set
			{
				this.m_startOffset = value;
			}
		}

		public uint EndOffset
		{
			get
			{
				return this.m_endOffset;
			}
			set
			{
				this.m_endOffset = value;
			}
		}

		public T Data
		{
			get
			{
				return this.m_data;
			}
			set
			{
				this.m_data = value;
			}
		}

		#endregion

		/// <summary>
		/// Values are stored as given. Nothing checks that StartOffset is not after EndOffset, or
		/// that label or data is non-null.
		/// </summary>
		public Segment( string label, uint startOffset, uint endOffset, T data )
		{
			this.m_label = label;
			this.m_startOffset = startOffset;
			this.m_endOffset = endOffset;
			this.m_data = data;
		}

	}
}
