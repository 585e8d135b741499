namespace Alto
{
	/// <summary>
	/// Worker base class.
	/// </summary>
	public abstract class Worker
	{
		/// <summary>
		/// Point of entry.
		/// </summary>
		/// <param name="progressForm"></param>
		public abstract void Process(ProgressForm progressForm);
	}
}
