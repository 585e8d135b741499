/*
 * Immutable event data carrying a task label, a file name and two task counts, all fixed at
 * construction and read through getters.
 */
using System;

namespace Alto {
	public class ProgressUpdateEventArgs : EventArgs {
		private int m_numTasks;
		private int m_totalTasks;
		private string m_task = "";
		private string m_filename = "";

		public ProgressUpdateEventArgs(string task, string filename, int numTasks, int totalTasks) {
			m_task = task;
			m_filename = filename;
			m_numTasks = numTasks;
			m_totalTasks = totalTasks;
		}

		public string Task {
			get { return m_task; }
		}

		public string Filename {
			get { return m_filename; }
		}

		public int NumTasks {
			get { return m_numTasks; }
		}

		public int TotalTasks {
			get { return m_totalTasks; }
		}
	}
}
