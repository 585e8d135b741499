/*
 * Exports an analysis report to an Excel workbook through COM interop. Each Export overload starts
 * a hidden Excel instance with alerts off and adds a workbook. A book creator then fills the
 * workbook while its progress events are relayed to this exporter's subscribers. The workbook is
 * saved to the given path, every Excel object is released through ReleaseExcel, and outside
 * command-line mode the saved file is opened. The Excel objects sit in fields so that ReleaseExcel
 * can clean up from any exit path, including exceptions.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using Alto.Data;
using Microsoft.Office.Interop.Excel;
using Marshal = Alto.InteropMarshal;

namespace Alto.Publishing
{
    public class ExcelExporter : ExporterBase
    {
        #region Release object handle by Excel
        private Microsoft.Office.Interop.Excel.Application m_app;
        private Microsoft.Office.Interop.Excel.Workbook m_wb;
        private ExceBookCreator m_creator;
        private SingleLanguageAnalysisReportExcelBookCreator m_creatorForSLAR;

        /// <summary>
        /// Tears down in dependency order: first the sheets held by either creator, then the
        /// workbook, closed with default arguments, and finally Excel, which is quit. Each field is
        /// set to null after release, so a second call, which the catch and finally blocks can
        /// make, does nothing more.
        /// </summary>
        public void ReleaseExcel()
        {
            if (m_creator != null)
            {
                m_creator.ReleaseSheets();
                m_creator = null;
            }

            if (m_creatorForSLAR != null)
            {
                m_creatorForSLAR.ReleaseSheets();
                m_creatorForSLAR = null;
            }

            if (m_wb != null)
            {
                m_wb.Close(System.Type.Missing, System.Type.Missing, System.Type.Missing);
                Marshal.ReleaseComObject(m_wb);
                m_wb = null;
            }

            if (m_app != null)
            {
                m_app.Quit();
                Marshal.ReleaseComObject(m_app);
                m_app = null;
            }
        }

        /// <summary>
        /// Subscribers are stored on the m_updateProgressForm delegate inherited from the base
        /// class, which Creator_UpdateProgressForm invokes.
        /// </summary>
        public override event UpdateProgressFormEventHandler UpdateProgressForm
        {
            add { m_updateProgressForm += value; }
            remove { m_updateProgressForm -= value; }
        }

        /// <summary>
        /// A failure to start Excel is reported with a message box and the method returns. This
        /// differs from the single-language overload, which throws instead.
        /// </summary>
        public override void Export(string path, AnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            m_form = form;
            try
            {
                m_app = new Microsoft.Office.Interop.Excel.Application();
                m_app.Visible = false;
                m_app.DisplayAlerts = false;
            }
            catch
            {
                AltoMessageBox.Show("Could not initialize Excel application. Please make sure that Excel is installed.",
                    AltoMessageBox.AltoMessageBoxButtons.OK, AltoMessageBox.AltoMessageBoxIcon.Cross);
                return;
            }
            
            // Set only after the book is built and not aborted. The finally block saves only when
            // it is true, and the code after it opens the file only then.
            bool bSave = false;

            try
            {
                m_wb = m_app.Workbooks.Add();
                m_creator = new ExceBookCreator();
                m_creator.UpdateProgressForm += new UpdateProgressFormEventHandler(Creator_UpdateProgressForm);
                m_creator.Create(m_wb, report, m_form, includeReports);
                m_creator.ReleaseSheets();
                m_creator = null;

                // An abort from the progress form leaves through this return. The finally block
                // then skips SaveAs but still releases Excel. When run from the command line,
                // Aborted is not consulted.
                if (!Globals.FromCommandLine && m_form.Aborted)
                {
                    return;
                }
            
                bSave = true;
            }
            finally
            {
                if (m_wb != null)
                {
                    if (bSave)
                    {
                        try
                        {
                            // When saving throws, Excel is released here before the rethrow. The
                            // rethrow leaves the finally block before its own ReleaseExcel call is
                            // reached.
                            m_wb.SaveAs(path, AccessMode: XlSaveAsAccessMode.xlNoChange);
                        }
                        catch
                        {
                            ReleaseExcel();
                            throw;
                        }
                    }
                }

                ReleaseExcel();
            }

            if (!Globals.FromCommandLine)
            {
                if (bSave)
                {
                    // Opens the saved file with the program associated with it, only in
                    // interactive mode.
                    System.Diagnostics.Process.Start(path);
                }
            }
        }

        /// <summary>
        /// Same flow as the other overload, but using the single-language book creator. A failure
        /// to start Excel becomes FailedToInitializeExcelApplicationException, so the caller
        /// chooses how to show it.
        /// </summary>
        public override void Export(string path, SingleLanguageAnalysisReport report, ProgressForm form, List<string> includeReports)
        {
            m_form = form;
            try
            {
                m_app = new Microsoft.Office.Interop.Excel.Application();
                m_app.Visible = false;
                m_app.DisplayAlerts = false;
            }
            catch
            {
                throw new FailedToInitializeExcelApplicationException();
            }

            bool bSave = false;

            try
            {
                m_wb = m_app.Workbooks.Add();
                m_creatorForSLAR = new SingleLanguageAnalysisReportExcelBookCreator();
                m_creatorForSLAR.UpdateProgressForm += new UpdateProgressFormEventHandler(Creator_UpdateProgressForm);
                m_creatorForSLAR.Create(m_wb, report, m_form, includeReports);
                m_creatorForSLAR.ReleaseSheets();
                m_creatorForSLAR = null;

                if (!Globals.FromCommandLine && m_form.Aborted)
                {
                    return;
                }

                bSave = true;
            }
            finally
            {
                if (m_wb != null)
                {
                    if (bSave)
                    {
                        try
                        {
                            m_wb.SaveAs(path, AccessMode: XlSaveAsAccessMode.xlNoChange);
                        }
                        catch
                        {
                            ReleaseExcel();
                            throw;
                        }
                    }
                }

                ReleaseExcel();
            }

            if (!Globals.FromCommandLine)
            {
                if (bSave)
                {
                    System.Diagnostics.Process.Start(path);
                }
            }
        }


        /// <summary>
        /// Forwards creator progress to this exporter's subscribers; with none attached, the update
        /// is dropped.
        /// </summary>
        private void Creator_UpdateProgressForm(string[] reports, ushort percentage)
        {
            if (m_updateProgressForm != null)
            {
                m_updateProgressForm(reports, percentage);
            }
        }
        #endregion
    }
}
