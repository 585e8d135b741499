/*
 * Runs a project exporter under a progress form. An Excel start-up failure shows an error box over
 * the form, and any other exception is swallowed, so Process always returns normally.
 */
using System;

namespace Alto {
	public class ProjectExportWorker : Worker {
		private ProjectExport.ProjectExporter m_exporter;

		public ProjectExportWorker(ProjectExport.ProjectExporter exporter) {
			m_exporter = exporter;
		}

		public override void Process(ProgressForm progressForm) {
			try {
				m_exporter.Export(progressForm);
			} catch (FailedToInitializeExcelApplicationException) {
				AltoMessageBox.Show(FailedToInitializeExcelApplicationException.MyMessage, progressForm,
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
			} catch (Exception) { }
		}
	}
}
