using System.Collections.Generic;
using Alto.Data;

namespace Alto
{
    /// <summary>
    /// Progress of a publishing job: the lines to show and the percentage done.
    /// </summary>
    public delegate void UpdateProgressFormEventHandler(string[] reports, ushort percentage);
}

namespace Alto.Publishing
{
    /// <summary>
    /// A report writer that PublishingWorker runs. form is null when the command-line program
    /// publishes, which Globals.FromCommandLine tells.
    /// </summary>
    public abstract class ExporterBase
    {
        protected ProgressForm m_form;
        protected UpdateProgressFormEventHandler m_updateProgressForm;

        public abstract event UpdateProgressFormEventHandler UpdateProgressForm;

        public abstract void Export(string path, AnalysisReport report, ProgressForm form, List<string> includeReports);

        public abstract void Export(string path, SingleLanguageAnalysisReport report, ProgressForm form, List<string> includeReports);
    }
}
