/*
 * Runs a report exporter under a progress form, choosing the global project's comparative or
 * single-language analysis report by report kind. The exporter's progress events are forwarded to
 * the form. Errors from the export or from a form update are shown in message boxes instead of
 * being thrown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Alto {
	public class PublishingWorker : Worker {
		private ProgressForm m_form;
		private Publishing.ExporterBase m_exporter;
		private string m_path;
		private Controls.AltoReportPanel.Kinds m_kind;
		private List<string> m_includeReports;

		public PublishingWorker(Publishing.ExporterBase exporter, string path, Controls.AltoReportPanel.Kinds kind, List<string> includeReports) {
			m_exporter = exporter;
			m_path = path;
			m_kind = kind;
			m_includeReports = includeReports;
		}

		public override void Process(ProgressForm progressForm) {
			try {
				m_form = progressForm;
				m_exporter.UpdateProgressForm += new UpdateProgressFormEventHandler(m_exporter_UpdateProgressForm);
				RunAnalysis();
			} catch (FailedToInitializeExcelApplicationException) {
				AltoMessageBox.Show(FailedToInitializeExcelApplicationException.MyMessage, m_form,
					AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}

		private bool RunAnalysis() {
			// Kinds other than these two export nothing. The result reflects only whether the form
			// was aborted.
			if (m_kind == Controls.AltoReportPanel.Kinds.Comparative) {
				m_exporter.Export(m_path, Globals.Project.AnalysisReport, m_form, m_includeReports);
			} else if (m_kind == Controls.AltoReportPanel.Kinds.SingleLanguage) {
				m_exporter.Export(m_path, Globals.Project.SingleLanguageAnalysisReport, m_form, m_includeReports);
			}

			if (m_form.Aborted) {
				return false;
			}

			return true;
		}

		/// <summary>
		/// Handles the exporter's progress event, and keeps a failing form update from propagating
		/// back into the exporter.
		/// </summary>
		void m_exporter_UpdateProgressForm(string[] reports, ushort percentage) {
			try {
				m_form.Update(reports, percentage);
			} catch (Exception ex) {
				MessageBox.Show(ex.ToString());
			}
		}
	}
}
